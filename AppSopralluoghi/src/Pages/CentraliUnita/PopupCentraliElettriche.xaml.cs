/*
 * Shows a popup listing a zone's power plants for the user to select. The view model's selectable
 * list is refreshed at construction and again each time the popup appears. OK saves the selection,
 * runs the optional callback, then closes the popup; Cancel only closes it.
 */
using System;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Services;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.CentraliUnita;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.CentraliUnita
{ 
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupCentraliElettriche : PopupPage
    {
        private CentraliElettricheZonaViewModel ViewModel;
        private OkClose OnOkClose;

        public PopupCentraliElettriche()
        {
            InitializeComponent();
        }

        /// <summary>
        /// viewModel must be a CentraliElettricheZonaViewModel, because the as cast yields null for
        /// any other type and the refresh call below then throws.
        /// </summary>
        public PopupCentraliElettriche(ItemsViewModel viewModel, OkClose okclose = null) : this()
        {
            BindingContext = ViewModel = viewModel as CentraliElettricheZonaViewModel;

            ViewModel.RefreshCentraliSelectable();

            ListaCentrali.BindingContext = ViewModel;

            IntestazioneCentraliElettriche.Text = Localization.ListTitlePowerPlants.ToUpper();

            OnOkClose = okclose;     
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            ViewModel.RefreshCentraliSelectable();
        }

        void OK_Tapped(object sender, EventArgs e)
        {
            ViewModel.SaveSelected();

            // Runs after SaveSelected; a null callback is skipped.
            OnOkClose?.Invoke();

            Navigation.PopPopupAsync();
        }

        void Cancel_Tapped(object sender, EventArgs e)
        {
            Navigation.PopPopupAsync();
        }
    }
}

/// <summary>
/// Callback signature invoked when OK is tapped.
/// </summary>
public delegate void OkClose();
