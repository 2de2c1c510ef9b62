/*
 * Code-behind for the power plant detail page: it passes the view model to BaseItemDetail, builds
 * the XAML content, and supplies the default name.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

using AppSopralluoghi.Models;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.Views;
using AppSopralluoghi.Views.PagesPanels;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.CentraliUnita;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CentraleElettricaDetail : BaseItemDetail
    {
        public CentraleElettricaDetail(ItemDetailViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Default name for a power plant item when it has no name of its own, taken from the
        /// localized short label.
        /// </summary>
        protected override string GetDefaultName()
        {
            return Localization.LabelShortPowerPlant;
        }
    }
}
