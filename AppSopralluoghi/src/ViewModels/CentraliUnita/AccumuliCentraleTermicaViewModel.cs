/*
 * Shows the accumulators of one thermal plant and keeps that plant's Detail summary in step with
 * how many there are. On each qualifying list change, the handler keeps the text before the first
 * comma of the current Detail and appends the new accumulator count. It saves the plant through a
 * CentraleTermicaViewModel only when the text changed.
 */
using System;
using System.Collections.Specialized;
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Pages;
using AppSopralluoghi.Pages.CentraliUnita;
using AppSopralluoghi.Pages.GruppiTrasporto;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
    public class AccumuliCentraleTermicaViewModel : ItemsViewModel
    {
        CentraleTermica _centrale;

        public AccumuliCentraleTermicaViewModel(CentraleTermica centrale, bool canAddItems = false) : base(centrale.KeyId, canAddItems)
        {
            _centrale = centrale;
            Items.CollectionChanged += Items_CollectionChanged;
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Because && binds before ||, Add is ignored while IsLoading, but Remove and Reset
            // rebuild the summary even during loading.
            if (!IsLoading && e.Action == NotifyCollectionChangedAction.Add
                || e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Reset)
            {              

                string caldaie = "0 " + Resx.Localization.LabelShortGenerators;

                // Detail must be non-null here. For example, "2 gen,3 acc" splits into two parts
                // and keeps "2 gen". Text with no comma gives one part, so the default "0 " plus
                // the generators label is kept.
                string[] parts = _centrale.Detail.Split(',');

                // check whether splitting resulted in enough pieces.
                if (parts.Length > 1)
                {
                    caldaie = parts[0];
                }

                string description = "";
                if (caldaie!="")
                {
                    description = caldaie + ",";
                }
                // Kept text "2 gen" with 4 items gives "2 gen,4 " followed by the plural
                // accumulator label. Exactly 1 item uses the singular label.
                description = description + Items.Count.ToString() + " ";
                description += Items.Count == 1 ? Resx.Localization.LabelShortAccumulator : Resx.Localization.LabelShortAccumulators;

                // Skipping unchanged text avoids a store write on every change. The wrapper is
                // built with isNew false, since the plant already exists.
                if (description != _centrale.Detail)
                {
                    CentraleTermicaViewModel viewOfModel = new CentraleTermicaViewModel(_centrale, false);
                    _centrale.Detail = description;
                    viewOfModel.AddOrUpdate();
                }
                
            }


        }

        protected override ObservableRangeCollection<Item> DoExecuteLoadItems()
        {
            var items = new ObservableRangeCollection<Item>(Services.DataStoreSopralluoghi.GetInstance.GetAllAccumuliOfCentraleTermica(_centrale.KeyId));
           
            return items;
        }
    }
}
