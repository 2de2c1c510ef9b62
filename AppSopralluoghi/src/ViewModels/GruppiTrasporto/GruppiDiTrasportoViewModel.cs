/*
 * Lists the transport groups under IDParent and attaches its transport plants to each loaded
 * group. Deleting a group also purges its plant rows from the store and then notifies the parent
 * page. For that reason the page passed to the constructor must be non-null.
 */
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Pages;
using AppSopralluoghi.Pages.GruppiTrasporto;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using Xamarin.Forms;

namespace AppSopralluoghi.ViewModels.GruppiTrasporto
{
    public class GruppiDiTrasportoViewModel : ItemsViewModel
    {
        public GruppiDiTrasporto PageParent { get; set; }

        public GruppiDiTrasportoViewModel(GruppiDiTrasporto ItemParent, int idParent, bool canAddItems = false) : base(idParent, canAddItems)
        {
            // Replaces the base delete command so that deletion runs through the override below.
            DeleteItemCommand = new Command<Item>((Item item) => { DoExecuteDeleteItem(item); });
            PageParent = ItemParent;
        }

        protected override ObservableRangeCollection<Item> DoExecuteLoadItems()
        {
            var list = new ObservableRangeCollection<Item>(DataStoreSopralluoghi.GetInstance.GetAllItems<GruppoDiTrasporto>(IDParent));
            RefreshImpianti(list);
            return list;
        }

        /// <summary>
        /// Refreshes the list it is given (the freshly loaded one during loading) or, without an
        /// argument, the current Items. Every element is cast to GruppoDiTrasporto, so any other
        /// Item type throws.
        /// </summary>
        private void RefreshImpianti(ObservableRangeCollection<Item> lista = null)
        {
            var list = Items;
            if (lista != null)
            {
                list = lista;
            }
            foreach (GruppoDiTrasporto item in list)
            {
                item.ImpiantiDiTrasporto = new ObservableRangeCollection<ImpiantoDiTrasporto>(DataStoreSopralluoghi.GetInstance.GetAllImpiantiOfGruppoTrasporto(item.KeyId));
            }
        }

        protected override void DoExecuteDeleteItem(Item item)
        {
            // The group's key is read first. After the base deletion it selects the rows of the
            // "ImpiantiTrasporto" detail whose IDGruppo equals it, within IDParent, for purging.
            var id = item.KeyId;
            base.DoExecuteDeleteItem(item);
            DataStoreSopralluoghi.GetInstance.PurgeJoinDetail(IDParent, "ImpiantiTrasporto", nameof(ImpiantoDiTrasporto.IDGruppo), id);
            PageParent.DeleteSelectedItem();
        }


    }
}
