/*
 * Declares a three-member mode enum and OkClose, a parameterless delegate with no return value.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.TouchForms;
using AppSopralluoghi.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    public enum CentraliUnitaMode
    {
        CentraliElettriche,CentraliTermiche,UnitaImmobiliari
    }

    public delegate void OkClose();
}
