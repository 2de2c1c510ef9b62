/*
 * Edits one electrical plant and gives it a generator collection at construction. The collection
 * is loaded from the store by KeyId for an existing plant, or left empty for a new one, so bound
 * views never see it unset. A new plant is appended to the owning list view model, if any, with an
 * Add notification.
 */
using System.Collections.Specialized;
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Pages;
using AppSopralluoghi.Pages.CentraliUnita;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
    public class CentraleElettricaViewModel : ItemDetailViewModel
	{
        public Pages.CentraliUnita.CentraliUnita PageParent { get; set; }
        /// <summary>
        /// This is a cast view of Item and is null when Item is some other type.
        /// </summary>
        public CentraleElettrica SpecificModel => Item as CentraleElettrica;

		public CentraleElettricaViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null)
			: base(item, isNew, listViewModel)
		{
			if(!isNew)
				SpecificModel.GeneratoriElettrici = new ObservableRangeCollection<GeneratoreElettrico>(Services.DataStoreSopralluoghi.GetInstance.GetAllGeneratoriOfCentraleElettrica(Item.KeyId));
			else SpecificModel.GeneratoriElettrici = new ObservableRangeCollection<GeneratoreElettrico>();
		}

		protected override void AddModelToList(Item item)
		{
			if(IsNew)
			{
				var list2 = new ObservableRangeCollection<CentraleElettrica>();
				list2.Add(item as CentraleElettrica);
				ListViewModel?.Items.AddRange(list2, NotifyCollectionChangedAction.Add);
			}
		}
	}
}
