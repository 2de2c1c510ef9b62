/*
 * Detail view model for one unheated zone. Its only addition is that saving a new item appends it
 * to the owning list with a single Add notification; everything else comes from
 * ItemDetailViewModel.
 */
#region Using

using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using System.Collections.Generic;
using static AppSopralluoghi.Resx.Localization;

#endregion

namespace AppSopralluoghi.ViewModels.Sopralluoghi
{
    public class ZonaNonRiscaldataViewModel : ItemDetailViewModel
    {
        #region Ctor
        public ZonaNonRiscaldataViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null) : base(item, isNew, listViewModel)
        {
        }
        #endregion

        protected override void AddModelToList(Item item)
        {
            // Edits to existing zones leave the list untouched.
            if (IsNew)
            {
                var zone = new ObservableRangeCollection<Models.ZonaNonRiscaldata>() { item as Models.ZonaNonRiscaldata };
                ListViewModel?.Items.AddRange(items: zone, notificationMode: System.Collections.Specialized.NotifyCollectionChangedAction.Add);
            }
        }
    }
}
