/*
 * Declares OkCloseOreRapportini, a delegate that takes one string argument and returns nothing.
 */
using Rg.Plugins.Popup.Extensions;
using AppSopralluoghi.Models;
using AppSopralluoghi.TouchForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.Sopralluoghi
{
    public delegate void OkCloseOreRapportini(string oreminuti);
}
