/*
 * Loads into a list view model the unheated zones whose parent id is IDParent. Adding, deleting
 * and command handling come from ItemsViewModel; only the load query is specific to this class.
 */
#region Using

using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;

#endregion

namespace AppSopralluoghi.ViewModels.Sopralluoghi
{
    public class ZoneNonRiscaldateViewModel : ItemsViewModel
    {
        #region Ctor
        public ZoneNonRiscaldateViewModel(int idParent, bool canAddItems = false) : base(idParent, canAddItems)
        {
        }
        #endregion

        protected override ObservableRangeCollection<Item> DoExecuteLoadItems()
        {
            return new ObservableRangeCollection<Models.Item>(DataStoreSopralluoghi.GetInstance.GetAllItems<Models.ZonaNonRiscaldata>(IDParent));
        }
    }
}
