using System;
using SkiaSharp.Views.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// SKCanvasView che segnala i tocchi singoli: il renderer di piattaforma
    /// (SKCanvasViewTappableRenderer su Android) chiama OnTapped con le coordinate in pixel.
    /// </summary>
    public class SKCanvasTappableView : SKCanvasView
    {
        public event EventHandler<CanvasTappedEventArgs> Tapped;

        public void OnTapped(Xamarin.Forms.Point p)
        {
            Tapped?.Invoke(this, new CanvasTappedEventArgs(p));
        }
    }
}
