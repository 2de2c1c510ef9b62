/*
 * Declares PressLocation, a delegate that receives a Xamarin.Forms.Maps Position.
 */
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace AppSopralluoghi.Views
{
    public delegate void PressLocation(Position position);
}
