/*
 * Detail view model for an image: saving goes through the base store logic and then invokes the
 * UpdateList callback, which may be null.
 */
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using AppSopralluoghi.Views;
using Plugin.DradeVo.FileHelper;
using System.Collections.Generic;

namespace AppSopralluoghi.ViewModels.Sopralluoghi
{
    public class ImmagineViewModel: ItemDetailViewModel
    {
        UpdateList OnUpdateList;
        public ImmagineViewModel(Item item,bool isNew, UpdateList updatelist,ItemsViewModel listViewModel=null) : base(item,isNew,listViewModel)
        {
            OnUpdateList = updatelist;
        }

        public override int AddOrUpdate()
        {
            var res = base.AddOrUpdate();
            // Called after the store write and any list insertion, so the callback sees the saved
            // item.
            OnUpdateList?.Invoke();
            return res;
        }

        protected override void AddModelToList(Item item)
        {
            if (IsNew) { 
                    // Wrapped in a single-item collection because Items.AddRange takes a
                    // collection.
                    ObservableRangeCollection<Immagine> collection = new ObservableRangeCollection<Immagine> { item as Immagine };
                ListViewModel?.Items.AddRange(collection);
                }
        }
    }
}
