/*
 * Lets the user pick a technician title and order from two pickers, storing the chosen dictionary
 * keys on a settings view model that is saved when the page disappears.
 */
using AppSopralluoghi.Statics;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.Impostazioni
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TecnicoAbilitato : ContentPage
    {
        private ViewModels.SettingsViewModel ViewModel;
        public TecnicoAbilitato()
        {
            InitializeComponent();
            if (ViewModel == null)
                BindingContext = ViewModel = new ViewModels.SettingsViewModel();
            // The pickers show dictionary values while the view model holds keys, linked by
            // position because a Dictionary's Keys and Values enumerate in matching order. A
            // stored key that is not found makes IndexOf return -1, so nothing is selected.
            pickerTitolo.ItemsSource = ConstsSoggetti.TitoloTecnico_IT.Values.ToList();
            pickerTitolo.SelectedIndex =  ConstsSoggetti.TitoloTecnico_IT.Keys.ToList().IndexOf(ViewModel.Titolo);
            // Subscribed after the initial index is set, so loading the stored value does not
            // write it back.
            pickerTitolo.SelectedIndexChanged += SelectedIndexTitoloChanged;

            pickerOrdine.ItemsSource = ConstsSoggetti.OrdineTecnico_IT.Values.ToList();
            pickerOrdine.SelectedIndex =  ConstsSoggetti.OrdineTecnico_IT.Keys.ToList().IndexOf(ViewModel.Ordine);
            pickerOrdine.SelectedIndexChanged += SelectedIndexOrdineChanged;

            On<iOS>().SetUseSafeArea(true);
        }

        private void SelectedIndexTitoloChanged(object sender, EventArgs e)
        {
            // Maps the picker position back to its key; for example, position 2 yields the third
            // key.
            ViewModel.Titolo = ConstsSoggetti.TitoloTecnico_IT.Keys.ToList()[pickerTitolo.SelectedIndex];
        }
        private void SelectedIndexOrdineChanged(object sender, EventArgs e)
        {
            ViewModel.Ordine = ConstsSoggetti.OrdineTecnico_IT.Keys.ToList()[pickerOrdine.SelectedIndex];
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Persists both choices once, on leaving the page, rather than on each change.
            ViewModel.SaveChanges();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the hardware back press as handled, so it does not close the
            // page.
            return true;
        }
    }
}
