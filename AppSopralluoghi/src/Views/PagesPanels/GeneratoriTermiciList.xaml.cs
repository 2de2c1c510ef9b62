/*
 * Lists the thermal generators of a thermal plant, where each generator type has its own detail
 * page and view model. A table indexed by the type's integer value holds each page/view-model
 * pair, and both the add and tap paths build them by reflection. Before adding, the choice of
 * types is filtered by the plant's service type, and the chosen key then picks the table row.
 * Tapping reads the type from the tapped generator instead.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.Models;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.CentraliUnita;
using AppSopralluoghi.Pages.CentraliUnita;
using System.Collections.Generic;
using System.Linq;
using AppSopralluoghi.Statics;

namespace AppSopralluoghi.Views.PagesPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GeneratoriTermiciList : DetailBaseListView
    {
        /// <summary>
        /// Row i holds the detail page and view model for the type whose int value is i. For
        /// example, 2 gives the heat-pump page with GeneratoreTermicoPDCViewModel. Row 0 is null,
        /// so only values 1 to 7 map to a pair. Rows 4 and 6 share GeneratoreTermicoViewModel.
        /// </summary>
        private Type[][] PageViewModelTypes = new Type[][] {
            null,
            new Type[] { typeof(GeneratoreTermicoCombustioneDetail),      typeof(GeneratoreTermicoCombustioneViewModel) },
            new Type[] { typeof(GeneratoreTermicoPompaDiCaloreDetail),    typeof(GeneratoreTermicoPDCViewModel) },
            new Type[] { typeof(GeneratoreTermicoCogeneratoreDetail),     typeof(GeneratoreTermicoCogeneratoreViewModel) },
            new Type[] { typeof(GeneratoreTermicoTeleriscaldamentoDetail),typeof(GeneratoreTermicoViewModel) },
            new Type[] { typeof(GeneratoreTermicoScaldaAcquaDetail),      typeof(GeneratoreTermicoScaldaAcquaViewModel) },
            new Type[] { typeof(GeneratoreTermicoElettricoDetail),        typeof(GeneratoreTermicoViewModel) },
            new Type[] { typeof(GeneratoreTermicoSolareTermicoDetail),    typeof(GeneratoreTermicoSolareTermicoViewModel) },
        };


        public GeneratoriTermiciList(Item parentItem, Page ownerpage) : base(parentItem, null, ownerpage)
        {
            InitializeComponent();
        }

        public override Page GetAddItemPage()
        {
            var tipoGeneratoreTermico = (TipoGeneratoreTermico)ChoiseBeforeAdd.Value;

            var page = PageViewModelTypes[(int)tipoGeneratoreTermico][0];
            // Activator finds the constructor at run time from the arguments (generator, bool,
            // list view model). A view-model type without such a constructor fails here with an
            // exception, not at compile time.
            var viewmodel = (ItemDetailViewModel)Activator.CreateInstance(PageViewModelTypes[(int)tipoGeneratoreTermico][1],
                new GeneratoreTermico(
                        (ParentItem as ItemDetail).IDSopralluogo, ParentItem.KeyId, (TipoGeneratoreTermico)this.ChoiseBeforeAdd.Value),
                    true, ViewModel);
            // Each page type likewise needs a public constructor that takes the view model alone.
            return (Page)Activator.CreateInstance(page, viewmodel);
        }

        protected override string GetCustomNoItemsMessage()
        {
            return AppSopralluoghi.Resx.Localization.ListNoItemsTermicGeneratorsMessage;
        }

        protected override Page GetOnItemTapPage(ItemTappedEventArgs e)
        {
            // Uses the stored type of the tapped generator, so an existing item always reopens on
            // the page for its own type.
            var tipoGeneratoreTermico = (TipoGeneratoreTermico)((GeneratoreTermico)e.Item).TipoGeneratoreTermico;

            var page = PageViewModelTypes[(int)tipoGeneratoreTermico][0];
            var viewmodel = (ItemDetailViewModel)Activator.CreateInstance(PageViewModelTypes[(int)tipoGeneratoreTermico][1],
                (GeneratoreTermico)e.Item, false, ViewModel);
            return (Page)Activator.CreateInstance(page, viewmodel);


        }

        protected override void InitViewModel()
        {
            // The direct cast throws unless ParentItem is a CentraleTermica. GetChoiseBeforeAdd
            // casts it with as and reads TipoServizio from it.
            this.ViewModel = new GeneratoriCentraleTermicaViewModel((CentraleTermica)ParentItem, true);
            this.BindingContext = ViewModel;
        }

        protected override Dictionary<int, string> GetChoiseBeforeAdd()
        {
            // Copies the shared dictionary so the removals below do not change
            // ConstsCentraleTermica.
            var genDict = ConstsCentraleTermica.TipoGeneratoreTermico_IT.ToDictionary(k => k.Key, v => v.Value);
            var centrale = ParentItem as CentraleTermica;

            // A service with domestic hot water keeps every type, whether or not it has heating.
            // Without hot water the water heater is dropped. With neither, only the types not
            // removed remain, such as the heat pump and solar thermal. Remove ignores keys that
            // are missing.
            if (!ConstsCentraleTermica.HasAcs(centrale.TipoServizio))
            {
                genDict.Remove((int)TipoGeneratoreTermico.ScaldaAcqua);
                if (!ConstsCentraleTermica.HasHeating(centrale.TipoServizio))
                {
                    genDict.Remove((int)TipoGeneratoreTermico.Combustione);
                    genDict.Remove((int)TipoGeneratoreTermico.Cogeneratore);
                    genDict.Remove((int)TipoGeneratoreTermico.GeneratoreElettrico);
                    genDict.Remove((int)TipoGeneratoreTermico.TeleRiscaldamento);
                }
            }

            return genDict;
        }

        protected override string GetTitleChoiseBeforeAdd()
        {
            return AppSopralluoghi.Resx.Localization.TitlePopupThermalGeneratorType;
        }
    }
}
