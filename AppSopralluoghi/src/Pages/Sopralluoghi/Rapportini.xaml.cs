/*
 * Shows and edits the report entries of the current survey through a RapportiniViewModel that
 * adds, deletes and saves them. The add action is bound to a page control on Android and to a new
 * toolbar item on iOS, and a remove toolbar item is added on every platform. Tapping an entry's
 * hours opens a popup, and the tapped entry is held in a field until the popup's callback writes
 * the new value back. Leaving the page saves the entries, and size changes set the view model's
 * layout orientation.
 */
using AppSopralluoghi.ViewModels.Sopralluoghi;
using Rg.Plugins.Popup.Extensions;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
using AppSopralluoghi.Statics;
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace AppSopralluoghi.Pages.Sopralluoghi
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Rapportini : ContentPage
    {
        private RapportiniViewModel ViewModel;
        private Rapportino oreminutidaaggiornare = null;
        private double FWidth;
        private double FHeight;

        public Rapportini(int IDSopralluogo)
        {
            InitializeComponent();
            Title = AppSopralluoghi.Resx.Localization.TitlePageRapportini + " "+StaticUtils.SopralluogoName;
            BindingContext = ViewModel = new RapportiniViewModel();
            if (Device.RuntimePlatform == Device.Android)
            {
                AddNewItem.Clicked = AddItem;
            }
            if (Device.RuntimePlatform == Device.iOS)
            {
                ToolbarItems.Add(StaticUtils.GetNewToolbarItem(AddItem));
            }
            ToolbarItems.Add(StaticUtils.GetRemoveToolbarItem((o, ea) => { ViewModel.DeleteRapportini(); }));
        }

        private void AddItem(object sender, EventArgs e)
        {
            ViewModel.AddRapportino();
        }

        protected override void OnDisappearing()
        {
            // Edits are persisted each time the page leaves view, with no separate save action.
            ViewModel.UpdateRapportini();
            base.OnDisappearing();
        }

        private void OreMinutiTapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // The tapped row's item is remembered so OkCloseCallback knows which entry to update.
            oreminutidaaggiornare = (sender as Views.StackLayoutTappableListed).Item as Rapportino;
            Navigation.PushPopupAsync(new PopupOreRapportini(oreminutidaaggiornare.OreMinuti, OkCloseCallback), true);
        }

        private void OkCloseCallback(string oreminuti)
        {
            if (oreminutidaaggiornare != null)
            {
                oreminutidaaggiornare.OreMinuti = oreminuti;
                // Cleared so that a later callback with no new tap changes nothing.
                oreminutidaaggiornare = null;
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Both dimensions must change, as in a rotation from 400x800 to 800x400; a change in
            // only one of them is ignored.
            if (FWidth != width && FHeight != height)
            {
                FWidth = width;
                FHeight = height;
                // Only a phone in portrait stacks vertically; tablets and landscape layouts stay
                // horizontal.
                if (FWidth < FHeight && Xamarin.Forms.Device.Idiom == TargetIdiom.Phone)
                {
                    ViewModel.Orientation = StackOrientation.Vertical;
                }
                else
                {
                    ViewModel.Orientation = StackOrientation.Horizontal;
                }
            }
        }
    }
}
