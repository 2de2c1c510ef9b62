using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages
{
    /// <summary>
    /// The detail the menu page is built with; Root replaces it with the inspections list at once.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RootDetail : ContentPage
    {
        public RootDetail()
        {
            InitializeComponent();
        }
    }
}
