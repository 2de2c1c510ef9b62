/*
 * Detail view model for one dimension line (Quota) drawn on a structural element's image. The two
 * endpoints are edited in Punto1Start/Punto2Start and copied to the model only on save. AddAndNew
 * saves and then starts a fresh Quota on the same element. ShowPanelDragVertex is kept in the
 * parent ElementoStrutturale, reached through the list view model, which must be a QuoteViewModel.
 */
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Statics;
using AppSopralluoghi.Views.PagesPanels;
using System.Collections.Generic;
using Xamarin.Forms;

namespace AppSopralluoghi.ViewModels.Sopralluoghi
{
    public class QuotaViewModel:ItemDetailViewModel
    {
        Quota SpecificModel
        {
            get { return Item as Quota; }
        }
        bool _ShowPanelDragVertex;
        public bool ShowPanelDragVertex
        {
            get {
                //sincronize in the shared ElementoStrutturaleViewModel
                _ShowPanelDragVertex = (ListViewModel as QuoteViewModel).ParentObject.ShowPanelDragVertex;
                return _ShowPanelDragVertex;
                }
            set {
                //sincronize in the shared ElementoStrutturaleViewModel
                (ListViewModel as QuoteViewModel).ParentObject.ShowPanelDragVertex = value;
                SetProperty(ref _ShowPanelDragVertex, value); }
        }
        bool _ShowPanelRotate;
        public bool ShowPanelRotate
        {
            get { return _ShowPanelRotate; }
            set { SetProperty(ref _ShowPanelRotate, value); }
        }
        /// <summary>
        /// Default endpoints are (30,30) and (30,100), the same X and 70 apart in Y.
        /// </summary>
        private const float defaultp1X = 30;
        private const float defaultp1Y = 30;
        private const float defaultp2X = 30;
        private const float defaultp2Y = 100;
        public float Punto1StartX { get; set; } = defaultp1X;
        public float Punto2StartX { get; set; } = defaultp2X;
        public float Punto1StartY { get; set; } = defaultp1Y;
        public float Punto2StartY { get; set; } = defaultp2Y;

        public QuotaViewModel(Item item, bool isNew, string immagineConQuote,ItemsViewModel listViewModel = null) : base(item, isNew,listViewModel) {
            (Item as Quota).ParentImageRuntime = immagineConQuote;
        }

        protected override void AddModelToList(Item item)
        {
            if (IsNew)
            { 
                ObservableRangeCollection<Quota> collection = new ObservableRangeCollection<Quota> {item as Quota };
                ListViewModel?.Items.AddRange(collection);
            }
        }
        public override int AddOrUpdate()
        {
            // When all four endpoints still equal the defaults, nothing is saved and 0 is returned
            // instead of an id.
            if (Punto1StartX == defaultp1X && Punto1StartY == defaultp1Y && Punto2StartX==defaultp2X && Punto2StartY == defaultp2Y) { return 0; }
            SpecificModel.StartPointX = Punto1StartX;
            SpecificModel.StartPointY = Punto1StartY;
            SpecificModel.EndPointX = Punto2StartX;
            SpecificModel.EndPointY = Punto2StartY;
            return base.AddOrUpdate();
        }

        public void AddAndNew()
        {
            // The element id is read before Item is replaced, so the new Quota stays on the same
            // structural element.
            int IDElementoStrutturale = (Item as Quota).IDElementoStrutturale;
            // With endpoints still at their defaults this saves nothing, and the current Quota is
            // replaced anyway.
            AddOrUpdate();
            Punto1StartX = defaultp1X;
            Punto2StartX = defaultp2X;
            Punto1StartY = defaultp1Y;
            Punto2StartY = defaultp2Y;
            Item= new Quota(IDElementoStrutturale, StaticUtils.IDSopralluogoSelected);
            // Set so the next AddOrUpdate inserts the new Quota instead of updating.
            IsNew = true;
        }

    }
}
