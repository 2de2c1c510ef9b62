using System;
using SkiaSharp.Views.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// SKCanvasView that reports single taps: the platform renderer
    /// (SKCanvasViewTappableRenderer on Android) calls OnTapped with the coordinates in pixels.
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
