/*
 * Builds the detail page for one transport installation by choosing input panels from its view
 * model. Lifts get a part-one panel, a freight-lift panel when the type is Montacarichi, a
 * part-two panel, and a part-three panel unless the type is Montascale. Every other installation
 * gets the two escalator panels. The numeric entries from the chosen panels, plus
 * entryFabbisognoServiziAccessori, are added to the inherited ValuesToCheck collection.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.Statics;
using AppSopralluoghi.Views;
using AppSopralluoghi.Views.PagesPanels;
using AppSopralluoghi.Views.PagesPanels.ImpiantoTrasportoPanels;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.GruppiTrasporto;
using AppSopralluoghi.Models;

namespace AppSopralluoghi.Pages.GruppiTrasporto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImpiantoDiTrasportoDetail : BaseItemDetail
    {
        /// <summary>
        /// Set only in the escalator branch of InitLayout and left null for lifts.
        /// </summary>
        ScalaMobileParte1 panelParte1ScalaMobile;

        /// <summary>
        /// Uses an `as` cast, so this is null when BindingContext is not an
        /// ImpiantoDiTrasportoViewModel. SpecificModel would then throw when it reads Item.
        /// </summary>
        ImpiantoDiTrasportoViewModel SpecificViewModel { get { return BindingContext as ImpiantoDiTrasportoViewModel; } }
        ImpiantoDiTrasporto SpecificModel { get { return SpecificViewModel.Item as ImpiantoDiTrasporto; } }

        /// <summary>
        /// InitializeComponent must run first so that the XAML-declared containers and entry exist
        /// before InitLayout adds children to them. The title is looked up using the model's
        /// tipologia.
        /// </summary>
        public ImpiantoDiTrasportoDetail(ItemDetailViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
            Title = ConstsGruppoTrasporto.TipoImpiantoTrasporto_IT[SpecificModel.tipologia];

            InitLayout();
        }

        void InitLayout()
        {
            // Panels for each kind are added in the order they should appear, from part one to
            // part three.
            if (SpecificViewModel.IsAscensore)
            {
                // p. 1:
                var panelParte1Ascensore = new AscensoriParte1(SpecificViewModel);
                detailContainer.Children.Add(panelParte1Ascensore);
                ValuesToCheck.Add(panelParte1Ascensore.Dislivello);
                ValuesToCheck.Add(panelParte1Ascensore.Portata);
                ValuesToCheck.Add(panelParte1Ascensore.Potenza);
                // The freight-lift panel goes right after the generic part-one panel and adds its
                // own Cd entry to the checks.
                if (SpecificViewModel.Tipo == TipoImpiantoTrasporto.Montacarichi)
                {
                    var panelParte1Montacarichi = new MontacarichiParte1(SpecificViewModel);
                    detailContainer.Children.Add(panelParte1Montacarichi);
                    ValuesToCheck.Add(panelParte1Montacarichi.Cd);
                }

                // p. 2:
                detailContainer.Children.Add(new AscensoriParte2(SpecificViewModel));

                // p. 3:
                if (SpecificViewModel.Tipo != TipoImpiantoTrasporto.Montascale)
                {
                    var panelParte3 = new AscensoriParte3(SpecificViewModel);
                    detailContainer.Children.Add(panelParte3);
                    ValuesToCheck.Add(panelParte3.EntryNumAscensoriGruppo);
                }
            }
            else
            {
                // Scala mobile:

                // p. 1:
                panelParte1ScalaMobile = new ScalaMobileParte1(SpecificViewModel);
                detailContainer.Children.Add(panelParte1ScalaMobile);
                ValuesToCheck.Add(panelParte1ScalaMobile.EntryPotenza);
                ValuesToCheck.Add(panelParte1ScalaMobile.EntryDislivello);
                ValuesToCheck.Add(panelParte1ScalaMobile.EntryVelocita);
                ValuesToCheck.Add(panelParte1ScalaMobile.EntryTempoDiAttesa);
                ValuesToCheck.Add(panelParte1ScalaMobile.EntryTempoAvviamentoAutomatico);
                ValuesToCheck.Add(panelParte1ScalaMobile.EntryTempoBassaVelocita);
                ValuesToCheck.Add(panelParte1ScalaMobile.EntryTempoVelocitaNominale);
                ValuesToCheck.Add(panelParte1ScalaMobile.EntryPotenzaSenzaCarico);

                // p. 2:
                var panelParte2 = new ScalaMobileParte2(SpecificViewModel);
                // The escalator part-two panel goes into detailContainer2, not detailContainer.
                detailContainer2.Children.Add(panelParte2);
                // Twelve monthly entries are registered in calendar order.
                ValuesToCheck.Add(panelParte2.EntryGen);
                ValuesToCheck.Add(panelParte2.EntryFeb);
                ValuesToCheck.Add(panelParte2.EntryMar);
                ValuesToCheck.Add(panelParte2.EntryApr);
                ValuesToCheck.Add(panelParte2.EntryMag);
                ValuesToCheck.Add(panelParte2.EntryGiu);
                ValuesToCheck.Add(panelParte2.EntryLug);
                ValuesToCheck.Add(panelParte2.EntryAgo);
                ValuesToCheck.Add(panelParte2.EntrySet);
                ValuesToCheck.Add(panelParte2.EntryOtt);
                ValuesToCheck.Add(panelParte2.EntryNov);
                ValuesToCheck.Add(panelParte2.EntryDic);
            }
            
            // Added in both branches, after the entries specific to each kind.
            ValuesToCheck.Add(entryFabbisognoServiziAccessori);
        }

        /// <summary>
        /// Returns the localized short label for a transport installation.
        /// </summary>
        protected override string GetDefaultName()
        {
            return Resx.Localization.LabelShortImpiantoTrasporto;
        }
    }
}
