/*
 * Detail view model for a GeneratoreElettrico item. It exposes three visibility flags for the
 * form, appends newly created items to the owning list, and sets the item's Detail label from its
 * generator type before saving through the base class.
 */
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.Sopralluoghi;
using System.Collections.Generic;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
    public class GeneratoreElettricoViewModel : ItemDetailViewModel
    {
        bool isEnergiaVisible;
        bool isMetodoVisible;
        bool isDataMetodoVisible;

        public bool IsEnergiaVisible
        {
            get => isEnergiaVisible;
            set => SetProperty(ref isEnergiaVisible, value);
        }

        public bool IsMetodoVisible
        {
            get => isMetodoVisible;
            set => SetProperty(ref isMetodoVisible, value);
        }
        public bool IsDataMetodoVisible
        {
            get => isDataMetodoVisible;
            set => SetProperty(ref isDataMetodoVisible, value);
        }

        public GeneratoreElettricoViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null) : base(item, isNew, listViewModel)
        {

        }

        protected override void AddModelToList(Item item)
        {
            // Existing items are already in the list, so only new ones are appended, wrapped in a
            // one-element collection so AddRange raises a single Add change; with no list view
            // model nothing happens.
            if (IsNew)
            {
                var newModels = new ObservableRangeCollection<GeneratoreElettrico>();

                newModels.Add(item as GeneratoreElettrico);

                ListViewModel?.Items.AddRange(newModels, System.Collections.Specialized.NotifyCollectionChangedAction.Add);
            }
        }

        public override int AddOrUpdate()
        {
            string detail = "";
            // When the key is missing, TryGetValue sets detail to null, so an unknown
            // TipoGeneratoreElettrico clears the label instead of keeping the old one.
            ConstsCentraleElettrica.TipoGeneratoreElettrico_IT.TryGetValue(((GeneratoreElettrico)Item).TipoGeneratoreElettrico, out detail);

            Item.Detail = detail;

            return base.AddOrUpdate();
        }
    }
}
