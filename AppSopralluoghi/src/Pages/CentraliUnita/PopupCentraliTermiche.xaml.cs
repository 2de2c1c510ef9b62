/*
 * A popup that shows a selectable list from a CentraliTermicheZonaViewModel, refreshed on
 * construction and on each appearance. OK saves the selection, runs an optional callback and
 * closes the popup. Cancel closes it without saving.
 */
using System;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.ViewModels.CentraliUnita;
using AppSopralluoghi.ViewModels;
using Rg.Plugins.Popup.Extensions;
using AppSopralluoghi.Resx;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupCentraliTermiche : Rg.Plugins.Popup.Pages.PopupPage
    {
        private CentraliTermicheZonaViewModel ViewModel;
        public PopupCentraliTermiche()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Optional callback run after OK; when it is null, OK only saves and closes.
        /// </summary>
        OkClose OnOkClose;

        public PopupCentraliTermiche(ItemsViewModel viewModel, OkClose okclose = null)
            :this()
        {
            // The viewModel must be a CentraliTermicheZonaViewModel; any other type makes the cast
            // return null, and the next line then throws.
            BindingContext = ViewModel = viewModel as CentraliTermicheZonaViewModel;
            ViewModel.RefreshCentraliSelectable();
            ListaCentrali.BindingContext = this.ViewModel;
            this.IntestazioneCentraliTermiche.Text = Localization.ListTitleTermicPlants.ToUpper();
            OnOkClose = okclose;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ViewModel.RefreshCentraliSelectable();
        }
        private void OK_Tapped(object sender, EventArgs e)
        {
            // Saving comes before the callback, so the callback sees the saved selection.
            ViewModel.SaveSelected();
            OnOkClose?.Invoke();
            Navigation.PopPopupAsync();
        }
        private void Cancel_Tapped(object sender, EventArgs e)
        {
            // Closes without calling SaveSelected, so choices made in the popup are not saved.
            Navigation.PopPopupAsync();
        }
    }
}
