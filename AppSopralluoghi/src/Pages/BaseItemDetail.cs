/*
 * Base page for editing one item through an ItemDetailViewModel, which is also the binding
 * context. Subclasses supply a default name for new items, register numeric entries in
 * ValuesToCheck and may set OnOrientationChange to relayout. When the page disappears, the
 * registered entries are clamped to their bounds and the item is saved, unless it is new and still
 * has no name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.Views;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace AppSopralluoghi.Pages
{
    public abstract class BaseItemDetail : ContentPage
    {
        private ItemDetailViewModel ViewModel;
        protected double FWidth;
        protected double FHeight;
        protected Action OnOrientationChange;
        protected List<EntryNumericValidatedView> ValuesToCheck;

        public StackOrientation Orientation { get; private set; }

        public BaseItemDetail(ItemDetailViewModel viewModel)
        {
            Title = StaticUtils.SopralluogoName;
            ViewModel = viewModel;
            BindingContext = ViewModel;
            ValuesToCheck = new List<EntryNumericValidatedView>();

            if (ViewModel.IsNew)
            {
                // GetDefaultName is called from this base constructor, so it runs before the
                // subclass constructor body and cannot rely on fields set there.
                ViewModel.Item.Nome = GetDefaultName().ToLower();
            }
            this.On<iOS>().SetUseSafeArea(true);
        }

        protected abstract string GetDefaultName();

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Both width and height must differ from the stored values, so a change in only one of
            // them is ignored. The fields start at zero, so the first allocation with both sizes
            // nonzero passes.
            if (FWidth != width && FHeight != height)
            {
                FWidth = width;
                FHeight = height;
                // For example, 800x480 gives Horizontal, while a square size gives Vertical.
                if (FWidth > FHeight)
                {
                    Orientation = StackOrientation.Horizontal;
                }
                else
                {
                    Orientation = StackOrientation.Vertical;
                }
                OnOrientationChange?.Invoke();
            }
        }

        protected override void OnDisappearing()
        {
            // A new item with an empty name is not saved, and only a toast is shown.
            if (!ViewModel.IsNew || !string.IsNullOrEmpty(ViewModel.Item.Nome))
            {
                foreach (var item in ValuesToCheck)
                {
                    CheckValue(item);
                }
                ViewModel.AddOrUpdate();
                ViewModel.UpdateListVisible();
            }
            else
            {
                DependencyService.Get<IToastMessage>().LongAlert(Resx.Localization.WarningAlertCannotAddItem);
            }

            base.OnDisappearing();
        }

        /// <summary>
        /// Clamps an entry's text into its MinValue/MaxValue range. Null entries, empty text and
        /// unparseable text are left untouched.
        /// </summary>
        private void CheckValue(EntryNumericValidatedView item)
        {
            if (item == null || string.IsNullOrEmpty(item.TextView))
            {
                return;
            }

            // Dots and commas are both read as the decimal separator before conversion.
            if (!double.TryParse(item.TextView.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double doubleConversion))
            {
                return;
            }

            // A null bound makes its comparison false, so that side is not clamped. For example,
            // "12,5" with MaxValue 10 parses to 12.5, and the text becomes "10".
            if (doubleConversion < item.MinValue && item.MinValue != null)
            {
                item.TextView = item.MinValue.ToString();
            }
            else if (doubleConversion > item.MaxValue && item.MaxValue != null)
            {
                item.TextView = item.MaxValue.ToString();
            }
        }
    }
}
