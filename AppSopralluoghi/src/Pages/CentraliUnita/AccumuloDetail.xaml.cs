/*
 * Edits an Accumulo item: the constructor fills the pickers from fixed dictionaries and from the
 * view model's zones, wires picker changes back into the model, and adds the numeric entries to
 * the base page's ValuesToCheck. Picker positions are turned into model values through each
 * dictionary's key order, so items and keys must come from the same dictionary. The installation
 * type and zone chosen are written to the model again when the page disappears.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.CentraliUnita;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccumuloDetail : BaseItemDetail
    {
        private AccumuloViewModel SpecificViewModel => BindingContext as AccumuloViewModel;
        private Accumulo SpecificModel => SpecificViewModel.Item as Accumulo;

        public AccumuloDetail(ItemDetailViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();

            Title = StaticUtils.SopralluogoName;

            TitlePanel.TitleCaptionView.Text = Resx.Localization.LabelAccumulator.ToUpper();

            tipoServizio.ItemsSource = ConstsGeneratoreTermico.ServiziGeneratoreTermicoAccumuli_IT.ToList();
            tipoServizio.SelectedIndexChanged += (o, e) =>
            {
                // SelectedIndex is used as a position in the key list. For example, index 1 maps
                // to the second key. The solar storage section is hidden only when the service key
                // is 4.
                SpecificModel.TipoServizio = ConstsGeneratoreTermico.ServiziGeneratoreTermicoAccumuli_IT.Keys.ToList()[tipoServizio.SelectedIndex];
                SpecificViewModel.ShowAccumuloSolare = !(SpecificModel.TipoServizio == 4);
            };

            tipoInstallazione.ItemsSource = Statics.Consts.TipoInstallazioneAccumulo_IT;
            zoneInstallazione.ItemsSource = SpecificViewModel.GetZone();


            // The handler is attached before this line, so setting the index fires it. For a new
            // item, that writes the first key into TipoServizio.
            tipoServizio.SelectedIndex = SpecificViewModel.IsNew ? 0 : ConstsGeneratoreTermico.ServiziGeneratoreTermicoAccumuli_IT.Keys.ToList().IndexOf(SpecificModel.TipoServizio);

            tipoInstallazione.SelectedIndex = SpecificViewModel.IsNew ? 0 : SpecificModel.TipoZonaInstallazione;
            // A zone is selected only for installation type 2 or higher, the same rule used for
            // zone visibility. If no zone has the stored id, FindIndex returns -1 and no zone is
            // selected.
            if (SpecificModel.TipoZonaInstallazione >= 2) zoneInstallazione.SelectedIndex = SpecificViewModel.GetZone().FindIndex(z => z.KeyId == SpecificModel.IDZonaInstallazione);

            StaticUtils.SetPickerToDictionary(tipoIntegrazione, ConstsGeneratoreTermico.TipoIntegrazione_IT,
                SpecificModel.tipoIntegrazione, () => SpecificModel.tipoIntegrazione = ConstsGeneratoreTermico.TipoIntegrazione_IT.Keys.ToList()[tipoIntegrazione.SelectedIndex],
                SpecificViewModel.IsNew);


            ValuesToCheck.Add(entryTemperature);
            ValuesToCheck.Add(entryVolume);
            ValuesToCheck.Add(entryVolumeBackup);
            ValuesToCheck.Add(entrySuperficieDisperdente);
            ValuesToCheck.Add(entrySpessoreIsolante);
            ValuesToCheck.Add(entryConduttivitaIsolante);

        }

        protected override void OnDisappearing()
        {
            SpecificModel.TipoZonaInstallazione = tipoInstallazione.SelectedIndex;
            // The zone id is copied only when some zone is selected.
            if (zoneInstallazione.SelectedIndex > -1 && SpecificViewModel.GetZone().Count >= zoneInstallazione.SelectedIndex)
                SpecificModel.IDZonaInstallazione = SpecificViewModel.GetZone()[zoneInstallazione.SelectedIndex].KeyId;

            base.OnDisappearing();
        }



        private void tipoInstallazione_SelectedIndexChanged(object sender, EventArgs e)
        {
            SpecificModel.TipoZonaInstallazione = tipoInstallazione.SelectedIndex;
            SpecificViewModel.IsZoneVisible = tipoInstallazione.SelectedIndex >= 2;
            // The zone list is reloaded whenever the installation type changes.
            zoneInstallazione.ItemsSource = (SpecificViewModel.GetZone());
        }

        protected override string GetDefaultName()
        {
            return Resx.Localization.LabelShortAccumulator;
        }

    }
}
