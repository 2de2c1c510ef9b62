/*
 * Lists the zones under a parent unit by filling in the hooks of DetailBaseListView. It builds the
 * list view model from the parent, supplies the empty-list message, and returns the detail page to
 * open when a zone is added or tapped. Both detail pages receive the list's shared ViewModel.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Pages.CentraliUnita;
using AppSopralluoghi.Resx;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.CentraliUnita;
using AppSopralluoghi.Views.PagesPanels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZoneList : DetailBaseListView
    {
        public ZoneList(Item parentItem) : base(parentItem)
        {
            InitializeComponent();
        }

        public override Page GetAddItemPage()
        {
            // The parent must be an ItemDetail to supply IDSopralluogo, and its KeyId goes to the
            // new zone. Passing true here and false on tap tells the add path apart from the edit
            // path.
            ZonaViewModel zvmodel = new ZonaViewModel(new Zona((ParentItem as ItemDetail).IDSopralluogo, ParentItem.KeyId) { Nome = "Nuova zona"}, true, ViewModel);
            zvmodel.AddOrUpdate();
            return new ZonaDetail(zvmodel);
        }

        protected override string GetCustomNoItemsMessage()
        {
            return Localization.ListNoItemsZonesMessage;
        }

        protected override Page GetOnItemTapPage(ItemTappedEventArgs e)
        {
            return new ZonaDetail(new ZonaViewModel((Zona)e.Item, false, ViewModel));
        }


        protected override void InitViewModel()
        {
            // ParentItem must also be a UnitaImmobiliare, or this cast throws.
            BindingContext = ViewModel = new ZoneViewModel((UnitaImmobiliare)ParentItem, true);

        }
    }
}
