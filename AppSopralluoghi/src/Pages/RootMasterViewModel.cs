/*
 * Builds the side menu's two entry lists once, in the constructor; nothing here changes them
 * afterwards. Each MenuItems entry carries the page type it opens.
 */
using System.Collections.ObjectModel;
using AppSopralluoghi.Pages.Impostazioni;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;
using Plugin.DradeVo.Utils;

namespace AppSopralluoghi.Pages
{
    /// <summary>
    /// The side menu: the app's pages, the inspections list first, and the maker's other apps.
    /// </summary>
    public class RootMasterViewModel : BaseViewModel
    {
        public ObservableCollection<RootMenuItem> MenuItems { get; }
        public ObservableCollection<RootMenuItem> AppItems { get; }

        public RootMasterViewModel()
        {
            // Ids 0 to 2 follow the list order, with the inspections list first.
            MenuItems = new ObservableCollection<RootMenuItem>
            {
                new RootMenuItem { Id = 0, Title = Localization.MenuTitle01, Icon = Consts.SopralluogoIcon, TargetType = typeof(RootDetailSopralluoghiList) },
                new RootMenuItem { Id = 1, Title = Localization.ListItemContextualExport, Icon = Consts.EsportazioneIcon, TargetType = typeof(RootDetailEsportazione) },
                new RootMenuItem { Id = 2, Title = Localization.MenuTitle05, Icon = Consts.SettingsIcon, TargetType = typeof(TabbedPageImpostazioni) },
            };

            // These entries set no TargetType, so they keep RootDetail from RootMenuItem's
            // constructor. Their Id, taken from CrossUtils.TypeMenuIdQuatevioApp, is what tells
            // the two apps apart.
            AppItems = new ObservableCollection<RootMenuItem>
            {
                new RootMenuItem { Id = (int)CrossUtils.TypeMenuIdQuatevioApp.Sicurezzacantieri, Title = "App Sicurezza Cantieri", Icon = Consts.AppSicurezzacantieri },
                new RootMenuItem { Id = (int)CrossUtils.TypeMenuIdQuatevioApp.Librettomisure, Title = "App Libretto Misure", Icon = Consts.AppLibrettomisure },
            };
        }
    }
}
