/*
 * Lists the electric plants stored under a parent id and deletes them together with their
 * dependent rows. Loading attaches each plant's electric generators from the store. Deletion runs
 * the base delete, purges the zone links and generators that refer to the plant, then asks the
 * parent page to drop its selected entry.
 */
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using AppSopralluoghi.Pages.CentraliUnita;
using Xamarin.Forms;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
	public class CentraliElettricheViewModel : ItemsViewModel
	{
        public AppSopralluoghi.Pages.CentraliUnita.CentraliUnita PageParent { get; set; }
        public CentraliElettricheViewModel(AppSopralluoghi.Pages.CentraliUnita.CentraliUnita ItemParent, int idParent, bool canAddItems = false) : base(idParent, canAddItems)
        {
            // Routes the command to this class's override so that the purges run.
            DeleteItemCommand = new Command<Item>((item) => DoExecuteDeleteItem(item));
            PageParent = ItemParent;
        }

        protected override ObservableRangeCollection<Item> DoExecuteLoadItems()
        {
            ObservableRangeCollection<Item> items = new ObservableRangeCollection<Item>(DataStoreSopralluoghi.GetInstance.GetAllItems<CentraleElettrica>(IDParent));
            RefreshGeneratori(items);
            return items;
        }

        public void RefreshGeneratori(ObservableRangeCollection<Item> lista = null)
        {
            // Without an argument, the current Items are refreshed; each element is cast to
            // CentraleElettrica, so any other Item type throws InvalidCastException.
            ObservableRangeCollection<Item> il = (lista == null)?Items:lista;
            foreach (CentraleElettrica item in il)
            {
                item.GeneratoriElettrici = new ObservableRangeCollection<GeneratoreElettrico>(DataStoreSopralluoghi.GetInstance.GetAllGeneratoriOfCentraleElettrica(item.KeyId));
            }
        }

        protected override void DoExecuteDeleteItem(Item item)
        {
            // The key is read before the base delete so that both purges can match it against
            // IDCentrale.
            int keyId = item.KeyId;
            base.DoExecuteDeleteItem(item);

            DataStoreSopralluoghi.GetInstance.PurgeJoinDetail(IDParent, "ZoneCentraliElettriche", "IDCentrale", keyId);
            DataStoreSopralluoghi.GetInstance.PurgeJoinDetail(IDParent, "GeneratoriElettrici", "IDCentrale", keyId);

            //Aggiorno la lista delle centrali elettriche nella pagina
            PageParent.DeleteSelectedItem();
        }
    }
}
