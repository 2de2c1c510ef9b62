/*
 * Detail view model for a structural element. When a new element is saved, the icon and the full
 * image are read from disk into the model's byte fields before the base class adds it to the store
 * and to the parent list.
 */
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Services;
using Plugin.DradeVo.FileHelper;
using SkiaSharp;
using System.Collections.Generic;
using Xamarin.Forms;

namespace AppSopralluoghi.ViewModels.Sopralluoghi
{
    public class ElementoStrutturaleViewModel : ItemDetailViewModel
    {
        ElementoStrutturale SpecificModel
        {
            get { return Item as ElementoStrutturale; }
        }
        double _widthReq;
        public double widthReq
        {
            get { return _widthReq; }
            set { SetProperty(ref _widthReq, value); }
        }
        double _heightReq;
        public double heightReq
        {
            get { return _heightReq; }
            set { SetProperty(ref _heightReq, value); }
        }
        public ElementoStrutturaleViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null) : base(item, isNew, listViewModel)
        {
            if (IsNew)
            {
                // New elements open with the vertex-drag panel shown.
                SpecificModel.ShowPanelDragVertex = true;
            }
        }
        /// <summary>
        /// override special per immagine
        /// </summary>
        /// <returns></returns>
        public override int AddOrUpdate()
        {
            //immagine originale
            if (IsNew)
            {
                //copia l'icona
                if (!string.IsNullOrEmpty(SpecificModel.IconRuntime))
                {
                    // The icon path is resolved through GetLocalImageFilePath, while the full
                    // image below is read from ImageRuntime as given.
                    Item.ItemImage = CrossFileHelper.Current.ReadByteFile(CrossFileHelper.Current.GetLocalImageFilePath(SpecificModel.IconRuntime));
                }
                SpecificModel.immagineConQuote = CrossFileHelper.Current.ReadByteFile(SpecificModel.ImageRuntime);
            }
            // The bytes are set before this call because base.AddOrUpdate writes the model to the
            // store.
            return base.AddOrUpdate();
        }

        protected override void AddModelToList(Item item)
        {
            // base.AddOrUpdate calls this before clearing IsNew, so the check passes for a new
            // item.
            if (IsNew)
            {
                ObservableRangeCollection<ElementoStrutturale> collection = new ObservableRangeCollection<ElementoStrutturale> { item as ElementoStrutturale };
                ListViewModel?.Items.AddRange(collection);
            }
        }
    }
}
