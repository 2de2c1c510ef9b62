/*
 * Declares the touch event handler delegate and six kinds of touch action.
 */
using Xamarin.Forms;

namespace AppSopralluoghi.TouchForms
{
    public delegate void TouchActionEventHandler(object sender, TouchActionEventArgs args);

    public enum TouchActionType { Entered, Pressed, Moved, Released, Exited, Cancelled }
}
