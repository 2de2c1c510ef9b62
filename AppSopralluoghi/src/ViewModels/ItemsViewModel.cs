/*
 * Base for list view models. The constructor wires three commands. The load command fills Items
 * from the subclass's DoExecuteLoadItems on a background task. The delete command asks for
 * confirmation on the current detail page before the overridable DoExecuteDeleteItem removes the
 * item from the store and from Items. ListVisible mirrors whether Items is empty and is recomputed
 * after each load and delete, so views can swap the list for an empty-state message.
 */
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace AppSopralluoghi.ViewModels
{
    /// <summary>
    /// è il modello di visualizzazione delle viste xaml che sono associati ad una lista di items (MyContentView SopralluoghiListView) o pagina intera(SopralluoghiListPage)
    /// </summary>
    public abstract class ItemsViewModel : BaseViewModel
    {
        public ObservableRangeCollection<Item> Items { get; set; }
        public int IDParent { get; set; }

        /// <summary>
        /// Starts true so the list is shown before the first load finishes.
        /// </summary>
        bool listvisible = true;
        /// <summary>
        /// serve la lista che non è visibile quando la si vede 0 elementi
        /// </summary>
        public bool ListVisible
        {
            get { return listvisible; }
            set { SetProperty(ref listvisible, value); }
        }

        protected bool IsLoading;
        public void UpdateListVisible()
        {
            ListVisible = Items.Count > 0;
        }
        public Command LoadItemsCommand { get; set; }
        public Command DeleteItemCommand { get; set; }
        public Command ExportItemCommand { get; set; }
        public bool CanAddItems { get; }

        public ItemsViewModel(int idParent, bool canAddItems = false)
        {
            IDParent = idParent;
            Items = new ObservableRangeCollection<Item>();
            LoadItemsCommand = new Command(() => ExecuteLoadItemsCommand());
            DeleteItemCommand = new Command<Item>((Item item) => ExecuteDeleteItemCommand(item));
            ExportItemCommand = new Command<Item>((Item item) => ExecuteExportItemCommand(item));
            CanAddItems = canAddItems;
        }

        protected abstract ObservableRangeCollection<Item> DoExecuteLoadItems();
        /// <summary>
        /// It is async void because a Command invokes it; the finally resets IsLoading even when
        /// DoExecuteLoadItems throws.
        /// </summary>
        private async void ExecuteLoadItemsCommand()
        {
            IsLoading = true;

            try
            {
                ObservableRangeCollection<Item> _items = null;
                // The store query runs on a thread-pool thread; after the await, Items is updated
                // on the calling context, which for a command fired by the UI is the UI thread.
                await Task.Run(() => {
                    _items = DoExecuteLoadItems();
                });
                // Appends to whatever Items already holds; existing entries are not cleared first.
                Items.AddRange(_items);
                UpdateListVisible();
            }
            finally
            {
                IsLoading = false;
            }
        }

        public event EventHandler OnItemDeleted;
        private async void ExecuteDeleteItemCommand(Item item)
        {
            if (item != null)
            {
                var ToPage = StaticUtils.GetActualDetailPage();
                // With no detail page to host the confirmation dialog, nothing is deleted.
                if (ToPage is null)
                    return;
                // DisplayAlert returns true only for the Yes button.
                if (await ToPage.DisplayAlert("", Localization.TitleConfirmDelete, Localization.ButtonYes, Localization.ButtonNo))
                {
                    DoExecuteDeleteItem(item);
                    // Raised with null event args, and only after the user confirmed.
                    OnItemDeleted?.Invoke(this, null);
                }
                // Runs whether or not the deletion was confirmed.
                UpdateListVisible();
            }
        }
        protected virtual void DoExecuteDeleteItem(Item item)
        {
            // RemoveRange takes a collection, so the single item is wrapped in one.
            ObservableCollection<Item> list = new ObservableCollection<Item> { item };
            // The store row is deleted before the in-memory list entry.
            DataStoreSopralluoghi.GetInstance.DeleteModel(item);
            Items.RemoveRange(list);
            // Also for the lists whose delete command calls this directly, the empty-list message
            // shows once the last item is gone.
            UpdateListVisible();
        }
        protected virtual void ExecuteExportItemCommand(Item item)
        {

        }
    }
}
