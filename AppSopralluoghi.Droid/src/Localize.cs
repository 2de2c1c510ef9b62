/*
 * Supplies Xamarin.Forms, through the dependency registration, with the device's current culture
 * and lets it set the culture of the current thread.
 */
using Java.Util;
using System;
using System.Globalization;
using System.Threading;

[assembly: Xamarin.Forms.Dependency(typeof(AppSopralluoghi.Droid.Localize))]
namespace AppSopralluoghi.Droid
{
    internal class Localize : ILocalize
    {
        public void SetLocale(CultureInfo ci)
        {
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
        }

        public CultureInfo GetCurrentCultureInfo()
        {
            Locale androidLocale = Java.Util.Locale.Default;
            // Android locale strings use underscores, so "it_IT" becomes "it-IT", the form
            // CultureInfo accepts.
            var netLanguage = androidLocale.ToString().Replace("_", "-");

            CultureInfo ci = null;
            try
            {
                ci = new CultureInfo(netLanguage);
            }
            catch (CultureNotFoundException)
            {
                // Falls back to English when .NET does not recognise the Android tag.
                ci = new CultureInfo("en");
            }
            return ci;
        }
    }
}
