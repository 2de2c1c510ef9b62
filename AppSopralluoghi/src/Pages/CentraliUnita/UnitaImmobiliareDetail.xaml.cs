/*
 * Detail page for a real-estate unit. It registers two entry controls from its panel in the base
 * page's ValuesToCheck list, and it supplies a localized short label as the default name.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppSopralluoghi.Models;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.CentraliUnita;
using AppSopralluoghi.Views;
using AppSopralluoghi.Views.PagesPanels;
using AppSopralluoghi.Pages;
using AppSopralluoghi.Helpers;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UnitaImmobiliareDetail : BaseItemDetail
    {
        public UnitaImmobiliareDetail(ItemDetailViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();

            // These adds must follow InitializeComponent, because the panel's entries are created
            // there.
            ValuesToCheck.Add(DetailUnitaImmobiliare.EntryAltezzaDalSuolo);
            ValuesToCheck.Add(DetailUnitaImmobiliare.EntryMillesimi);
        }

        protected override string GetDefaultName()
        {
            // The base page uses this localized short label as the item's default name.
            return Resx.Localization.LabelShortRealEstateUnit;
        }
    }
}
