// Stand-in of SkiaSharp.Views.Forms (not served by NuGet here): SKCanvasView raises PaintSurface on a real
// SkiaSharp surface of the view's size in pixels whenever it is invalidated or laid out at a new size, and the
// colour conversion from Forms to SkiaSharp.
using System;
using SkiaSharp;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info) { Surface = surface; Info = info; }
        public SKSurface Surface { get; }
        public SKImageInfo Info { get; }
    }

    public class SKCanvasView : View
    {
        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        /// <summary>What the last paint drew, for whoever shows the screen.</summary>
        public SKImage LastImage { get; private set; }

        public void InvalidateSurface()
        {
            var scale = Device.Info?.ScalingFactor ?? 1;
            var info = new SKImageInfo((int)Math.Round(Width * scale), (int)Math.Round(Height * scale));
            if (info.Width <= 0 || info.Height <= 0)
                return;
            using (var surface = SKSurface.Create(info))
            {
                OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
                LastImage?.Dispose();
                LastImage = surface.Snapshot();
            }
        }

        protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e) => PaintSurface?.Invoke(this, e);

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            InvalidateSurface();
        }
    }

    public static class Extensions
    {
        public static SKColor ToSKColor(this Color color) =>
            new SKColor((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255), (byte)(color.A * 255));
    }
}
