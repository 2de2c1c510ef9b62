/*
 * Builds the detail page for a cogeneration heat generator, mapping picker choices and numeric
 * entries onto a GeneratoreTermico model held by the bound view model. The constructor runs
 * InitPicker before registering the entries, and InitPicker reads both the view model and the
 * model through BindingContext. Each picker callback writes the chosen dictionary key back to the
 * model. Choosing engine type 2 also disables the calculation-method picker and forces it to
 * method 1.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.CentraliUnita;
using AppSopralluoghi.Models;
using AppSopralluoghi.Views.PagesPanels;
using AppSopralluoghi.Statics;
using AppSopralluoghi.Pages;
using System.Linq;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GeneratoreTermicoCogeneratoreDetail : BaseItemDetail
    {
        /// <summary>
        /// Cast with "as", so this is null if BindingContext holds another view model type, and
        /// every picker setup below would then fail.
        /// </summary>
        GeneratoreTermicoCogeneratoreViewModel SpecificViewModel { get { return BindingContext as GeneratoreTermicoCogeneratoreViewModel; } }
        GeneratoreTermico SpecificModel { get { return SpecificViewModel.Item as GeneratoreTermico; } }

        public GeneratoreTermicoCogeneratoreDetail(ItemDetailViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
            InitPicker();

            Title = SpecificViewModel.TitoloGeneratore;

            // Adds these entries to ValuesToCheck, a list inherited from BaseItemDetail.
            ValuesToCheck.Add(entryModuli);
            ValuesToCheck.Add(entryPotTermicaNominale);
            ValuesToCheck.Add(entryPotElettricaErogata);
            ValuesToCheck.Add(entryRendimentoTermico);
            ValuesToCheck.Add(entryRendimentoElettrico);
            ValuesToCheck.Add(entryFattoreCaricoTermicoMinimo);
            ValuesToCheck.Add(entryFattoreCaricoElettricoMinimo);
            ValuesToCheck.Add(entryTempMassimaAndata);
            ValuesToCheck.Add(entryTempMediaRitorno);
            ValuesToCheck.Add(entryPotenzaElettricaAusiliari);
        }

        void InitPicker()
        {
            // Each callback turns SelectedIndex into a key by position in Keys order, so the
            // picker rows must follow that same order.
            StaticUtils.SetPickerToDictionary(tipoServizi, SpecificViewModel.ListaServiziDisponibili, SpecificModel.ServiziGeneratoreTermico, () =>
            {
                SpecificModel.ServiziGeneratoreTermico = SpecificViewModel.ListaServiziDisponibili.Keys.ToList()[tipoServizi.SelectedIndex];
            }, SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerCombustibile, SpecificViewModel.ListaCombustibili, SpecificModel.Combustibile, () =>
            {
                SpecificModel.Combustibile = SpecificViewModel.ListaCombustibili.Keys.ToList()[pickerCombustibile.SelectedIndex];
            }, SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerMetodoCalcolo, ConstsGeneratoreTermico.MetodoCalcoloCogen_IT, SpecificModel.MetodoCalcoloCogen, () =>
            {
                SpecificModel.MetodoCalcoloCogen = ConstsGeneratoreTermico.MetodoCalcoloCogen_IT.Keys.ToList()[pickerMetodoCalcolo.SelectedIndex];
            }, SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerTipoMotore, ConstsGeneratoreTermico.TipoMotoreCogen_IT, SpecificModel.TipoMotoreCogen, () =>
            {
                SpecificModel.TipoMotoreCogen = ConstsGeneratoreTermico.TipoMotoreCogen_IT.Keys.ToList()[pickerTipoMotore.SelectedIndex];
                // Engine key 2 locks the calculation method; any other key leaves it editable.
                SpecificViewModel.IsEnabledMetodoCalcolo = (SpecificModel.TipoMotoreCogen != 2);
                if (!SpecificViewModel.IsEnabledMetodoCalcolo)
                {
                    // Moves the method picker to the position of key 1 in MetodoCalcoloCogen_IT,
                    // not to index 1.
                    pickerMetodoCalcolo.SelectedIndex = ConstsGeneratoreTermico.MetodoCalcoloCogen_IT.Keys.ToList().IndexOf(1);
                }
            }, SpecificViewModel.IsNew);
        }

        /// <summary>
        /// Supplies the localized short generator label as this page's default name.
        /// </summary>
        protected override string GetDefaultName()
        {
            return Resx.Localization.LabelShortGenerator;
        }
    }
}
