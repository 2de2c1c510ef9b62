/*
 * Lists the pipes of a zone and opens a TubazioneDetail page for a new Tubazione or for a tapped
 * one, sharing this list's view model with that page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.Models;
using AppSopralluoghi.Views.PagesPanels;

using AppSopralluoghi.ViewModels.CentraliUnita;
using AppSopralluoghi.Pages.CentraliUnita;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;

namespace AppSopralluoghi.Views.PagesPanels.ZonaPanels
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TubazioniList : DetailBaseListView
    {
        public TubazioniList(Item parentItem) : base(parentItem, 40)
		{
			InitializeComponent();
		}

		public override Page GetAddItemPage()
		{
            // The new pipe takes the selected survey id and the parent item's key, and is passed
            // true where the tap path passes false.
            return new TubazioneDetail(new TubazioneViewModel(new Tubazione(StaticUtils.IDSopralluogoSelected, ParentItem.KeyId), true, ViewModel));
        }

		protected override string GetCustomNoItemsMessage()
		{
			return Resx.Localization.ListNoItemsAirDistributionMessage;
		}

		protected override Page GetOnItemTapPage(ItemTappedEventArgs e)
		{
			return new TubazioneDetail(new TubazioneViewModel((Tubazione)e.Item, false, ViewModel));
		}

		protected override void InitViewModel()
		{            
            // The cast throws if the parent item is not a Zona.
            BindingContext = ViewModel = new TubazioniZonaViewModel((Zona)ParentItem);
		}
    }
}
