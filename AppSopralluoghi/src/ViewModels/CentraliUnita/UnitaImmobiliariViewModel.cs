/*
 * Handles a site's property units: a detail view model that composes each unit's Detail text from
 * its floor and internal number before saving, and a list view model that loads the units of a
 * parent id. Deleting a unit also purges its zones from the data store, and the zones' pipes and
 * plant links, then tells the parent page to drop the selected item.
 */
using System.Collections.Generic;
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using AppSopralluoghi.Resx;
using Xamarin.Forms;
using System.Collections.Specialized;
using System.Linq;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
    public class UnitaImmobiliareViewModel : ItemDetailViewModel
    {
        private UnitaImmobiliare SpecificModel
        {
            // This is null when Item is not a UnitaImmobiliare.
            get => Item as UnitaImmobiliare;
        }
        public AppSopralluoghi.Pages.CentraliUnita.CentraliUnita PageParent { get; set; }

        public UnitaImmobiliareViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null) : base(item, isNew, listViewModel)
        {
        }

        protected override void AddModelToList(Item item)
        {
            if (IsNew)
            {
                var items = new ObservableRangeCollection<UnitaImmobiliare>();
                items.Add(item as UnitaImmobiliare);
                ListViewModel?.Items.AddRange(items, NotifyCollectionChangedAction.Add);
            }
        }

        public override int AddOrUpdate()
        {
            // Detail is rebuilt from scratch on each save. With Piano "2" and Interno "5" it
            // becomes "<floor> 2 <intern> 5". With only Interno set it starts with a space.
            Item.Detail = "";
            if (!string.IsNullOrEmpty(SpecificModel.Piano))
                Item.Detail = Localization.DataLabelFloor + " " + SpecificModel.Piano;
            if (!string.IsNullOrEmpty(SpecificModel.Interno))
                Item.Detail += " " + Localization.DataLabelIntern + " " + SpecificModel.Interno;
            return base.AddOrUpdate();
        }
    }
    public class UnitaImmobiliariViewModel : ItemsViewModel
    {
        public AppSopralluoghi.Pages.CentraliUnita.CentraliUnita PageParent { get; set; }

        public UnitaImmobiliariViewModel(AppSopralluoghi.Pages.CentraliUnita.CentraliUnita ItemParent, int idParent, bool canAddItems = false)
            : base(idParent, canAddItems)
        {
            // Binds the command straight to this class's delete override, which also purges
            // dependent rows.
            DeleteItemCommand = new Command<Item>(item => DoExecuteDeleteItem(item));
            PageParent = ItemParent;
        }

        protected override ObservableRangeCollection<Item> DoExecuteLoadItems()
        {
            var items = DataStoreSopralluoghi.GetInstance.GetAllItems<UnitaImmobiliare>(IDParent);
            return new ObservableRangeCollection<Item>(items);
        }

        protected override void DoExecuteDeleteItem(Item item)
        {
            // The key is read before the base delete runs.
            var idDel = item.KeyId;
            base.DoExecuteDeleteItem(item);
            // Zones are matched to the deleted unit through IDUnitaImmobiliare within the same
            // parent.
            foreach (var zona in DataStoreSopralluoghi.GetInstance.GetAllItems<Zona>(IDParent).Where(w => w.IDUnitaImmobiliare == idDel))
            {
                // The rows that refer to each zone by IDZona are purged before the zones
                // themselves, while the zones can still be looked up.
                DataStoreSopralluoghi.GetInstance.PurgeJoinDetail(IDParent, "Tubazioni", "IDZona", zona.KeyId);
                DataStoreSopralluoghi.GetInstance.PurgeJoinDetail(IDParent, "ZoneCentraliTermiche", "IDZona", zona.KeyId);
                DataStoreSopralluoghi.GetInstance.PurgeJoinDetail(IDParent, "ZoneCentraliElettriche", "IDZona", zona.KeyId);
            }
            // The unit's zones go last, keyed by the captured unit id.
            DataStoreSopralluoghi.GetInstance.PurgeJoinDetail(IDParent, "Zone", nameof(Zona.IDUnitaImmobiliare), idDel);
            PageParent.DeleteSelectedItem();
        }
    }
}
