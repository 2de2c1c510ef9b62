/*
 * Manages which electric plants are linked to one zone (IDParent). Items holds the plants already
 * linked, and ItemsCentrali holds the plants the store reports as still selectable, wrapped as
 * unchecked popup entries. SaveSelected writes one link row per checked entry in a single
 * transaction. Deleting an item removes only its link row and list entry, not the plant.
 */
using System;
using System.Collections.Generic;

using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
	public class CentraliElettricheZonaViewModel : ItemsViewModel
	{
        public ObservableRangeCollection<CentralePopup> ItemsCentrali { get; set; }
        public CentraliElettricheZonaViewModel(int idParent, bool canAddItems = false) : base(idParent, canAddItems)
        {
            ItemsCentrali = new ObservableRangeCollection<CentralePopup>();
            RefreshCentraliSelectable();
        }

        protected override ObservableRangeCollection<Item> DoExecuteLoadItems()
        {
            return new ObservableRangeCollection<Item>(DataStoreSopralluoghi.GetInstance.GetAllCentraliElettricheOfZona(IDParent));
        }

        public void RefreshCentraliSelectable()
        {
            // Cleared first so that repeated calls rebuild the list instead of appending
            // duplicates; every entry starts unchecked.
            ItemsCentrali.Clear();
            foreach (CentraleElettrica item in DataStoreSopralluoghi.GetInstance.GetAllCentraliElettricheOfZonaSelectable(IDParent))
            {
                ItemsCentrali.Add(new CentralePopup() { KeyId = item.KeyId, Nome = item.Nome, IsSelected = false });
            }
        }

        public void SaveSelected()
        {
            // All inserts commit together; an exception from any AddModel rolls back the whole
            // batch and is not rethrown. With nothing checked, the transaction commits with no
            // rows.
            DataStoreSopralluoghi.GetInstance.BeginTrans();
            try
            {
                foreach (CentralePopup centrale in ItemsCentrali)
                {
                    if (centrale.IsSelected)
                    {
                        // Each link carries the selected survey id, which DoExecuteDeleteItem uses
                        // to find it again.
                        DataStoreSopralluoghi.GetInstance.AddModel(new ZonaCentraleElettrica(IDParent, centrale.KeyId) { IDSopralluogo = Statics.StaticUtils.IDSopralluogoSelected });
                    }
                }
                DataStoreSopralluoghi.GetInstance.EndTransCommit();
            }
            catch (Exception ex)
            {
                DataStoreSopralluoghi.GetInstance.EndTransRollback();
            }
        }

        protected override void DoExecuteDeleteItem(Item item)
        {
            // The link is looked up among all zone-plant links of the selected survey by both
            // plant id and zone id, so the plant's links to other zones stay in place.
            List<ZonaCentraleElettrica> list = new List<ZonaCentraleElettrica>(DataStoreSopralluoghi.GetInstance.GetAllItems<ZonaCentraleElettrica>(Statics.StaticUtils.IDSopralluogoSelected));
            ZonaCentraleElettrica zonaCentrale = list.Find(zc => zc.IDCentrale == item.KeyId && zc.IDZona == IDParent);
            DataStoreSopralluoghi.GetInstance.DeleteModel(zonaCentrale);
            Items.Remove(item);
        }
	}
}
