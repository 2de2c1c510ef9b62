/*
 * Platform contract for reading the current culture as a CultureInfo and for setting it.
 */
using System.Globalization;
using AppSopralluoghi.Services;

namespace AppSopralluoghi
{
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();

        void SetLocale(CultureInfo ci);
    }
}
