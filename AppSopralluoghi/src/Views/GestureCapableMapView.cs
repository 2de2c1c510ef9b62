/*
 * Extends the Xamarin.Forms map with settable delegates; each public callback method turns raw
 * coordinates or a snapshot stream into the delegate's argument and forwards it, doing nothing
 * when that delegate is unset.
 */
using System.IO;

using Xamarin.Forms.Maps;

namespace AppSopralluoghi.Views
{
    public class GestureCapableMapView : Map
    {
        /// <summary>
        /// Only stored here; nothing in this class reads or writes it.
        /// </summary>
        public Position LastMark { get; set; }

        public PressLocation OnLongPressLocation { get; set; }

        public ImageStreamReturn OnMapSnapshot { get; set; }

        public void LongPressLocationCallback(double lat, double lon)
        {
            OnLongPressLocation?.Invoke(new Position(lat, lon));
        }

        public void MapSnapshotCallback(MemoryStream stream)
        {
            OnMapSnapshot?.Invoke(stream);
        }

        public PressLocation OnViewAddress { get; set; }

        public void ViewAddress(double lat, double lon)
        {
            OnViewAddress?.Invoke(new Position (lat, lon));
        }

    }
}
