/*
 * Declares ButtonClick, a delegate that takes one int argument and returns nothing.
 */
using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    public delegate void ButtonClick(int indice);
}
