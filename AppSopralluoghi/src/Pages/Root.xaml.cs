/*
 * Runs the app's master-detail shell. Picking an entry in the master's main list replaces the
 * detail with a new navigation page of the entry's target type. Picking an entry in the second
 * list opens an external app chosen by the entry's id. Both handlers then clear the selection and
 * close the master.
 */
using AppSopralluoghi.ViewModels;
using Plugin.DradeVo.Utils;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : MasterDetailPage
    {
        public Root()
        {
            InitializeComponent();
            MasterPage.ListView.ItemSelected += ListView_ItemSelected;
            MasterPage.AppListView.ItemSelected += AppListView_ItemSelected;
            Detail = new NavigationPage(new RootDetailSopralluoghiList());

            if (Device.RuntimePlatform.Equals("iOS"))
                IsGestureEnabled = false;
        }

        private void ListView_ItemSelected(object sender,
            SelectedItemChangedEventArgs e)
        {
            OpenPage(e.SelectedItem as RootMenuItem);
        }

        private void OpenPage(RootMenuItem item)
        {
            if (item == null)
                return;

            //Impedisco che si entri nella pagina di Esportazione se non è stato creato
            //ancora nemmeno un sopralluogo
            try
            {
                // A fresh view model is built only to count exports. With zero, a warning is shown
                // and the detail stays as it was.
                if (item.TargetType == typeof(RootDetailEsportazione) && new EsportazioneViewModel().ListaExport.Count == 0)
                {
                    DisplayAlert(AppSopralluoghi.Resx.Localization.TitleWarningAlert,
                          AppSopralluoghi.Resx.Localization.WarningAlertNothingToExport,
                          AppSopralluoghi.Resx.Localization.ButtonWarningAlert);
                    return;
                }

                // The page is created by reflection, so the target type needs a public
                // parameterless constructor.
                var page = (Page)Activator.CreateInstance(item.TargetType);
                page.Title = item.Title;

                Detail = new NavigationPage(page);

                //Se apro la pagina di esportazione mi accerto che nonappena questa viene chiusa
                //si ritorni alla prima pagina del menù e non a quella relativa al precedente link selezionato 
                if (item.TargetType == typeof(RootDetailEsportazione))
                {
                    ((RootDetailEsportazione)page).OnSetFirstPage = new Action(() =>
                    {
                        // When the export page calls this action, the first menu entry is reopened
                        // through this same method.
                        OpenPage(((RootMasterViewModel)MasterPage.BindingContext).MenuItems[0]);
                    });
                }
            }
            finally
            {
                // This runs even after the early return, so the same entry can be picked again and
                // the master closes.
                MasterPage.ListView.SelectedItem = null;
                IsPresented = false;
            }
        }
        private void AppListView_ItemSelected(object sender,
            SelectedItemChangedEventArgs e)
        {
            if (!(e.SelectedItem is RootMenuItem item))
                return;

            MasterPage.AppListView.SelectedItem = null;
            // The item id is cast to the enum to pick both the bundle id and the store link.
            CrossUtils.Current.OpenExternalApp(CrossUtils.GetBundleId((CrossUtils.TypeMenuIdQuatevioApp)item.Id), CrossUtils.GetStoreLink((CrossUtils.TypeMenuIdQuatevioApp)item.Id));

            IsPresented = false;
        }
    }
}
