/*
 * Android side of the app-info service, registered with the Xamarin.Forms dependency service. It
 * reads the installed package's version name and can end the app by killing its own process.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using AppSopralluoghi.Droid.Services;
using AppSopralluoghi.Services;
using Xamarin.Forms;

[assembly: Dependency(typeof(AppInfo))]
namespace AppSopralluoghi.Droid.Services
{
    public class AppInfo : IAppInfo
    {
        public string Version
        {
            get
            {
                Context context = Android.App.Application.Context;
                return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
            }
        }

        public void TerminateApp()
        {
           // Killing the process skips normal activity shutdown.
           Process.KillProcess(Process.MyPid());
        }
    }
}
