/*
 * Lists Accumulo records under a parent item and supplies the base list view with its view model,
 * its empty-list message and the detail pages to open. Adding opens a detail page for a new
 * Accumulo, built with the parent's IDSopralluogo and with the parent's KeyId as its IDCentrale.
 * Tapping opens a detail page for the existing Accumulo.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.Models;
using AppSopralluoghi.Pages.CentraliUnita;
using AppSopralluoghi.ViewModels.CentraliUnita;

namespace AppSopralluoghi.Views.PagesPanels
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AccumuliList : DetailBaseListView
	{
		public AccumuliList(Item parentItem) : base(parentItem)
		{
			InitializeComponent();
		}



		public override Page GetAddItemPage()
		{
			// ParentItem must be an ItemDetail here; any other type makes the cast yield null and
			// the call throws.
			return new AccumuloDetail(
				new AccumuloViewModel(
					new Accumulo((ParentItem as ItemDetail).IDSopralluogo) {IDCentrale = ParentItem.KeyId}
					, true, ViewModel)
			);
		}

		protected override string GetCustomNoItemsMessage()
		{
			return Resx.Localization.ListNoItemsAccumulationMessage;
		}

		protected override Page GetOnItemTapPage(ItemTappedEventArgs e)
		{
			return new AccumuloDetail(
				new AccumuloViewModel((Accumulo)e.Item, false, ViewModel)
			);
		}

		protected override void InitViewModel()
		{
			// ParentItem must be a CentraleTermica, or this cast throws.
			var vm = new AccumuliCentraleTermicaViewModel((CentraleTermica)ParentItem, true);
			BindingContext = ViewModel = vm;
		} 
	}
}
