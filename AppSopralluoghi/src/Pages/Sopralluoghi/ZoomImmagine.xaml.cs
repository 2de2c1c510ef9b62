/*
 * Displays a single Immagine by making it the page's BindingContext, so the page's XAML bindings
 * read from that object.
 */
using AppSopralluoghi.Models;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.Sopralluoghi
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZoomImmagine : ContentPage
    {
        public ZoomImmagine(Immagine immagine)
        {
            InitializeComponent();
            this.BindingContext = immagine;

            // On iOS, keeps the page content inside the device's safe area.
            On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(true);
        }
    }
}
