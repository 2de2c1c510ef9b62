/*
 * Edits one accumulator. IsZoneVisible is set once at construction from TipoZonaInstallazione, and
 * AddOrUpdate copies the chosen service-type name into Detail before the base save. GetZone loads
 * the zones of the currently selected survey that a picker can offer. New accumulators are
 * appended to the owning list view model, if one was given.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using static AppSopralluoghi.Statics.ConstsGeneratoreTermico;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
    public class AccumuloViewModel : ItemDetailViewModel
    {
        bool isZoneVisible;
        public bool IsZoneVisible
        {
            get { return isZoneVisible; }
            set { SetProperty(ref isZoneVisible, value); }
        }

        bool showAccumuloSolare;
        public bool ShowAccumuloSolare
        {
            get { return showAccumuloSolare; }
            set { SetProperty(ref showAccumuloSolare, value); }
        }

        public AccumuloViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null)
            : base(item, isNew, listViewModel)
        {
            // This flag is read only here, so later changes to TipoZonaInstallazione do not
            // refresh it.
            IsZoneVisible = (item as Accumulo).TipoZonaInstallazione >= 2;
        }


        protected override void AddModelToList(Item item)
        {

            // Only new records are appended, because an edited one is already in the list. A
            // one-element typed collection lets AddRange be called with an explicit Add
            // notification.
            if (IsNew)
            {

                var list2 = new ObservableRangeCollection<Accumulo>();
                list2.Add(item as Accumulo);
                ListViewModel?.Items.AddRange(list2, NotifyCollectionChangedAction.Add);


            }
        }

        public override int AddOrUpdate()
        {
            var accumulo = Item as Accumulo;
            // A value of -1 means no service type is chosen and leaves Detail untouched. Any other
            // value must be a valid index into ServiziGeneratoreTermicoAccumuli_IT.
            if (accumulo.TipoServizio > -1)
            {
                var tipo = ServiziGeneratoreTermicoAccumuli_IT[accumulo.TipoServizio];
                Item.Detail = tipo;
            }

            return base.AddOrUpdate();
        }

        


        public List<Item> GetZone()
        {
            Accumulo accumulo = Item as Accumulo;
            // Below 2 there is nothing to choose, so callers get null rather than an empty list.
            if (accumulo.TipoZonaInstallazione < 2) return null;
            List<Item> items;
            // A value of 2 loads Zona items and any higher value loads ZonaNonRiscaldata items.
            // Both are filtered by the globally selected survey id.
            if (accumulo.TipoZonaInstallazione == 2)
            {

                items = new List<Item>(Services.DataStoreSopralluoghi.GetInstance.GetAllItems<Zona>(Statics.StaticUtils.IDSopralluogoSelected));
            }
            else
            {
                items = new List<Item>(Services.DataStoreSopralluoghi.GetInstance.GetAllItems<ZonaNonRiscaldata>(Statics.StaticUtils.IDSopralluogoSelected));
            }
            return items;
        }


    }
}
