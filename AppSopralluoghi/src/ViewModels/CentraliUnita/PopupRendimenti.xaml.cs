/*
 * Declares PopupRendimentoType, numbered 1 to 3, so its default value 0 matches no member.
 */
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.ViewModels.CentraliUnita;
using AppSopralluoghi.TouchForms;
using ValueChangedEventArgs = Xamarin.Forms.ValueChangedEventArgs;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
    public enum PopupRendimentoType { Riscaldamento =1 , Acs,Raffrescamento }
}
