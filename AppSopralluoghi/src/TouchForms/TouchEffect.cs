using Xamarin.Forms;

namespace AppSopralluoghi.TouchForms
{
    /// <summary>
    /// Effect that reports the touches on an element (press, move, release) through TouchAction.
    /// The platform effect registered as "AppSopralluoghi.TouchEffect" calls OnTouchAction; with
    /// Capture true the element keeps receiving the moves of a finger that leaves it.
    /// </summary>
    public class TouchEffect : RoutingEffect
    {
        public event TouchActionEventHandler TouchAction;

        public TouchEffect() : base("AppSopralluoghi.TouchEffect")
        {
        }

        public bool Capture { set; get; }

        public void OnTouchAction(Element element, TouchActionEventArgs args)
        {
            TouchAction?.Invoke(element, args);
        }
    }
}
