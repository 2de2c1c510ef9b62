/*
 * Handles the pipes of a zone: a detail view model that adds a newly created pipe to its list, and
 * a list view model that loads a zone's pipes from the data store by the zone's KeyId.
 */
using System.Collections.Generic;
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using AppSopralluoghi.Resx;
using Xamarin.Forms;
using System.Collections.Specialized;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
    public class TubazioneViewModel : ItemDetailViewModel
    {
        public TubazioneViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null) : base(item, isNew, listViewModel)
        {
        }

        protected override void AddModelToList(Item item)
        {
            // Only new pipes are added, since existing ones are already in the list; with no list
            // view model attached, nothing happens.
            if (IsNew)
            {
                var items = new ObservableRangeCollection<Tubazione>();
                items.Add(item as Tubazione);
                // The pipe is wrapped in a one-item range so AddRange raises a single Add
                // notification.
                ListViewModel?.Items.AddRange(items, NotifyCollectionChangedAction.Add);
            }
        }
    }
    public class TubazioniZonaViewModel : ItemsViewModel
    {
        Zona Zona;
        public TubazioniZonaViewModel(Zona zona, bool canAddItems = false)
            : base(zona.KeyId, canAddItems)
        {
            Zona = zona;
        }

        protected override ObservableRangeCollection<Item> DoExecuteLoadItems()
        {
            var items = DataStoreSopralluoghi.GetInstance.GetAllTubazioniOfZona(Zona.KeyId);
            return new ObservableRangeCollection<Item>(items);
        }
    }
}
