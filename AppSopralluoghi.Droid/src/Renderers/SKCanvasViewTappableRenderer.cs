/*
 * Turns single taps on a SkiaSharp canvas into calls to SKCanvasTappableView.OnTapped. Raw touch
 * and generic-motion events from the native view are fed to an Android GestureDetector. The
 * detector's listener raises SingleTap when a tap is recognised. The renderer's handler then
 * passes the tap position to the Forms view.
 */
using Android.Content;
using Android.Views;
using SkiaSharp.Views.Android;
using AppSopralluoghi.Droid.Renderers;
using AppSopralluoghi.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using SkiaSharp.Views.Forms;


[assembly: ExportRenderer(typeof(SKCanvasTappableView), typeof(SKCanvasViewTappableRenderer))]

namespace AppSopralluoghi.Droid.Renderers
{
    internal class SKCanvasViewTappableRenderer : SKCanvasViewRenderer
    {

        readonly TappableCanvasListener _listener;
        readonly GestureDetector _detector;

        [System.Obsolete]
        public SKCanvasViewTappableRenderer()
        {
            _listener = new TappableCanvasListener();
            // The detector holds the listener, so both live as long as the renderer.
            _detector = new GestureDetector(_listener);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<SKCanvasView> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement == null)
            {
                GenericMotion -= HandleGenericMotion;
                Touch -= HandleTouch;
                _listener.SingleTap -= SingleTapEventHandler;
            }


            // When an element is first attached (old is null, new is not), the handlers are added.
            // When it is detached (new is null), they are removed. When one element replaces
            // another, neither branch runs, and the existing subscriptions stay.
            if (e.OldElement == null)
            {
                GenericMotion += HandleGenericMotion;
                Touch += HandleTouch;
                _listener.SingleTap += SingleTapEventHandler;
            }
        }

        void SingleTapEventHandler(object sender, TappableCanvasListener.SingleTapEventArgs e)
        {
            int[] location = new int[2];

            // GetX/GetY are float view pixels. The cast truncates them, so 12.7 becomes 12, and no
            // density scaling is applied before OnTapped.
            location[0] = (int)e.MotionEvent.GetX();
            location[1] = (int)e.MotionEvent.GetY();

            System.Console.WriteLine($"x={location[0]} y={location[1]}");

            SKCanvasTappableView view = Element as SKCanvasTappableView;

            view.OnTapped(new Xamarin.Forms.Point(location[0], location[1]));
        }

        void HandleTouch(object sender, TouchEventArgs e) => _detector.OnTouchEvent(e.Event);
        void HandleGenericMotion(object sender, GenericMotionEventArgs e) => _detector.OnTouchEvent(e.Event);

        internal class TappableCanvasListener : GestureDetector.SimpleOnGestureListener
        {
            public event System.EventHandler<SingleTapEventArgs> SingleTap;

            public override bool OnSingleTapUp(MotionEvent e)
            {
                // Fires on the finger-up of a tap, before the detector has decided whether a
                // double tap follows.
                SingleTap?.Invoke(this, new SingleTapEventArgs { MotionEvent = e });
                return base.OnSingleTapUp(e);
            }

            internal class SingleTapEventArgs : System.EventArgs
            {
                public MotionEvent MotionEvent { get; set; }
            }
        }
    }
}
