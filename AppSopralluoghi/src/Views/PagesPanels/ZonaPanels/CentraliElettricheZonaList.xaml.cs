/*
 * Lists the electrical plant entries belonging to a parent zone item. Adding goes through a popup
 * page built once in the constructor, and tapping an item opens no page. When the popup reports
 * completion, the list is emptied and reloaded through the view model's load command.
 */
using AppSopralluoghi.Pages.CentraliUnita;
using AppSopralluoghi.Resx;
using AppSopralluoghi.ViewModels.CentraliUnita;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppSopralluoghi.Models;
using AppSopralluoghi.ViewModels;

namespace AppSopralluoghi.Views.PagesPanels.ZonaPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CentraliElettricheZonaList : DetailBaseListView
    {
        public CentraliElettricheZonaList(Item parentItem) : base(parentItem)
        {
            InitializeComponent();

            // The popup shares this list's view model and calls back here on close, so ViewModel
            // must already be set when this line runs.
            PageAddPopup = new PopupCentraliElettriche(ViewModel, OkCloseCallback);
        }

        public override Page GetAddItemPage()
        {
            // Non utilizzata perchè si apre in PopupPage
            return null;
        }

        public override PopupPage GetAddItemPopupPage()
        {
            return PageAddPopup;
        }

        private void OkCloseCallback()
        {
            ViewModel.Items.Clear();
            ViewModel.LoadItemsCommand.Execute(null);
        }

        protected override string GetCustomNoItemsMessage()
        {
            return Localization.ListNoItemsPowerPlantsMessage;
        }

        protected override Page GetOnItemTapPage(ItemTappedEventArgs e)
        {
            return null;
        }

        protected override void InitViewModel()
        {            
            BindingContext = ViewModel = new CentraliElettricheZonaViewModel(ParentItem.KeyId, true);
        }
    }
}
