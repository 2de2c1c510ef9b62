/*
 * Declares ExecuteDelete, a delegate that receives one Item and returns nothing.
 */
using AppSopralluoghi.Models;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

using Plugin.Media.Abstractions;
using Plugin.Media;
using Xamarin.Forms;
using AppSopralluoghi.Helpers;
using Rg.Plugins.Popup.Services;

namespace AppSopralluoghi.ViewModels
{
    public delegate void ExecuteDelete(Item model);
}
