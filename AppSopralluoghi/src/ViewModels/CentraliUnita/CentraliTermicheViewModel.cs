/*
 * Lists the thermal plants stored under a parent id. Deleting one runs the base delete, purges its
 * zone links, thermal generators and storages by IDCentrale, then asks the parent page to drop its
 * selected entry.
 */
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using AppSopralluoghi.Pages.CentraliUnita;
using Xamarin.Forms;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
	public class CentraliTermicheViewModel : ItemsViewModel
	{
        public AppSopralluoghi.Pages.CentraliUnita.CentraliUnita PageParent { get; set; }
        public CentraliTermicheViewModel(AppSopralluoghi.Pages.CentraliUnita.CentraliUnita ItemParent, int idParent, bool canAddItems = false) : base(idParent, canAddItems)
        {
            // Bound to the override below so that the purges run on delete.
            DeleteItemCommand = new Command<Item>((item) => DoExecuteDeleteItem(item));
            PageParent = ItemParent;
        }

        protected override ObservableRangeCollection<Item> DoExecuteLoadItems()
        {
            return new ObservableRangeCollection<Item>(DataStoreSopralluoghi.GetInstance.GetAllItems<CentraleTermica>(IDParent));
        }

        protected override void DoExecuteDeleteItem(Item item)
        {
            // The key is captured before the base delete; all three purges match it against
            // IDCentrale.
            int keyId = item.KeyId;
            base.DoExecuteDeleteItem(item);


            DataStoreSopralluoghi.GetInstance.PurgeJoinDetail(IDParent, "ZoneCentraliTermiche", "IDCentrale", keyId);
            DataStoreSopralluoghi.GetInstance.PurgeJoinDetail(IDParent, "GeneratoriTermici", "IDCentrale", keyId);
            DataStoreSopralluoghi.GetInstance.PurgeJoinDetail(IDParent, "Accumuli", "IDCentrale", keyId);

            //Aggiorno la lista delle centrali termiche nella pagina
            PageParent.DeleteSelectedItem();
        }
	}
}
