using System;
using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Point tapped on an SKCanvasTappableView, in canvas pixels (the same space as SKImageInfo).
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
