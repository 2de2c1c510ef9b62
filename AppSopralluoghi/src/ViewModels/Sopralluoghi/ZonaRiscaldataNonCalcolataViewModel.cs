/*
 * Detail view model for one heated zone that is not calculated. Like the unheated-zone detail, it
 * appends new items to the owning list, and before each save it sets the item's Detail text from
 * its classification.
 */
#region Using

using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using System.Collections.Generic;
using static AppSopralluoghi.Resx.Localization;

#endregion

namespace AppSopralluoghi.ViewModels.Sopralluoghi
{
    public class ZonaRiscaldataNonCalcolataViewModel : ItemDetailViewModel
    {
        #region Ctor
        public ZonaRiscaldataNonCalcolataViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null) : base(item, isNew, listViewModel)
        {
        }
        #endregion

        protected override void AddModelToList(Item item)
        {
            if (IsNew)
            {
                var zone = new ObservableRangeCollection<Models.ZonaRiscaldataNonCalcolata>() { item as Models.ZonaRiscaldataNonCalcolata };
                ListViewModel?.Items.AddRange(items: zone, notificationMode: System.Collections.Specialized.NotifyCollectionChangedAction.Add);
            }
        }

        public override int AddOrUpdate()
        {
            // classificazione indexes ConstsZona.ClassificazioneZona_IT, so it must lie within
            // that array's bounds, or the save throws before anything is stored.
            Item.Detail = ConstsZona.ClassificazioneZona_IT[((ZonaRiscaldataNonCalcolata)Item).classificazione];
            return base.AddOrUpdate();
        }
    }
}
