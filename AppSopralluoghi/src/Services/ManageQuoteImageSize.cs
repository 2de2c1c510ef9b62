using Xamarin.Forms;

namespace AppSopralluoghi.Services
{
    /// <summary>
    /// Data la dimensione effettiva in mm2 della foto e dei sotto-area dovrebbe suggerire il rapporto di compressione
    /// del bitmap per ottimizzare le risorse disponibili
    /// </summary>
    public class ManageQuoteImageSize
    {
        /// <summary>
        /// Only returns 600x600 when both sides are at least 600; 800x500 gives 300x300 because one
        /// side falls short.
        /// </summary>
        public Point SuggestImageSize(double w, double h)
        {
            Point sizesug;
            if (w >= 600 && h >= 600)
            {
                //in mm
                sizesug = new Point(600, 600);
            }
            else
            {
                sizesug = new Point(300, 300);
            }

            return sizesug;
        }
    }
}
