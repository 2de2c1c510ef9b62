/*
 * Lists the transport units of a parent transport group and gives the base list view what it
 * needs. It supplies the type choices offered before adding, the detail page for a new or tapped
 * item, the empty-list message and the view model bound to the list.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Pages.GruppiTrasporto;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.GruppiTrasporto;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ImpiantiTrasportoList : DetailBaseListView
	{
		public ImpiantiTrasportoList(Item parentItem, Page ownerpage) : base(parentItem, null, ownerpage)
		{
			InitializeComponent();
		}


		protected override System.Collections.Generic.Dictionary<int, string> GetChoiseBeforeAdd() => ConstsGruppoTrasporto.TipoImpiantoTrasporto_IT;
		protected override string GetTitleChoiseBeforeAdd() => Resx.Localization.TitlePopupImpiantoTrasportoType;

		public override Page GetAddItemPage()
		{
			// The new unit takes the survey id from ParentItem read as an ItemDetail, the parent's
			// KeyId, and the Value of the type picked in the pre-add choice. If ParentItem is not
			// an ItemDetail, the cast yields null.
			return new ImpiantoDiTrasportoDetail(new ImpiantoDiTrasportoViewModel(new ImpiantoDiTrasporto((ParentItem as ItemDetail).IDSopralluogo, ParentItem.KeyId, (TipoImpiantoTrasporto)ChoiseBeforeAdd.Value), true, ViewModel));
		}
		protected override string GetCustomNoItemsMessage() => Resx.Localization.ListNoItemsImpiantiDiTrasportoMessage;
		protected override Page GetOnItemTapPage(ItemTappedEventArgs e)
		{
			return new ImpiantoDiTrasportoDetail(new ImpiantoDiTrasportoViewModel((ImpiantoDiTrasporto)e.Item, false, ViewModel));
		}
		/// <summary>
		/// ParentItem must be a GruppoDiTrasporto for this cast. The view model set here is passed
		/// to both detail pages built above.
		/// </summary>
		protected override void InitViewModel() => BindingContext = ViewModel = new ImpiantiGruppoDiTrasportoViewModel((GruppoDiTrasporto)ParentItem, true);
	}
}
