using System;
using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Punto toccato su un SKCanvasTappableView, in pixel del canvas (lo stesso spazio di SKImageInfo).
    /// </summary>
    public class CanvasTappedEventArgs : EventArgs
    {
        public CanvasTappedEventArgs(Point point)
        {
            Point = point;
        }

        public Point Point { get; }
    }
}
