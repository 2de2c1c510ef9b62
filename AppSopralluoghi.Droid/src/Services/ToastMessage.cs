/*
 * Android side of IToastMessage, registered for DependencyService: each call shows the text as a
 * toast on the application context, long or short.
 */
using Android.Widget;
using AppSopralluoghi.Droid.Services;
using AppSopralluoghi.Services;
using Xamarin.Forms;

[assembly: Dependency(typeof(ToastMessage))]
namespace AppSopralluoghi.Droid.Services
{
    /// <summary>
    /// Shows the message as an Android toast.
    /// </summary>
    public class ToastMessage : IToastMessage
    {
        public void LongAlert(string message)
        {
            Toast.MakeText(Android.App.Application.Context, message, ToastLength.Long).Show();
        }

        public void ShortAlert(string message)
        {
            Toast.MakeText(Android.App.Application.Context, message, ToastLength.Short).Show();
        }
    }
}
