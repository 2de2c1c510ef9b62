// Stand-in of the maps side of Android: Google Play services maps (Android.Gms.Maps, .Model), Android.Locations,
// and the Android part of Xamarin.Forms.Maps (MapRenderer, Xamarin.FormsMaps.Init with its geocoder). The device
// raises long presses and location fixes on the map; it draws no map, so a snapshot is a plain picture of the map's
// size. The geocoder answers from the device's table of places (Tablet.GeocoderPlaces), nearest first.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.OS;
using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Platform.Android;

namespace Android.Locations
{
    public class Location
    {
        public Location(string provider) { Provider = provider; }
        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng
    {
        public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; }
        public double Longitude { get; }
    }

    public class MarkerOptions
    {
        public MarkerOptions SetPosition(LatLng position) => this;
    }

    public class Marker
    {
    }

    public class CameraPosition
    {
        public static Builder InvokeBuilder() => new Builder();

        public class Builder
        {
            public Builder Target(LatLng target) => this;
            public Builder Zoom(float zoom) => this;
            public CameraPosition Build() => new CameraPosition();
        }
    }
}

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public class CameraUpdate
    {
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewCameraPosition(CameraPosition position) => new CameraUpdate();
    }

    public class UiSettings
    {
        public bool ZoomControlsEnabled { get; set; }
        public bool CompassEnabled { get; set; }
    }

    /// <summary>The map view; its size in pixels is that of the Forms map it shows.</summary>
    public class MapView : Android.Views.View
    {
        public MapView(Context context) : base(context) { Map = new GoogleMap(this); }

        public int Width { get; internal set; }
        public int Height { get; internal set; }

        /// <summary>The map itself, for the device to press on.</summary>
        public GoogleMap Map { get; }

        /// <summary>As on Android, the map is handed over later, on the main thread.</summary>
        public void GetMapAsync(IOnMapReadyCallback callback) => Tablet.UiThread.Post(() => callback.OnMapReady(Map));
    }

    public class GoogleMap
    {
        public const int MapTypeHybrid = 4;

        readonly MapView _view;

        internal GoogleMap(MapView view) { _view = view; }

        public interface ISnapshotReadyCallback
        {
            void OnSnapshotReady(Bitmap snapshot);
        }

        public class MapLongClickEventArgs : EventArgs
        {
            public MapLongClickEventArgs(LatLng point) { Point = point; }
            public LatLng Point { get; }
        }

        public class MyLocationChangeEventArgs : EventArgs
        {
            public MyLocationChangeEventArgs(Android.Locations.Location location) { Location = location; }
            public Android.Locations.Location Location { get; }
        }

        public event EventHandler<MapLongClickEventArgs> MapLongClick;
        public event EventHandler<MyLocationChangeEventArgs> MyLocationChange;

        public int MapType { get; set; } = 1;
        public bool MyLocationEnabled { get; set; }
        public UiSettings UiSettings { get; } = new UiSettings();

        public void MoveCamera(CameraUpdate update) { }

        public void Clear() { }

        public Marker AddMarker(MarkerOptions options) => new Marker();

        // What the user and the location service do to the map; the device calls these.
        public void PerformLongClick(double latitude, double longitude) =>
            MapLongClick?.Invoke(this, new MapLongClickEventArgs(new LatLng(latitude, longitude)));

        /// <summary>A location fix reaches the map only while its my-location layer is on.</summary>
        public void ReportLocation(double latitude, double longitude)
        {
            if (MyLocationEnabled)
                MyLocationChange?.Invoke(this, new MyLocationChangeEventArgs(new Android.Locations.Location("gps") { Latitude = latitude, Longitude = longitude }));
        }

        /// <summary>A plain picture of the map's size (no tiles here), handed over later, on the main thread.</summary>
        public void Snapshot(ISnapshotReadyCallback callback)
        {
            var pixels = new SKBitmap(Math.Max(1, _view.Width), Math.Max(1, _view.Height));
            pixels.Erase(new SKColor(0xF2, 0xEF, 0xE9));
            var snapshot = new Bitmap(pixels);
            Tablet.UiThread.Post(() => callback.OnSnapshotReady(snapshot));
        }
    }
}

namespace Xamarin.Forms.Maps.Android
{
    public class MapRenderer : ViewRenderer<Map, MapView>
    {
        public MapRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<Map> e)
        {
            if (e.OldElement != null)
                e.OldElement.SizeChanged -= OnSizeChanged;
            if (Control == null)
                SetNativeControl(new MapView(Context));
            if (e.NewElement != null)
            {
                e.NewElement.SizeChanged += OnSizeChanged;
                OnSizeChanged(e.NewElement, EventArgs.Empty);
            }
            base.OnElementChanged(e);
        }

        void OnSizeChanged(object sender, EventArgs e)
        {
            var map = (Map)sender;
            Control.Width = (int)Math.Round(Math.Max(0, map.Width) * Tablet.Density);
            Control.Height = (int)Math.Round(Math.Max(0, map.Height) * Tablet.Density);
        }
    }
}

namespace Xamarin
{
    public static class FormsMaps
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>Registers the geocoder: up to five places of the device's table, nearest first.</summary>
        public static void Init(Activity activity, Bundle bundle)
        {
            Geocoder.GetAddressesForPositionFuncAsync = position => Task.Run(() => (IEnumerable<string>)NearestPlaces(position, 5));
            IsInitialized = true;
        }

        /// <summary>
        /// The table is a text file, one place a line: latitude;longitude;address (dot decimals). Blank lines and
        /// lines starting with # are skipped. With no table the geocoder knows no address.
        /// </summary>
        static List<string> NearestPlaces(Position position, int count)
        {
            var file = Tablet.GeocoderPlaces;
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return new List<string>();
            var places = new List<KeyValuePair<double, string>>();
            var number = 0;
            foreach (var line in File.ReadAllLines(file))
            {
                number++;
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
                    continue;
                var parts = line.Split(new[] { ';' }, 3);
                if (parts.Length < 3
                    || !double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)
                    || !double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude))
                    throw new FormatException($"{file}, line {number}: expected latitude;longitude;address");
                places.Add(new KeyValuePair<double, string>(Distance(position, latitude, longitude), parts[2].Trim()));
            }
            return places.OrderBy(p => p.Key).Take(count).Select(p => p.Value).ToList();
        }

        /// <summary>Great-circle distance in kilometres.</summary>
        static double Distance(Position from, double latitude, double longitude)
        {
            double Radians(double degrees) => degrees * Math.PI / 180;
            var dLat = Radians(latitude - from.Latitude);
            var dLon = Radians(longitude - from.Longitude);
            var a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(Radians(from.Latitude)) * Math.Cos(Radians(latitude)) * Math.Pow(Math.Sin(dLon / 2), 2);
            return 6371 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }
    }
}
