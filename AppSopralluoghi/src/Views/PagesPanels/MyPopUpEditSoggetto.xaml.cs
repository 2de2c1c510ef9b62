/*
 * Declares ChangeNumPiano, a delegate that receives a Piano and an int named deltapiano.
 */
using Rg.Plugins.Popup.Extensions;
using AppSopralluoghi.Models;
using AppSopralluoghi.TouchForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels
{
    public delegate void ChangeNumPiano(Piano piano, int deltapiano);

}
