/*
 * Builds the shell panel of a zone detail page. The constructor binds the view to the zone view
 * model, fills the classification picker from a dictionary and writes the chosen key back to the
 * zone, then appends a structural-elements list. On iOS an add button is shown and its click goes
 * to that list.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Pages;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.CentraliUnita;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels.ZonaPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Involucro : ContentView
    {
        private ZonaViewModel ViewModel;
        private BaseItemDetail ParentPage;
        private ZonaViewModel SpecificViewModel => ViewModel;
        /// <summary>
        /// Null when the view model's item is not a Zona; the constructor reads it right after
        /// binding.
        /// </summary>
        private Zona SpecificModel => ViewModel.Item as Zona;
        private ElementiStrutturaliList listaElemStrutt;
        public Entry EntryNome => panelNome.DetailHeaderEntryNome;
        public Picker PickerClassificazione => pickerClassificazione;
        private bool CanAddElementiStrutturali => Device.Idiom != TargetIdiom.Tablet;
        public Involucro(ZonaViewModel viewmodel, BaseItemDetail parentPage)
        {
            InitializeComponent();
            this.BindingContext = ViewModel = viewmodel;
            this.ParentPage = parentPage;
            Intestazione.Text = Resx.Localization.TitlePanelShell.ToUpper();

            // The callback maps the picker's SelectedIndex to the key at that position in the
            // dictionary's key order, so index 1 stores the second key.
            StaticUtils.SetPickerToDictionary(pickerClassificazione, ConstsZona.ClassificazioneZona_IT, SpecificModel.Classificazione, () => { SpecificModel.Classificazione = ConstsZona.ClassificazioneZona_IT.Keys.ToList()[pickerClassificazione.SelectedIndex]; }, ViewModel.IsNew);
            {
                SpecificViewModel.IsVisibleAddStrutt = Device.RuntimePlatform.Equals(Device.iOS);
                stackListaElementiStrutturali.IsVisible = true;
                listaElemStrutt = new ElementiStrutturaliList(TipoParentZona.ZonaRiscaldata, SpecificViewModel);
                stackListaElementiStrutturali.Children.Add(listaElemStrutt);
                if (SpecificViewModel.IsVisibleAddStrutt)
                {
                    btnAddStrutt.ImageSource = new FileImageSource() { File = Consts.PlusIconiOS };
                }
            }
        }

        private async void AddItemiOS(object o, EventArgs e)
        {
           // Reuses the list's own add handler with the same sender and arguments.
           listaElemStrutt.GetAddItemEvent().Invoke(o, e);
        }
    }
}
