using System.Collections.Generic;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;

namespace AppSopralluoghi.ViewModels
{
    /// <summary>
    /// este é o modelo de view das páginas XAML que são vinculadas ao model "Item" ou seuas derivadas
    /// </summary>
    public abstract class ItemDetailViewModel : BaseViewModel
    {
        /// <summary>
        /// riferimento alla lista da cui fa parte
        /// </summary>
        protected ItemsViewModel ListViewModel { get; set; }
        protected abstract void AddModelToList(Item item);

        public bool IsNew { get; protected set; }
        /// <summary>
        /// Title starts as the item's name and is refreshed again after each save.
        /// </summary>
        public ItemDetailViewModel(Item item,bool isNew,ItemsViewModel listViewModel =null)
        {
            Title = item.Nome;
            Item = item;
            IsNew = isNew;
            ListViewModel = listViewModel;
        }
        /// <summary>
        /// model (interface)
        /// </summary>
        public Item Item { get; set; }

        /// <summary>
        /// update visibility of lists
        /// e anche get notification visibility of lists
        /// riferimento alla lista da cui fa parte
        /// </summary>
        public void UpdateListVisible()
        {
            ListViewModel?.UpdateListVisible();
        }

        /// <summary>
        /// New items are inserted and added to the owning list, then IsNew is cleared so a second
        /// call updates instead of inserting again. Returns the store's id for new items, otherwise
        /// Item.KeyId.
        /// </summary>
        public virtual int AddOrUpdate()
        {
            int id = 0;
            if (IsNew)
            {
                id = DataStoreSopralluoghi.GetInstance.AddModel(Item);
                AddModelToList(Item);
                IsNew = false;
            }
            else
            {
                DataStoreSopralluoghi.GetInstance.UpdateModel(Item);
                id = Item.KeyId;
            }
            Title = Item.Nome;
            return id;
        }

    }
    public class ItemDetailViewModelList : List<ItemDetailViewModel>
    {
        /// <summary>
        /// Adds only when no view model for the same KeyId is already present, so repeated opens of
        /// one item keep a single entry.
        /// </summary>
        public void AddIfNeeded(ItemDetailViewModel viewmodel)
        {
            if (Find(f => f.Item.KeyId == viewmodel.Item.KeyId) is null)
            {
                Add(viewmodel);
            }
        }
    }
}
