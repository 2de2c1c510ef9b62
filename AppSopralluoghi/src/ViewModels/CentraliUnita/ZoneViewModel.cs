/*
 * Lists the zones of one building unit and removes their thermal- and electrical-unit links when a
 * zone is deleted.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Services;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
    public class ZoneViewModel : ItemsViewModel
    {
        private UnitaImmobiliare Unita;

        public ZoneViewModel(UnitaImmobiliare unita, bool canAddItems = false) : base(unita.KeyId, canAddItems)
        {
            Unita = unita;
        }

        protected override ObservableRangeCollection<Item> DoExecuteLoadItems()
        {
            return new ObservableRangeCollection<Item>(DataStoreSopralluoghi.GetInstance.GetAllZoneOfUnitaImmobiliare (Unita.KeyId));
        }

        /// <summary>
        /// The key is read before base deletion runs; link rows in both join tables are then purged
        /// by IDZona within the unit's survey.
        /// </summary>
        protected override void DoExecuteDeleteItem(Item item)
        {
            int deletedKey = item.KeyId;
            base.DoExecuteDeleteItem(item);

            // Purge any join detail
            DataStoreSopralluoghi.GetInstance.PurgeJoinDetail(Unita.IDSopralluogo, "ZoneCentraliTermiche", "IDZona", deletedKey);
            DataStoreSopralluoghi.GetInstance.PurgeJoinDetail(Unita.IDSopralluogo, "ZoneCentraliElettriche", "IDZona", deletedKey);
        }
    }
}
