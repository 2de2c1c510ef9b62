/*
 * Edit page for a district-heating thermal generator. The constructor sets the title, shows the
 * fuel picker and binds three pickers to key-label dictionaries, so that each selection writes the
 * matching key into the generator model. It then adds three numeric entries to the inherited
 * ValuesToCheck list, and GetDefaultName supplies a localized default name.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.CentraliUnita;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GeneratoreTermicoTeleriscaldamentoDetail : BaseItemDetail
    {
        /// <summary>
        /// Only meaningful when BindingContext holds a GeneratoreTermicoViewModel; SpecificModel
        /// reads its Item through this property.
        /// </summary>
        private GeneratoreTermicoViewModel SpecificViewModel => BindingContext as GeneratoreTermicoViewModel;

        private GeneratoreTermico SpecificModel => SpecificViewModel.Item as GeneratoreTermico;

        public GeneratoreTermicoTeleriscaldamentoDetail(ViewModels.ItemDetailViewModel viewModel) : base(viewModel)
        {
            // Runs first so the named pickers and entries built from XAML exist before the steps
            // below use them.
            InitializeComponent();
            Title = SpecificViewModel.TitoloGeneratore;
            SpecificViewModel.ShowCombustibile = true;

            // Each callback maps the picker's SelectedIndex to the dictionary key at that
            // position, so index 2 stores the third key. This relies on picker items following the
            // dictionary's key order.
            StaticUtils.SetPickerToDictionary(tipoServizi, SpecificViewModel.ListaServiziDisponibili, SpecificModel.ServiziGeneratoreTermico, () =>
            {
                SpecificModel.ServiziGeneratoreTermico = SpecificViewModel.ListaServiziDisponibili.Keys.ToList()[tipoServizi.SelectedIndex];
            }, SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerCombustibile, SpecificViewModel.ListaCombustibili, SpecificModel.Combustibile, () =>
            {
                SpecificModel.Combustibile = SpecificViewModel.ListaCombustibili.Keys.ToList()[pickerCombustibile.SelectedIndex];
            }, SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerUbicazione, ConstsGeneratoreTermico.UbicazioneTelerisc_IT, SpecificModel.UbicazioneTelerisc, () =>
            {
                SpecificModel.UbicazioneTelerisc = ConstsGeneratoreTermico.UbicazioneTelerisc_IT.Keys.ToList()[pickerUbicazione.SelectedIndex];
            }, SpecificViewModel.IsNew);

            ValuesToCheck.Add(entryPotenzaTermicaNominale);
            ValuesToCheck.Add(entryFattorePerditaKss);
            ValuesToCheck.Add(entryTempMediaFluido);
        }

        /// <summary>
        /// Supplies the localized district-heating label as the default name.
        /// </summary>
        protected override string GetDefaultName()
        {
            return Localization.LabelShortTeleriscaldamento;
        }
    }
}
