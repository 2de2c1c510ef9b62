using AppSopralluoghi.Pages;
using AppSopralluoghi.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]
namespace AppSopralluoghi
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            // The language must be set before any page reads the translated texts.
            var localize = DependencyService.Get<ILocalize>();
            var culture = localize.GetCurrentCultureInfo();
            Resx.Localization.Culture = culture;
            localize.SetLocale(culture);
            ExchangeService.SetCurrentLanguage(culture.Name == "it-IT" ? "it-IT" : "en-US");

            DataStoreSopralluoghi.GetInstance.Init();

            MainPage = new Root();
        }
    }
}
