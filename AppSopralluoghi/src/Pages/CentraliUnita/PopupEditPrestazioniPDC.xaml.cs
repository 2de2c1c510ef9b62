/*
 * Shows a popup for editing the values of one table cell, whose header gives the cell's source and
 * sink temperatures. OK saves the cell through the parent view model; both buttons then run the
 * caller's callback and close the popup.
 */
using AppSopralluoghi.ViewModels.CentraliUnita;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupEditPrestazioniPDC : PopupPage
    {
        private Models.PotenzaDatiCopGue ViewModel;
        private GeneratoreTermicoPDCViewModel ParentViewModel;
        private Action ClosePopupCallback;

        public PopupEditPrestazioniPDC(GeneratoreTermicoPDCViewModel parentviewmodel, Models.PotenzaDatiCopGue viewmodel, string copgue, Action closePopupCallback)
        {
            InitializeComponent();
            ViewModel = viewmodel;
            // The entries bind to the caller's own object, so typed values change it at once,
            // before OK or Cancel is chosen.
            BindingContext = viewmodel;
            ParentViewModel = parentviewmodel;
            Intestazione.Text = $"Valori per temperatura sorgente fredda di {ViewModel.RigaPotenza}°C e temperatura di pozzo caldo di {ViewModel.ColonnaDatiCopGue}°C";
            labelDatiCopGue.Text = $"Dati {copgue}";
            ClosePopupCallback = closePopupCallback;
        }

        private void OK_Tapped(object sender, EventArgs e)
        {
            // Saving comes before the callback, so whatever the callback reloads already includes
            // these edits.
            ParentViewModel.SavePrestazioni(ViewModel);
            ClosePopupCallback?.Invoke();
            // Not awaited, so the handler returns while the popup is still closing.
            Navigation.PopPopupAsync();
        }

        private void Cancel_Tapped(object sender, EventArgs e)
        {
            // Cancel skips the save; the caller's callback reloads the stored values over what
            // the entries bound into the cell.
            ClosePopupCallback?.Invoke();
            Navigation.PopPopupAsync();
        }
    }
}
