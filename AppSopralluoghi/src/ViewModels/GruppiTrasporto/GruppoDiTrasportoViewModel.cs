/*
 * Edits one transport group and gives it a plant collection at construction, loaded by KeyId for
 * an existing group or empty for a new one. A new group is saved with Detail "0 " plus the plants
 * label as its starting count. It is then appended to the owning list view model, if any.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;

namespace AppSopralluoghi.ViewModels.GruppiTrasporto
{
    public class GruppoDiTrasportoViewModel : ItemDetailViewModel
    {
        public GruppoDiTrasporto SpecificModel => Item as GruppoDiTrasporto;

        public GruppoDiTrasportoViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null)
            : base(item, isNew, listViewModel)
        {
            if (!isNew)
                SpecificModel.ImpiantiDiTrasporto = new ObservableRangeCollection<ImpiantoDiTrasporto>(DataStoreSopralluoghi.GetInstance.GetAllImpiantiOfGruppoTrasporto(Item.KeyId));
            else
                SpecificModel.ImpiantiDiTrasporto = new ObservableRangeCollection<ImpiantoDiTrasporto>();
        }
        protected override void AddModelToList(Item item)
        {
            if (IsNew)
            {
                var list2 = new ObservableRangeCollection<GruppoDiTrasporto>();
                list2.Add(item as GruppoDiTrasporto);
                ListViewModel?.Items.AddRange(list2, NotifyCollectionChangedAction.Add);
            }
        }

        public override int AddOrUpdate()
        {
            if (IsNew)
            {
                // Only new groups get this starting text. ImpiantiGruppoDiTrasportoViewModel saves
                // through this class with isNew false, so the count it computes is not reset here.
                Item.Detail = "0 " + Resx.Localization.LabelShortImpianti;               
            }
            return base.AddOrUpdate();
        }
        
    }
}
