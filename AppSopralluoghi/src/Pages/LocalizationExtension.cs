/*
 * XAML markup extension that looks up Text as a key in the embedded Localization resources. It
 * uses the culture reported by the platform ILocalize service, read once when the type is first
 * used.
 */
using System.Globalization;
using System.Reflection;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages
{

    [ContentProperty("Text")]
    public class LocalizationExtension : IMarkupExtension
    {
        private const string ResourceId = "AppSopralluoghi.Resx.Localization";
        private static readonly CultureInfo ci = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
        private static readonly ResourceManager ResManager = new ResourceManager(ResourceId, typeof(LocalizationExtension).GetTypeInfo().Assembly);

        public string Text { get; set; }

        public object ProvideValue(System.IServiceProvider serviceProvider)
        {
            // A null key yields an empty string, and an unknown key yields null from GetString.
            if (Text == null) return "";
            return ResManager.GetString(this.Text, ci);
        }
    }
}
