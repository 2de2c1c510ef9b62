// Stand-in of Rg.Plugins.Popup (not served by NuGet here): PopupPage, the popup stack of PopupNavigation and the
// INavigation extensions that the app calls. A popup is shown over the current page: it is parented to the
// application, laid out at the size of the main page and gets Appearing/Disappearing as it is pushed and popped.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Enums
{
    public enum PaddingSide { Left = 1, Top = 2, Right = 4, Bottom = 8, All = 15 }
}

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        /// <summary>Back closes the popup unless the page handles it.</summary>
        protected override bool OnBackButtonPressed()
        {
            return false;
        }
    }
}

namespace Rg.Plugins.Popup.Services
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        event EventHandler<PopupPage> Pushed;
        event EventHandler<PopupPage> Popped;
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
        Task RemovePageAsync(PopupPage page, bool animate = true);
    }

    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupStackNavigation();

        class PopupStackNavigation : IPopupNavigation
        {
            readonly List<PopupPage> _stack = new List<PopupPage>();

            public IReadOnlyList<PopupPage> PopupStack => _stack;

            public event EventHandler<PopupPage> Pushed;
            public event EventHandler<PopupPage> Popped;

            /// <summary>
            /// The animate flag is ignored and the returned task is already complete, unlike
            /// Rg.Plugins.Popup, which runs the popup's appearing animation and completes its task
            /// only after that.
            /// </summary>
            public Task PushAsync(PopupPage page, bool animate = true)
            {
                if (_stack.Contains(page))
                    throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");
                var app = Application.Current;
                page.Parent = app;
                _stack.Add(page);
                Pushed?.Invoke(this, page);
                var bounds = app?.MainPage?.Bounds ?? Rectangle.Zero;
                page.Layout(new Rectangle(0, 0, bounds.Width, bounds.Height));
                page.SendAppearing();
                return Task.CompletedTask;
            }

            public Task PopAsync(bool animate = true)
            {
                if (_stack.Count == 0)
                    throw new IndexOutOfRangeException("No Page in PopupStack");
                return RemovePageAsync(_stack[_stack.Count - 1], animate);
            }

            /// <summary>
            /// Here too animate is ignored and the task is done on return, with no closing
            /// animation as the library would play.
            /// </summary>
            public Task RemovePageAsync(PopupPage page, bool animate = true)
            {
                if (!_stack.Remove(page))
                    throw new InvalidOperationException("The page has not been pushed yet or has been removed already");
                page.SendDisappearing();
                page.Parent = null;
                Popped?.Invoke(this, page);
                return Task.CompletedTask;
            }
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtension
    {
        public static Task PushPopupAsync(this INavigation sender, PopupPage page, bool animate = true)
        {
            return PopupNavigation.Instance.PushAsync(page, animate);
        }

        public static Task PopPopupAsync(this INavigation sender, bool animate = true)
        {
            return PopupNavigation.Instance.PopAsync(animate);
        }
    }
}
