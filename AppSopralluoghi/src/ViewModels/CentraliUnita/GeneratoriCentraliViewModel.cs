/*
 * Keeps a power plant's or heating plant's list of generators in step with the plant's one-line
 * summary (its Detail). Each view model loads the plant's generators from the shared data store by
 * the plant's KeyId. It then listens to its own Items collection, and when items are added,
 * removed or reset it rebuilds the summary text. It saves the plant again through a fresh plant
 * detail view model's AddOrUpdate. The electrical variant also drops a deleted generator from the
 * plant's in-memory GeneratoriElettrici list after the base delete.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Services;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
    public class GeneratoriCentraleElettricaViewModel : ItemsViewModel
    {
        /// <summary>
        /// The plant whose generators are listed; its Detail is rewritten whenever the item count
        /// changes.
        /// </summary>
        CentraleElettrica Centrale;
        public GeneratoriCentraleElettricaViewModel(CentraleElettrica centrale, bool canAddItems = false)
            : base(centrale.KeyId, canAddItems)
        {
            Centrale = centrale;
            // Subscribed after the base constructor, so changes made by later loads and deletes
            // reach the handler.
            Items.CollectionChanged += Items_CollectionChanged;
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Reset)
            {
                // Picks the singular label for exactly one item and the plural for any other
                // count, zero included.
                var strqta = Items.Count == 1 ? Localization.LabelShortGenerator : Localization.LabelShortGenerators;
                if (strqta != Centrale.Detail)
                {
                    // The plant is saved through its own detail view model, with no list attached,
                    // so that AddOrUpdate persists the changed Detail.
                    var viewModel = new CentraleElettricaViewModel(Centrale, false, null);
                    // For three items this gives "3 " followed by the plural label.
                    Centrale.Detail = Items.Count.ToString() + " " + strqta;
                    viewModel.AddOrUpdate();
                }
            }
        }

        protected override ObservableRangeCollection<Item> DoExecuteLoadItems()
        {
            var items = DataStoreSopralluoghi.GetInstance.GetAllGeneratoriOfCentraleElettrica(Centrale.KeyId);
            return new ObservableRangeCollection<Item>(items);
        }

        protected override void DoExecuteDeleteItem(Item item)
        {
            base.DoExecuteDeleteItem(item);
            // Runs after the base delete, and casts each item to GeneratoreElettrico, so every
            // item in this list must be of that type.
            Centrale.GeneratoriElettrici.Remove((GeneratoreElettrico)item);
        }
    }

    public class GeneratoriCentraleTermicaViewModel : ItemsViewModel
    {
        CentraleTermica Centrale;
        public GeneratoriCentraleTermicaViewModel(CentraleTermica centrale, bool canAddItems = false)
            : base(centrale.KeyId, canAddItems)
        {
            Centrale = centrale;
            Items.CollectionChanged += Items_CollectionChanged;
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!IsLoading && e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Reset)
            {
                var ssIt = "0 " + Localization.LabelShortAccumulators;
                // Detail is split on commas: the first part holds the generator count and the part
                // after the first comma is kept as it is.
                var ss = Centrale.Detail.Split(',');
                if (ss.Length > 1)
                {
                    // With Detail "2 <gens>,1 <accs>" the kept part is "1 <accs>", so four items
                    // then give "4 <gens>,1 <accs>".
                    ssIt = ss[1];
                }
                var strqta = Items.Count.ToString() + " ";
                strqta += Items.Count == 1 ? Localization.LabelShortGenerator : Localization.LabelShortGenerators;
                // An empty part, from a Detail such as "2 <gens>,", adds no comma suffix.
                if (ssIt != "")
                {
                    strqta += "," + ssIt;
                }
                if (strqta != Centrale.Detail)
                {
                    var viewModel = new CentraleTermicaViewModel(Centrale, false, null);
                    Centrale.Detail = strqta;
                    viewModel.AddOrUpdate();
                }
            }
        }

        protected override ObservableRangeCollection<Item> DoExecuteLoadItems()
        {
            var items = DataStoreSopralluoghi.GetInstance.GetAllGeneratoriOfCentraleTermica(Centrale.KeyId);
            return new ObservableRangeCollection<Item>(items);
        }
    }
}
