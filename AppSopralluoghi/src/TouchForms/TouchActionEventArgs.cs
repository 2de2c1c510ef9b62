using System;
using Xamarin.Forms;

namespace AppSopralluoghi.TouchForms
{
    /// <summary>
    /// One touch phase: Id tells the fingers apart, Location is in the element's coordinates.
    /// </summary>
    public class TouchActionEventArgs : EventArgs
    {
        public TouchActionEventArgs(long id, TouchActionType type, Point location)
        {
            Id = id;
            Type = type;
            Location = location;
        }

        public long Id { private set; get; }

        public TouchActionType Type { private set; get; }

        public Point Location { private set; get; }
    }
}
