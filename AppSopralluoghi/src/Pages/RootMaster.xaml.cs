/*
 * Side menu page: its view model supplies the entries, and both lists are exposed as public fields
 * so code outside the page can handle their selections.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RootMaster : ContentPage
    {
        public ListView ListView;
        public ListView AppListView;

        public RootMaster()
        {
            InitializeComponent();

            BindingContext = new RootMasterViewModel();
            ListView = MenuItemsListView;
            AppListView = AppItemsListView;
        }
    }
}
