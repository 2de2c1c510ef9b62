/*
 * A detail page for one transport group built on BaseItemDetail. It passes its view model to the
 * base, registers the Altezza and Millesimi fields in ValuesToCheck, and supplies the localized
 * short label as its default name.
 */
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.GruppiTrasporto;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.GruppiTrasporto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GruppoDiTrasportoDetail : BaseItemDetail
    {
        public GruppoDiTrasportoDetail(ItemDetailViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();

            ValuesToCheck.Add(DetailGruppoTrasporto.Altezza);
            ValuesToCheck.Add(DetailGruppoTrasporto.Millesimi);
        }

        protected override string GetDefaultName()
        {
            return Resx.Localization.LabelShortGruppoTrasporto;
        }
    }
}
