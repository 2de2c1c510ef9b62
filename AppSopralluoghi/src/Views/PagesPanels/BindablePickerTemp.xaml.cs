/*
 * Declares TabClick, a delegate that takes one int argument and returns nothing.
 */
using Xamarin.Forms;

namespace AppSopralluoghi.Views.PagesPanels
{
    public delegate void TabClick(int indice);
}
