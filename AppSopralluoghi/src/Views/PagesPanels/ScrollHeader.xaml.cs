/*
 * Declares HeaderType with two values, with Centrali as the default 0.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels
{
    public enum HeaderType
    {
        Centrali,GruppiTrasporto
    }
}
