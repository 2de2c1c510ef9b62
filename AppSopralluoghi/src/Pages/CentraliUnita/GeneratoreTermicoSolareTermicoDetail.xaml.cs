/*
 * Detail page for editing a solar thermal generator record. The constructor builds the XAML
 * controls, sets the title from the view model, links six pickers to lookup dictionaries so that
 * each choice writes a key back into the model, and registers five entries in the inherited
 * ValuesToCheck list. Two buttons open a popup list of doubles whose choice fills the orientation
 * entry or the albedo property, and a third estimates auxiliary electric power from the collecting
 * area. The BindingContext must be a GeneratoreTermicoSolareTermicoViewModel whose Item is a
 * GeneratoreTermico, because every picker setup reads through these casts.
 */
using System;
using System.Linq;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.CentraliUnita;
using AppSopralluoghi.Views.PagesPanels;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GeneratoreTermicoSolareTermicoDetail : BaseItemDetail
    {
        /// <summary>
        /// Uses an "as" cast, so a BindingContext of another type gives null here and any member
        /// access on it throws.
        /// </summary>
        GeneratoreTermicoSolareTermicoViewModel SpecificViewModel => BindingContext as GeneratoreTermicoSolareTermicoViewModel;
        Models.GeneratoreTermico SpecificModel => SpecificViewModel.Item as Models.GeneratoreTermico;

        public GeneratoreTermicoSolareTermicoDetail(ItemDetailViewModel viewModel) : base(viewModel)
        {
            // Must run first: the named controls used by InitPicker and the ValuesToCheck calls
            // are created by InitializeComponent and are null before it.
            InitializeComponent();
            Title = SpecificViewModel.TitoloGeneratore;
            InitPicker();

            ValuesToCheck.Add(entryInclinazione);
            ValuesToCheck.Add(entryOrientamento);
            ValuesToCheck.Add(entrySuperficieCaptante);
            ValuesToCheck.Add(entryAusiliariElettrici);
            ValuesToCheck.Add(entryAlbedoMedioMensile);
        }

        private void InitPicker()
        {
            // Each call gets the picker, its dictionary, the model's current value, a callback run
            // on a new selection, and IsNew. Each callback turns SelectedIndex into a key by
            // position in Keys, so the picker's items must follow the dictionary's key order.
            StaticUtils.SetPickerToDictionary(tipoServizi, SpecificViewModel.ListaServiziDisponibili, SpecificModel.ServiziGeneratoreTermico,
                () =>
                {
                    SpecificModel.ServiziGeneratoreTermico = SpecificViewModel.ListaServiziDisponibili.Keys.ToList()[tipoServizi.SelectedIndex];
                    // Changing the service resets the Tipologia picker to the position of key 0.
                    // If the dictionary has no key 0, IndexOf returns -1, which leaves the picker
                    // with no selection.
                    pickerTipologiaST.SelectedIndex = ConstsGeneratoreTermico.TipologiaST_IT.Keys.ToList().IndexOf(0);
                    // The Tipologia choice is enabled only when the chosen service key is 1.
                    SpecificViewModel.IsEnabledTipologia = SpecificModel.ServiziGeneratoreTermico == 1;
                }, SpecificViewModel.IsNew);
            
            StaticUtils.SetPickerToDictionary(pickerTipoCollettore, ConstsGeneratoreTermico.TipoCollettoreST_IT, SpecificModel.TipoCollettoreST,
                () => SpecificModel.TipoCollettoreST = ConstsGeneratoreTermico.TipoCollettoreST_IT.Keys.ToList()[pickerTipoCollettore.SelectedIndex], SpecificViewModel.IsNew);
            
            StaticUtils.SetPickerToDictionary(pickerTipologiaST, ConstsGeneratoreTermico.TipologiaST_IT, SpecificModel.TipologiaST,
                () => SpecificModel.TipologiaST = ConstsGeneratoreTermico.TipologiaST_IT.Keys.ToList()[pickerTipologiaST.SelectedIndex], SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerTipoTubazioni, ConstsGeneratoreTermico.TipoTubazioniST_IT, SpecificModel.TipoTubazioniST,
                () => SpecificModel.TipoTubazioniST = ConstsGeneratoreTermico.TipoTubazioniST_IT.Keys.ToList()[pickerTipoTubazioni.SelectedIndex], SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerTipoInstallazioneST, ConstsGeneratoreTermico.TipoInstallazioneST_IT, SpecificModel.TipoInstallazioneST,
                () => SpecificModel.TipoInstallazioneST = ConstsGeneratoreTermico.TipoInstallazioneST_IT.Keys.ToList()[pickerTipoInstallazioneST.SelectedIndex], SpecificViewModel.IsNew);
            
            
            StaticUtils.SetPickerToDictionary(pickerTipoSupportoST, ConstsGeneratoreTermico.TipoSupportoST_IT, SpecificModel.TipoSupportoST,
                () => SpecificModel.TipoSupportoST = ConstsGeneratoreTermico.TipoSupportoST_IT.Keys.ToList()[pickerTipoSupportoST.SelectedIndex], SpecificViewModel.IsNew);
        }

        private void OrientamentoButton_Clicked(object sender, EventArgs e)
        {
            // The popup returns the chosen item, and only its first value is written, as text,
            // into the orientation entry.
            var popupPage = new PopupSceltaDouble(new PopupSceltaDoubleViewModel(ConstsCentraleElettrica.OrientamentoGeneratoreElettrico_IT, new Command((object item) => {
                entryOrientamento.TextView = ((PupupDoubleItemListView)item).Value[0].ToString();
            }), 1), 1);
            
            Navigation.PushPopupAsync(popupPage, false);            
        }
        
        private void btnCalcAusiliari_Clicked(object sender, EventArgs e)
        {
            double area = 0;
            double.TryParse(entrySuperficieCaptante.TextView, out area);
            // Quick estimate of auxiliary power from the collecting area: 50 + 5 × area, e.g. an
            // area of 12 gives 110. If the area text doesn't parse (current culture), area stays 0
            // and the result is 50. Rounded, as the field takes whole numbers.
            entryAusiliariElettrici.TextView = Math.Round(50d + 5d * area).ToString();
        }
        
        private void AlbedoButton_Clicked(object sender, EventArgs e)
        {
            var popupPage = new PopupSceltaDouble(new PopupSceltaDoubleViewModel(ConstsCentraleElettrica.AlbedoGeneratoreElettrico_IT, new Command((object item) => {
                // Unlike the orientation popup, this one writes the first value straight into the
                // model rather than into an entry's text.
                SpecificModel.AlbedoMedioMensileST = ((PupupDoubleItemListView)item).Value[0];
            }), 1), 1);
            
            Navigation.PushPopupAsync(popupPage, false);            
        }
        
        /// <summary>
        /// Supplies the localized short label as the base page's default name.
        /// </summary>
        protected override string GetDefaultName() => Resx.Localization.LabelShortSolareTermico;
    }
}
