/*
 * Builds the detail page for a combustion heat generator and keeps its pickers and the model in
 * step. The constructor binds each picker to a key/value dictionary. Its callback writes the key
 * at the picked position back into the model, and some callbacks also set view-model flags such as
 * ShowHeating, ShowWater, IsBiomasse and IsMetodoSemplificato. The numeric entries are added to
 * the base class's ValuesToCheck collection. The button handler calls AddOrUpdate on the view
 * model and then opens a popup that shares that same view model.
 */
namespace AppSopralluoghi.Pages.CentraliUnita
{
    using AppSopralluoghi.Models;
    using AppSopralluoghi.Resx;
    using AppSopralluoghi.Statics;
    using AppSopralluoghi.ViewModels;
    using AppSopralluoghi.ViewModels.CentraliUnita;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class GeneratoreTermicoCombustioneDetail : BaseItemDetail
    {
        /// <summary>
        /// The cast uses "as", so this is null when BindingContext is another type, and any later
        /// member access then throws a NullReferenceException.
        /// </summary>
        private GeneratoreTermicoCombustioneViewModel SpecificViewModel => BindingContext as GeneratoreTermicoCombustioneViewModel;
        /// <summary>
        /// The model is reached through the view model's Item, so it has the same dependency on
        /// BindingContext plus its own "as" cast.
        /// </summary>
        private GeneratoreTermico SpecificModel => SpecificViewModel.Item as GeneratoreTermico;

        public GeneratoreTermicoCombustioneDetail(ItemDetailViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
            // This reads the view model right after InitializeComponent, so BindingContext must
            // already hold the specific view model at this point.
            Title = SpecificViewModel.TitoloGeneratore;
            // Each SetPickerToDictionary call passes the picker, the dictionary, the model's
            // current value, a change callback and the IsNew flag. Each callback turns
            // SelectedIndex into a key by its position in Keys.ToList(), which assumes the picker
            // lists the items in the dictionary's enumeration order.
            StaticUtils.SetPickerToDictionary(tipoServizi, SpecificViewModel.ListaServiziDisponibili, SpecificModel.ServiziGeneratoreTermico,
                () =>
                {
                    // A SelectedIndex of -1, meaning nothing is selected, would make this indexer
                    // throw ArgumentOutOfRangeException.
                    SpecificModel.ServiziGeneratoreTermico =
                        SpecificViewModel.ListaServiziDisponibili.Keys.ToList()[tipoServizi.SelectedIndex];
                    // Service keys 1 and 3 show the heating fields, and keys 2 and 3 show the
                    // water fields. For example, key 3 sets both flags true, key 2 sets only
                    // ShowWater, and any other key hides both.
                    SpecificViewModel.ShowHeating =
                        new List<int> { 1, 3 }.Contains(SpecificModel.ServiziGeneratoreTermico);
                    SpecificViewModel.ShowWater =
                        new List<int> { 2, 3 }.Contains(SpecificModel.ServiziGeneratoreTermico);
                },
                SpecificViewModel.IsNew);
            StaticUtils.SetPickerToDictionary(pickerCombustibile, SpecificViewModel.ListaCombustibili,
                SpecificModel.Combustibile,
                () =>
                {
                    SpecificModel.Combustibile = SpecificViewModel.ListaCombustibili.Keys
                        .ToList()[pickerCombustibile.SelectedIndex];
                    // The int key is cast to the Combustibile enum, so IsBiomasse is true only for
                    // the solid and liquid biomass values.
                    SpecificViewModel.IsBiomasse = new[]
                    {
                        Combustibile.BiomasseSolide,
                        Combustibile.BiomasseLiquide
                    }.Contains((Combustibile) SpecificModel.Combustibile);
                },
                SpecificViewModel.IsNew);
            StaticUtils.SetPickerToDictionary(Ubicazione, ConstsGeneratoreTermico.UbicazioneGeneratoreTermicoCombustione_IT, SpecificModel.Ubicazione,
                () =>
                {
                    SpecificModel.Ubicazione = ConstsGeneratoreTermico.UbicazioneGeneratoreTermicoCombustione_IT.Keys
                        .ToList()[Ubicazione.SelectedIndex];
                },
                SpecificViewModel.IsNew);
            StaticUtils.SetPickerToDictionary(pickerMetodoCalcolo,
                ConstsGeneratoreTermico.MetodoCalcoloGeneratoreTermicoCombustione_IT, SpecificModel.MetodoDiCalcolo,
                () =>
                {
                    SpecificModel.MetodoDiCalcolo = ConstsGeneratoreTermico.MetodoCalcoloGeneratoreTermicoCombustione_IT
                        .Keys.ToList()[pickerMetodoCalcolo.SelectedIndex];
                    // IsMetodoSemplificato becomes true only when the chosen calculation-method
                    // key equals 2.
                    SpecificViewModel.IsMetodoSemplificato = SpecificModel.MetodoDiCalcolo.Equals(2);
                },
                SpecificViewModel.IsNew);
            StaticUtils.SetPickerToDictionary(pickerTipoGeneratoreCombustione, ConstsGeneratoreTermico.TipoGeneratoreCombustione_IT,
                SpecificModel.TipoGeneratoreCombustione,
                () =>
                {
                    SpecificModel.TipoGeneratoreCombustione = ConstsGeneratoreTermico
                        .TipoGeneratoreCombustione_IT.Keys.ToList()[pickerTipoGeneratoreCombustione.SelectedIndex];
                },
                SpecificViewModel.IsNew);
            StaticUtils.SetPickerToDictionary(pickerStadioGeneratoreCombustione,
                ConstsGeneratoreTermico.StadioGeneratoreCombustione_IT, SpecificModel.StadioGeneratoreCombustione,
                () =>
                {
                    SpecificModel.StadioGeneratoreCombustione = ConstsGeneratoreTermico
                            .StadioGeneratoreCombustione_IT.Keys
                        .ToList()[pickerStadioGeneratoreCombustione.SelectedIndex];
                },
                SpecificViewModel.IsNew);
            StaticUtils.SetPickerToDictionary(pickerTipoCaricamento,
                ConstsGeneratoreTermico.TipoCaricamentoCombustione_IT, SpecificModel.TipoCaricamentoCombustione,
                () =>
                {
                    SpecificModel.TipoCaricamentoCombustione = ConstsGeneratoreTermico
                            .TipoCaricamentoCombustione_IT.Keys
                        .ToList()[pickerTipoCaricamento.SelectedIndex];
                },
                SpecificViewModel.IsNew);
            StaticUtils.SetPickerToDictionary(pickerTipologiaGeneratore,
                ConstsGeneratoreTermico.TipologiaCombustione_IT,
                SpecificModel.TipologiaGeneratoreCombustione,
                () =>
                {
                    SpecificModel.TipologiaGeneratoreCombustione = ConstsGeneratoreTermico
                        .TipologiaCombustione_IT.Keys
                        .ToList()[pickerTipologiaGeneratore.SelectedIndex];
                },
                SpecificViewModel.IsNew);
            StaticUtils.SetPickerToDictionary(pickerFluido, ConstsGeneratoreTermico.FluidoGeneratoreCombustione_IT,
                SpecificModel.FluidoTermovettore,
                () =>
                {
                    SpecificModel.FluidoTermovettore = ConstsGeneratoreTermico
                        .FluidoGeneratoreCombustione_IT.Keys.ToList()[pickerFluido.SelectedIndex];
                },
                SpecificViewModel.IsNew);
            StaticUtils.SetPickerToDictionary(pickerRipartizioneCarico,
                ConstsGeneratoreTermico.RipartizioneCaricoCombustione_IT, SpecificModel.RipartizioneCarico,
                () =>
                {
                    SpecificModel.RipartizioneCarico = ConstsGeneratoreTermico
                        .RipartizioneCaricoCombustione_IT.Keys.ToList()[pickerRipartizioneCarico.SelectedIndex];
                },
                SpecificViewModel.IsNew);
            StaticUtils.SetPickerToDictionary(pickerTipoBruciatore,
                ConstsGeneratoreTermico.TipoBruciatore_IT, SpecificModel.TipoBruciatore,
                () =>
                {
                    SpecificModel.TipoBruciatore = ConstsGeneratoreTermico
                        .TipoBruciatore_IT.Keys.ToList()[pickerTipoBruciatore.SelectedIndex];
                },
                SpecificViewModel.IsNew);

            // These entries are registered with the base class's ValuesToCheck collection.
            ValuesToCheck.Add(entryPotenzaFocolareNominale);
            ValuesToCheck.Add(entryPotenzaUtileNominale);
            ValuesToCheck.Add(entryRendimento100);
            ValuesToCheck.Add(entryRendimento30);
            ValuesToCheck.Add(entryRendimentoGenerazione);
        }

        private void ButtonRendimentoDistribuzioneRisc_Clicked(object sender, EventArgs e)
        {
            // The item goes through AddOrUpdate before the popup is built, and the popup receives
            // the same view-model instance.
            SpecificViewModel.AddOrUpdate();
            var popup = new PopupRendDistrSemplificatoGeneratoreCombustione(SpecificViewModel);
            // The push is not awaited, so the handler returns while the popup is still opening.
            // The false argument turns off the opening animation.
            Rg.Plugins.Popup.Extensions.NavigationExtension.PushPopupAsync(this.Navigation, popup, false);
        }

        protected override string GetDefaultName()
        {
            // This override supplies the localized short generator label as the default name for
            // the base page.
            return Localization.LabelShortGenerator;
        }
    }
}
