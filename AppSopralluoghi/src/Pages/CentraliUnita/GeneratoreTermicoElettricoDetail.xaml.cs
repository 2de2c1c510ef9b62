/*
 * Detail page for an electric thermal generator whose constructor fills the title and fuel text
 * from the view model, binds the services picker so that a selection writes the chosen key back to
 * the model, and adds two entries to ValuesToCheck.
 */
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.CentraliUnita;
using AppSopralluoghi.Views.PagesPanels;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GeneratoreTermicoElettricoDetail : BaseItemDetail
    {
        /// <summary>
        /// Both accessors cast on every read, so they always reflect the current BindingContext
        /// rather than a cached value.
        /// </summary>
        private GeneratoreTermicoViewModel SpecificViewModel => BindingContext as GeneratoreTermicoViewModel;
        private GeneratoreTermico SpecificModel => SpecificViewModel.Item as GeneratoreTermico;

        public GeneratoreTermicoElettricoDetail(ItemDetailViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();

            Title = SpecificViewModel.TitoloGeneratore;

            // Shows the fuel as text by looking up the model's Combustibile value in the Italian
            // fuel names.
            entryCombustibile.Text = ConstsGeneratoreTermico.Combustibile_IT[SpecificModel.Combustibile];

            //Servizi
            StaticUtils.SetPickerToDictionary(tipoServizi, SpecificViewModel.ListaServiziDisponibili, SpecificModel.ServiziGeneratoreTermico,
                () =>
                {
                    // The picker index becomes a key by its position in the dictionary's key
                    // order, so index 1 picks the second key.
                    SpecificModel.ServiziGeneratoreTermico = SpecificViewModel.ListaServiziDisponibili.Keys.ToList()[tipoServizi.SelectedIndex];
                },
                SpecificViewModel.IsNew);

            ValuesToCheck.Add(entryPotenzaUtileNominale);
            ValuesToCheck.Add(entryRendimentoGenerazione);
        }

        protected override string GetDefaultName() => Localization.LabelShortGenerator;
    }
}
