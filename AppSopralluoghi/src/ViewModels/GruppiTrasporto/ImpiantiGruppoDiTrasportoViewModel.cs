/*
 * Lists the transport plants of one group and rewrites the group's Detail as a count of them
 * whenever the list changes. The text is saved by wrapping the group in a
 * GruppoDiTrasportoViewModel with isNew false, which keeps the written count. Unlike the
 * accumulator list, it saves on every qualifying change without comparing against the old text.
 */
using System;
using System.Collections.Specialized;
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Pages;
using AppSopralluoghi.Pages.GruppiTrasporto;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using Xamarin.Forms;

namespace AppSopralluoghi.ViewModels.GruppiTrasporto
{
    public class ImpiantiGruppoDiTrasportoViewModel : ItemsViewModel
    {
        GruppoDiTrasporto Gruppo;

        public ImpiantiGruppoDiTrasportoViewModel(GruppoDiTrasporto gruppo, bool canAddItems = false) : base(gruppo.KeyId, canAddItems)
        {
            this.Gruppo = gruppo;
            Items.CollectionChanged += Items_CollectionChanged;
        }


        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add is ignored while loading, but Remove and Reset always trigger the rewrite,
            // because && binds before ||.
            if (!IsLoading && e.Action == NotifyCollectionChangedAction.Add
                || e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Reset)
            {
                // For example, 1 plant gives "1 " plus the singular label, while 0 or 3 plants
                // give "0 " or "3 " plus the plural label.
                string gruppoDescription = Items.Count.ToString() + " ";
                gruppoDescription += Items.Count == 1 ? Resx.Localization.LabelShortImpiantoTrasporto : Resx.Localization.LabelShortImpianti;

                GruppoDiTrasportoViewModel viewOfModel = new GruppoDiTrasportoViewModel(Gruppo, false);
                Gruppo.Detail = gruppoDescription;
                viewOfModel.AddOrUpdate();
            }
        }

        protected override ObservableRangeCollection<Item> DoExecuteLoadItems()
        {
            ObservableRangeCollection<Item> list = new ObservableRangeCollection<Item>(DataStoreSopralluoghi.GetInstance.GetAllImpiantiOfGruppoTrasporto(Gruppo.KeyId));
            return list;
        }
    }
}
