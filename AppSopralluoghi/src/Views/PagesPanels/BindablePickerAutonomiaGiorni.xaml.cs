/*
 * Declares a delegate matching the signature of the Xamarin.Forms value-changed event handler.
 */
using Xamarin.Forms;

namespace AppSopralluoghi.Views.PagesPanels
{
    public delegate void StepperValueChanged(object sender, ValueChangedEventArgs e);
}
