/*
 * Turns Android touch events on the element's native view into TouchAction events of the shared
 * TouchForms.TouchEffect. OnAttached finds the native view and the shared effect attached to the
 * same element, and subscribes OnTouch only when both exist. OnDetached unsubscribes under the
 * same condition. OnTouch converts the location to the element's units and maps four motion
 * actions to Pressed, Moved, Released and Cancelled.
 */
using System.Linq;
using Android.Views;
using AppSopralluoghi.TouchForms;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ResolutionGroupName("AppSopralluoghi")]
[assembly: ExportEffect(typeof(AppSopralluoghi.Droid.Effects.TouchEffect), "TouchEffect")]
namespace AppSopralluoghi.Droid.Effects
{
    /// <summary>
    /// Android side of TouchForms.TouchEffect: the touches of the view become TouchAction events,
    /// with the location in the element's units.
    /// </summary>
    public class TouchEffect : PlatformEffect
    {
        Android.Views.View view;
        TouchForms.TouchEffect formsEffect;

        protected override void OnAttached()
        {
            // Control is null for layouts and other elements without a native control, so the
            // Container view receives the touches instead.
            view = Control ?? Container;
            // The shared effect owns the TouchAction event; without it there is nothing to report
            // to, so no handler is attached.
            formsEffect = Element.Effects.OfType<TouchForms.TouchEffect>().FirstOrDefault();

            if (formsEffect != null && view != null)
                view.Touch += OnTouch;
        }

        protected override void OnDetached()
        {
            if (formsEffect != null && view != null)
                view.Touch -= OnTouch;
        }

        void OnTouch(object sender, Android.Views.View.TouchEventArgs args)
        {
            MotionEvent motionEvent = args.Event;
            // FromPixels divides by the display density: on a density of 2, a GetX of 300 pixels
            // becomes 150.
            Point location = new Point(view.Context.FromPixels(motionEvent.GetX()), view.Context.FromPixels(motionEvent.GetY()));

            // Only these four actions are reported, all with id 0; any other action value matches
            // no case and raises nothing.
            switch (motionEvent.Action)
            {
                case MotionEventActions.Down:
                    formsEffect.OnTouchAction(Element, new TouchActionEventArgs(0, TouchActionType.Pressed, location));
                    break;
                case MotionEventActions.Move:
                    formsEffect.OnTouchAction(Element, new TouchActionEventArgs(0, TouchActionType.Moved, location));
                    break;
                case MotionEventActions.Up:
                    formsEffect.OnTouchAction(Element, new TouchActionEventArgs(0, TouchActionType.Released, location));
                    break;
                case MotionEventActions.Cancel:
                    formsEffect.OnTouchAction(Element, new TouchActionEventArgs(0, TouchActionType.Cancelled, location));
                    break;
            }
        }
    }
}
