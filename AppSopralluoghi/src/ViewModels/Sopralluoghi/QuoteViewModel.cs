/*
 * List view model for the dimension lines (quote) of one structural element, keyed by the
 * element's KeyId. One DrawQuotesLayer overload rebuilds an AbsoluteLayout with one arrow view per
 * stored quota. The other draws every quota onto the element's image and stores the JPEG bytes in
 * immagineConQuote. Both read quote fresh from the store rather than from Items.
 */
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using AppSopralluoghi.Views.PagesPanels;
using Plugin.DradeVo.FileHelper;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace AppSopralluoghi.ViewModels.Sopralluoghi
{
    /// <summary>
    /// view models per la lista delle quote posizionate sulla vista di un elemento strutturale 
    /// </summary>
    public class QuoteViewModel : ItemsViewModel
    {
        /// <summary>
        /// è il parent dal quale dipendono queste quote (elemento strutturale)
        /// </summary>
        public ElementoStrutturale ParentObject { get; private set; }

        public int IDElementoStrutturale { get { return ParentObject.KeyId; } }
        public QuoteViewModel(ElementoStrutturale elementoStrutturale, bool canAddItems = false) : base(elementoStrutturale.KeyId, canAddItems)
        {
            ParentObject = elementoStrutturale;
        }

        protected override ObservableRangeCollection<Item> DoExecuteLoadItems()
        {
            return new ObservableRangeCollection<Item>(DataStoreSopralluoghi.GetInstance.GetAllQuoteOfElementoStrutturale(IDElementoStrutturale));
        }
        /// <summary>
        /// funzione che ridisegna gli items nel layer visibile
        /// </summary>
        /// <param name="layout"></param>
        public void DrawQuotesLayer(AbsoluteLayout layout,int? ExceptQuoteOfID=null)
        {
            // The layer is rebuilt from scratch, so views for deleted quote disappear.
            layout.Children.Clear();
            foreach (Item item in DoExecuteLoadItems())
            {
                // Skips the quota whose KeyId equals ExceptQuoteOfID; null skips none.
                if (ExceptQuoteOfID != null)
                {
                    if (item.KeyId == ExceptQuoteOfID)
                        continue;
                }
                Quota quota = item as Quota;
                // Points are used as stored, without the scaling the bitmap overload applies.
                Point p1 = new Point(quota.StartPointX, quota.StartPointY);
                Point p2 = new Point(quota.EndPointX, quota.EndPointY);
                layout.Children.Add(QuoteWithArrows.CreateNew(p1, p2, quota.Colore, quota.valoreQuota));
            }
        }
        /// <summary>
        /// funzione che ridisegna l'immagine associata
        /// </summary>
        public void DrawQuotesLayer()
        {
            // Without an image path there is nothing to draw on, and immagineConQuote keeps its
            // previous value.
            if (string.IsNullOrEmpty(ParentObject.ImageRuntime))
                return;
            SKBitmap b = SKBitmap.Decode(CrossFileHelper.Current.ReadByteFile(ParentObject.ImageRuntime));
            SKCanvas Canvas = new SKCanvas(b);
            foreach (Item item in DoExecuteLoadItems())
            {
                Quota quota = item as Quota;
                // Coordinates were recorded against an image of WidthImmagineRiferimento by
                // HeightImmagineRiferimento. Example: a 2000-pixel-wide bitmap with a 500-wide
                // reference gives factorX 4, so StartPointX 30 is drawn at x 120.
                double factorX = (double)b.Width / quota.WidthImmagineRiferimento;
                double factorY = (double)b.Height / quota.HeightImmagineRiferimento;
                Point p1 = new Point((factorX * quota.StartPointX), (factorY * quota.StartPointY));
                Point p2 = new Point((factorX * quota.EndPointX), (factorY * quota.EndPointY));
                QuoteWithArrows.DrawOnBitmapCanvas(Canvas,b.Width,b.Height,p1, 
                    p2, quota.Colore,
                    quota.valoreQuota);
            }
            // Re-encoded at JPEG quality 100; only the model's byte field is set, and the file at
            // ImageRuntime is not rewritten here.
            ParentObject.immagineConQuote = SKImage.FromBitmap(b).Encode(SKEncodedImageFormat.Jpeg, 100).ToArray();
        }
    }
}
