/*
 * Edits a zone's cooling settings in Xamarin.Forms, using a ZonaViewModel as binding context. Each
 * picker is filled from a constant table or a view-model dictionary, and its selection handler
 * writes the chosen key back into the zone model. Several numeric entries are exposed as
 * properties, some forwarded from the nested distribution panel, so outer code can reach them.
 * Changing the regulation type also reloads the characteristics picker.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.CentraliUnita;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels.ZonaPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Raffrescamento : ContentView
    {
        /// <summary>
        /// Both accessors are evaluated on every access, so they only work once the constructor has
        /// set BindingContext.
        /// </summary>
        private ZonaViewModel SpecificViewModel => BindingContext as ZonaViewModel;
        private Zona SpecificModel => SpecificViewModel.Item as Zona;

        public Picker PickerTipoTerminali => pickerTipoTerminali;
        public Picker PickerTipoRegolazione => pickerTipoRegolazione;
        public Picker PickerCaratteristiche => pickerCaratteristiche;

        public EntryNumericValidatedView EntryTempMandataRaffr => panelDistribuzioneRaffrescamento.EntryTempMandataRaffr;
        public EntryNumericValidatedView EntryTempRitornoRaffr => panelDistribuzioneRaffrescamento.EntryTempRitornoRaffr;
        public EntryNumericValidatedView EntryPortataDistrRaffr => panelDistribuzioneRaffrescamento.EntryPortataDistrRaffr;
        public EntryNumericValidatedView EntryRendimentoDistribuzioneRaffr => panelDistribuzioneRaffrescamento.EntryRendimentoDistribuzioneRaffr;
        public EntryNumericValidatedView EntryPotenzaAusiliari => entryPotenzaAusiliari;
        public EntryNumericValidatedView EntryPotenzaUnitaria => entryPotenzaUnitaria;
        public EntryNumericValidatedView EntryNumeroUnita => entryNumeroUnita;
        public EntryNumericValidatedView EntryPotenzaAuxPerditeRaffr => panelDistribuzioneRaffrescamento.EntryPotenzaAuxPerditeRaffr;
        public EntryNumericValidatedView EntryPotenzaAuxRaffr => panelDistribuzioneRaffrescamento.EntryPotenzaAuxRaffr;

        public Raffrescamento(ZonaViewModel viewmodel)
        {
            InitializeComponent();

            // This must come before any use of SpecificViewModel or SpecificModel below, because
            // both read BindingContext.
            BindingContext = viewmodel;
            Intestazione.Text = Localization.TitlePanelCooling.ToUpper();

            PickerTipoTerminali.ItemsSource = Consts.TipoTerminaliRaffreddamentoZone_IT;
            // New zones start on the first entry; otherwise the stored value is used directly as
            // the list position.
            PickerTipoTerminali.SelectedIndex = SpecificViewModel.IsNew ? 0 : SpecificModel.TipoTerminaliRaffrescamento;

            StaticUtils.SetPickerToDictionary(pickerCentraleTermica, SpecificViewModel.listaCentraliRaffrescamento, SpecificModel.IDCentraleTermicaRaffrescamento, () =>
            {
                // Skips the write while nothing is selected (index -1). Otherwise the index is
                // turned into a key through the dictionary's key order.
                if (pickerCentraleTermica.SelectedIndex > -1)
                    SpecificModel.IDCentraleTermicaRaffrescamento = SpecificViewModel.listaCentraliRaffrescamento.Keys.ToList()[pickerCentraleTermica.SelectedIndex];
            }, SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerCaratteristiche, SpecificViewModel.GetListaCaratteristiche(), SpecificModel.CaratteristicheRegolazioneRaffrescamento, () =>
            {
                SpecificModel.CaratteristicheRegolazioneRaffrescamento = SpecificViewModel.GetListaCaratteristiche().Keys.ToList()[pickerCaratteristiche.SelectedIndex];
            }, SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerTipoRegolazione, ConstsZona.TipoRegolazioneRaffr_IT, SpecificModel.TipoRegolazioneRaffrescamento, () =>
            {
                // The stored type is updated before the characteristics list is read again in the
                // lines below.
                SpecificModel.TipoRegolazioneRaffrescamento = ConstsZona.TipoRegolazioneRaffr_IT.Keys.ToList()[pickerTipoRegolazione.SelectedIndex];

                // The picker now holds key/value pairs from a fresh call.
                pickerCaratteristiche.ItemsSource = SpecificViewModel.GetListaCaratteristiche().ToList();

                // IndexOf returns -1 when the saved characteristic is not among the new keys, and
                // the picker selection is then left unchanged.
                var indiceCaratteristiche = SpecificViewModel.GetListaCaratteristiche().Keys.ToList().IndexOf(SpecificModel.CaratteristicheRegolazioneRaffrescamento);
                if (indiceCaratteristiche > -1)
                {
                    pickerCaratteristiche.SelectedIndex = indiceCaratteristiche;
                }

            }, SpecificViewModel.IsNew);
        }
    }
}
