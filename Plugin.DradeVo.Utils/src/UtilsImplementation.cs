/*
 * Android version of IUtils: reports screen height and width from the system display metrics and
 * opens another app by its package name. When that app has no launch intent, it opens the app's
 * market page instead.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Plugin.DradeVo.Utils.Abstractions;
using Xamarin.Forms;



namespace Plugin.DradeVo.Utils
{
    /// <summary>
    /// Implementation for Feature
    /// </summary>
    public class UtilsImplementation : IUtils
    {
        public int GetDeviceScreenHeight()
        {
            // The figures are raw pixels read from system-wide resources, not density-independent
            // units.
            var metrics = Resources.System.DisplayMetrics;
            return metrics.HeightPixels;
        }

        public int GetDeviceScreenWidth()
        {
            var metrics = Resources.System.DisplayMetrics;
            return metrics.WidthPixels;
        }




        public void OpenExternalApp(string appBundleId, string appUrl)
        {


            // The result is null when the package is absent or has no launchable activity, and
            // that null picks the market fallback.
            var localIntent = Android.App.Application.Context.PackageManager.GetLaunchIntentForPackage(appBundleId);
            if (localIntent != null)
            {
                // NewTask lets Android start the activity from a context that is not an Activity.
                localIntent.AddFlags(ActivityFlags.NewTask);
                Xamarin.Forms.Forms.Context.StartActivity(localIntent);
            }
            else
            {
                localIntent = new Android.Content.Intent(Intent.ActionView);
                localIntent.AddFlags(ActivityFlags.NewTask);
                localIntent.SetData(Android.Net.Uri.Parse("market://details?id=" + appBundleId));
                Xamarin.Forms.Forms.Context.StartActivity(localIntent);
            }
        }



    }



}
