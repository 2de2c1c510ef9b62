/*
 * Platform contract that exposes a read-only version string and a call that terminates the app.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Services
{
    public interface IAppInfo
    {
        string Version { get; }

        void TerminateApp();
    }
}
