/*
 * Shows a hybrid Google Map for a GestureCapableMapView and keeps a single marker on it. Once the
 * map arrives asynchronously in OnMapReady, the renderer enables the location layer and wires the
 * long-press handler. The first location fix centres the camera, either on the view's saved mark
 * or on the device. A long press moves the marker, reports the coordinates to the view and
 * requests a snapshot. The snapshot comes back through OnSnapshotReady and is handed to the view
 * as a small JPEG stream.
 */
using System;
using System.IO;
using Android.Content;
using Android.Graphics;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using AppSopralluoghi.Droid.Renderers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using AppSopralluoghi.Views;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Maps.Android;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(GestureCapableMapView), typeof(GestureCapableMapRenderer))]
namespace AppSopralluoghi.Droid.Renderers
{
    class GestureCapableMapRenderer : MapRenderer, IOnMapReadyCallback, GoogleMap.ISnapshotReadyCallback
    {
        GoogleMap _googleMap;
        GestureCapableMapView GCMapView;
        /// <summary>
        /// Set on the first location fix, so only that fix positions the camera and later fixes are
        /// ignored.
        /// </summary>
        bool Initiated = false;

        public GestureCapableMapRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Map> e)
        {
            base.OnElementChanged(e);
            var mapView = Control as MapView;

            if (mapView == null)
                return;

            if (e.OldElement != null)
            {
                // The long-press handler exists only once the map has been delivered, so there is
                // nothing to detach before that.
                if (_googleMap != null)
                {
                    _googleMap.MapLongClick -= OnMapLongClick;
                }
            }

            if (e.NewElement != null)
            {
                // The map arrives later in OnMapReady, and until then _googleMap is null.
                mapView.GetMapAsync(this);

                GCMapView = e.NewElement as GestureCapableMapView;
                GCMapView.OnViewAddress += ViewAddress;
            }
        }

        void _googleMap_MyLocationChange(object sender, GoogleMap.MyLocationChangeEventArgs e)
        {
            if (!Initiated)
            {
                Initiated = true;
                LatLng position;

                if (GCMapView != null)
                {
                    // The saved mark wins only when both coordinates are non-zero. For example,
                    // LastMark (45.1, 0) counts as unset, so the device fix is used.
                    if (GCMapView.LastMark.Longitude != 0 && GCMapView.LastMark.Latitude != 0)
                        position = new LatLng(GCMapView.LastMark.Latitude, GCMapView.LastMark.Longitude);
                    else
                        position = new LatLng(e.Location.Latitude, e.Location.Longitude);
                }
                else
                    position = new LatLng(e.Location.Latitude, e.Location.Longitude);

                MoveOver(position);
            }
        }

        void MoveOver(LatLng position)
        {
            // Any position with a zero latitude or longitude is dropped, so an unset mark or a
            // (0,0) fix never moves the camera.
            if (position.Latitude == 0 || position.Longitude == 0)
            {
                return;
            }
            CameraPosition.Builder builder = CameraPosition.InvokeBuilder();
            builder.Target(position);
            builder.Zoom(18);
            CameraPosition cameraPosition = builder.Build();
            CameraUpdate cameraUpdate = CameraUpdateFactory.NewCameraPosition(cameraPosition);

            _googleMap.MoveCamera(cameraUpdate);
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            try
            {
                _googleMap = googleMap;

                _googleMap.MyLocationChange += _googleMap_MyLocationChange;

                _googleMap.MapType = GoogleMap.MapTypeHybrid;

                _googleMap.UiSettings.ZoomControlsEnabled = true;

                _googleMap.MyLocationEnabled = true;
                _googleMap.UiSettings.CompassEnabled = true;

                //imposta il marcatore sulle coordinate salvate nella view della foto
                if (GCMapView != null)
                {
                    // Runs before any location fix, so the saved marker shows at once, even if its
                    // coordinates are zero.
                    SetLastMarker(new LatLng(GCMapView.LastMark.Latitude, GCMapView.LastMark.Longitude));
                }

                // Removing the handler before adding it keeps a second OnMapReady call from
                // attaching it twice.
                _googleMap.MapLongClick -= OnMapLongClick;
                _googleMap.MapLongClick += OnMapLongClick;


            }
            catch
            {
                // Any failure while configuring the map shows this toast instead of propagating.
                DependencyService.Get<IToastMessage>().LongAlert("Errore di inizializzazione dei servizi di localizzazione");
            }
        }

        void OnMapLongClick(object sender, GoogleMap.MapLongClickEventArgs e)
        {
            Console.WriteLine(e.Point.Latitude.ToString() + " " + e.Point.Longitude.ToString());
            //ligthweigth, only sets new marker
            SetLastMarker(e.Point);

            //and triggers event for registration in model
            GCMapView.LongPressLocationCallback(e.Point.Latitude, e.Point.Longitude);
            // The snapshot is taken asynchronously, and this renderer receives the result in
            // OnSnapshotReady.
            _googleMap.Snapshot(this);
        }

        void SetLastMarker(LatLng position)
        {
            MarkerOptions options = new MarkerOptions();
            options.SetPosition(position);
            // Clear removes every marker and overlay first, so the map never shows more than one
            // marker.
            _googleMap.Clear();
            _googleMap.AddMarker(options);
        }
        void ViewAddress(Position position)
        {
            MoveOver(new LatLng(position.Latitude, position.Longitude));
        }


        public void OnSnapshotReady(Bitmap snapshot)
        {
            Console.WriteLine("map snapshot!");
            var stream = new MemoryStream();
            // The bitmap is forced to 120×120 regardless of its aspect ratio, with filtering, then
            // JPEG-encoded at quality 90 into the stream.
            var bitmap = Bitmap.CreateScaledBitmap(snapshot, 120, 120, true);
            bitmap.Compress(Bitmap.CompressFormat.Jpeg, 90, stream);
            GCMapView.MapSnapshotCallback(stream);
        }


    }
}
