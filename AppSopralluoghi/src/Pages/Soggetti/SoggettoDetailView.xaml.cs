/*
 * Declares LoadTecnico, an internal parameterless delegate that returns nothing.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Views;
using Xamarin.Forms;

namespace AppSopralluoghi.Pages.Soggetti
{
    delegate void LoadTecnico();
}
