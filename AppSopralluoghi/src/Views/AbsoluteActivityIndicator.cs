using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Full-screen, semi-transparent overlay with an ActivityIndicator in the middle that spins
    /// while the overlay is visible. Hidden by default: the code shows it (IsVisible), or the
    /// context view model's ShowLoadingIndicator does (a XAML binding on IsVisible replaces
    /// that).
    /// </summary>
    public class AbsoluteActivityIndicator : ContentView
    {
        public AbsoluteActivityIndicator()
        {
            IsVisible = false;
            BackgroundColor = Color.FromRgba(0, 0, 0, 0.3);

            var indicator = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            indicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding(nameof(IsVisible), source: this));
            Content = indicator;

            SetBinding(IsVisibleProperty, new Binding("ShowLoadingIndicator") { FallbackValue = false, TargetNullValue = false });
        }
    }
}
