/*
 * Binds the heating panel of a zone to its ZonaViewModel and to the Zona held in the view model's
 * Item. Each time the binding context changes, the nested distribution panel gets the same context
 * and the header and a view-model flag are reset. Each dictionary-backed picker is then wired
 * through StaticUtils.SetPickerToDictionary, with a callback that writes the chosen key back into
 * the model. The pickers form a chain: net room height decides the terminal list, and the terminal
 * type decides the heating-system list, so each callback stores its value before rebuilding the
 * picker below it. Public properties expose the controls, including those of the distribution
 * panel, to other code.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.Statics;

namespace AppSopralluoghi.Views.PagesPanels.ZonaPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Riscaldamento : ContentView
    {
        #region ViewModel/Model

        /// <summary>
        /// Null when BindingContext is not a ZonaViewModel; SpecificModel and
        /// OnBindingContextChanged dereference it, so the panel needs that view model as its
        /// context.
        /// </summary>
        ViewModels.CentraliUnita.ZonaViewModel SpecificViewModel { get => BindingContext as ViewModels.CentraliUnita.ZonaViewModel; }
        Models.Zona SpecificModel { get => SpecificViewModel.Item as Models.Zona; }

        #endregion

        #region Properties

        /// <summary>
        /// Exposed for code outside this view; these are the same picker instances that
        /// OnBindingContextChanged wires.
        /// </summary>
        public Picker PickerAltezzaNetta { get => pickerAltezzaNetta; }
        public Picker PickerTipoTerminali { get => pickerTipoTerminali; }

        #region Riscaldamento

        public EntryNumericValidatedView EntryPotenzaAusiliari { get => entryPotenzaAusiliari; }

        public EntryNumericValidatedView EntryNumeroUnita { get => entryNumeroUnita; }
        public EntryNumericValidatedView EntryPotenzaUnitaria { get => entryPotenzaUnitaria; }

        public Picker PickerTipoRegolazione { get => pickerTipoRegolazione; }
        public Picker PickerCaratteristiche { get => pickerCaratteristiche; }

        #endregion


        #region Distribuzione Riscaldamento

        /// <summary>
        /// These forward to the nested distribution panel's own controls, so callers reach them
        /// without going through that panel.
        /// </summary>
        public EntryNumericValidatedView EntryTempMandataRisc
        { get => panelDistribuzioneRiscaldamento.EntryTempMandataRisc; }

        public EntryNumericValidatedView EntryTempRitornoRisc
        { get => panelDistribuzioneRiscaldamento.EntryTempRitornoRisc; }

        public EntryNumericValidatedView EntryPortataDistrRisc
        { get => panelDistribuzioneRiscaldamento.EntryPortataDistrRisc; }


        public EntryNumericValidatedView EntryRendimentoDistribuzioneRisc
        { get => panelDistribuzioneRiscaldamento.EntryRendimentoDistribuzioneRisc; }

        public EntryNumericValidatedView EntryPotenzaAuxRisc
        { get => panelDistribuzioneRiscaldamento.EntryPotenzaAuxRisc; }
        public EntryNumericValidatedView EntryPotenzaAuxPerditeRisc
        { get => panelDistribuzioneRiscaldamento.EntryPotenzaAuxPerditeRisc; }

        #endregion

        #endregion


        /// <summary>
        /// Only builds the XAML controls; the pickers are filled later, once a binding context
        /// exists.
        /// </summary>
        public Riscaldamento()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            // Passed on explicitly so the nested distribution panel works on the same zone view
            // model as this panel.
            panelDistribuzioneRiscaldamento.BindingContext = BindingContext;
            base.OnBindingContextChanged();

            Intestazione.Text = Resx.Localization.TitlePanelHeating.ToUpper();
            // Reset to false every time the context changes, whatever value the view model held
            // before.
            SpecificViewModel.ShowMetodoCalcoloPerditeERendimentoDistribuzioneRisc = false;


            #region Rendimenti Distribuzione

            StaticUtils.SetPickerToDictionary(pickerCentraleTermicaRiscaldamento,
                SpecificViewModel.listaCentraliRiscaldamento, SpecificModel.IDCentraleTermicaRiscaldamento,
                () =>
                {
                    // Keys are read by position: with keys 3, 5, 8 and SelectedIndex 1 the stored
                    // ID is 5, so the key order must match the order of items the picker shows.
                    SpecificModel.IDCentraleTermicaRiscaldamento =
                        SpecificViewModel.listaCentraliRiscaldamento.Keys.ToList()[
                        pickerCentraleTermicaRiscaldamento.SelectedIndex];
                }, SpecificViewModel.IsNew);

            // The list is fetched from the view model on each call rather than kept, because the
            // terminal callback below replaces the picker's items.
            StaticUtils.SetPickerToDictionary(pickerImpiantoDiRiscaldamento,
                SpecificViewModel.GetActualListImpiantoRiscaldamento(),
                SpecificModel.impiantoDiRiscaldamento,
                () =>
                {
                    SpecificModel.impiantoDiRiscaldamento =
                        SpecificViewModel.GetActualListImpiantoRiscaldamento().Keys.ToList()[
                        pickerImpiantoDiRiscaldamento.SelectedIndex];

                }, SpecificViewModel.IsNew);

            // Logica di comportamento:
            // - In base all'altezza dei locali, cambiano i terminali disponibili
            // - I terminali cambiano la lista della tipologia impianto

            StaticUtils.SetPickerToDictionary(pickerTipoTerminali, SpecificViewModel.GetActualListTipoTerminali(),
                SpecificModel.TipoTerminaliRiscaldamento,
                () =>
                {
                    // The terminal type is stored before the system list is rebuilt, so
                    // GetActualListImpiantoRiscaldamento runs with the new choice already in the
                    // model.
                    SpecificModel.TipoTerminaliRiscaldamento =
                        SpecificViewModel.GetActualListTipoTerminali().Keys.ToList()[
                        pickerTipoTerminali.SelectedIndex];

                    // Ridefinisco la lista della tipologia impianto
                    var newListaImpianto = SpecificViewModel.GetActualListImpiantoRiscaldamento();
                    pickerImpiantoDiRiscaldamento.ItemsSource = newListaImpianto.ToList();
                    // The stored system type stays selected while the new list still holds it;
                    // otherwise the first entry is taken. The picker is enabled only when the new
                    // list has entries.
                    var indiceImpianto = newListaImpianto.Keys.ToList().IndexOf(SpecificModel.impiantoDiRiscaldamento);
                    pickerImpiantoDiRiscaldamento.SelectedIndex = indiceImpianto >= 0 ? indiceImpianto : 0;
                    SpecificViewModel.IsImpiantoDiRiscaldamentoEnabled = newListaImpianto.Count > 0;
                }, SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerAltezzaNetta, ConstsZona.AltezzaLocali_IT,
                SpecificModel.AltezzaNettaLocali,
                () =>
                {
                    // Same order as for terminals: the height is stored first, then the terminal
                    // list is rebuilt from the view model.
                    SpecificModel.AltezzaNettaLocali =
                        ConstsZona.AltezzaLocali_IT.Keys.ToList()[pickerAltezzaNetta.SelectedIndex];

                    // Ridefinisco la lista dei terminali
                    var newListaTermInali = SpecificViewModel.GetActualListTipoTerminali();
                    pickerTipoTerminali.ItemsSource = newListaTermInali.ToList();
                    // If the stored terminal type is absent from the new list, IndexOf returns -1,
                    // which leaves the terminal picker with no selection instead of falling back
                    // to the first entry as the system picker does.
                    pickerTipoTerminali.SelectedIndex = newListaTermInali.Keys.ToList().IndexOf(
                        SpecificModel.TipoTerminaliRiscaldamento);
                }, SpecificViewModel.IsNew);

            #endregion

            #region Rendimenti Generazione

            StaticUtils.SetPickerToDictionary(PickerTipoRegolazione, ConstsZona.RegolazioneRiscaldamento_IT,
                SpecificModel.TipoRegolazioneRiscaldamento,
                () =>
                {
                    SpecificModel.TipoRegolazioneRiscaldamento =
                        ConstsZona.RegolazioneRiscaldamento_IT.Keys.ToList()[PickerTipoRegolazione.SelectedIndex];
                    // Any regulation type key other than 1 shows the characteristics picker; key 1
                    // hides it.
                    SpecificViewModel.IsCaratteristicheRegolazioneVisible =
                       (SpecificModel.TipoRegolazioneRiscaldamento != 1);
                }, SpecificViewModel.IsNew);

            // Filled directly, not through SetPickerToDictionary, so no callback writes a change
            // of this picker back to the model here.
            PickerCaratteristiche.ItemsSource = Consts.CaratteristicheRegolazioneRiscaldamentoZone_IT;
            // For an existing zone the stored value is used as an index into that list, not as a
            // dictionary key; a new zone starts at the first entry.
            PickerCaratteristiche.SelectedIndex =
                SpecificViewModel.IsNew ? 0 : SpecificModel.CaratteristicheRegolazioneRiscaldamento;

            #endregion
        }
    }
}
