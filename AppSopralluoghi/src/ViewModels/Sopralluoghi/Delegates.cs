/*
 * Declares two delegates that return nothing: UpdateList takes no arguments, and ExecuteExport
 * takes one Item.
 */
using AppSopralluoghi.Models;
using System.Runtime.CompilerServices;
using AppSopralluoghi.Services;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;
using AppSopralluoghi.Pages.Sopralluoghi;
using AppSopralluoghi.Pages;

namespace AppSopralluoghi.ViewModels.Sopralluoghi
{
    public delegate void UpdateList();
    public delegate void ExecuteExport(Item item);
}
