/*
 * Code-behind for a XAML-defined content view, compiled at build time, adding nothing beyond
 * loading that markup.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels.ZonaPanels {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupCentraliList : ContentView {
        public PopupCentraliList() {
            // Builds the view tree from the XAML, so named elements are set only after this call.
            InitializeComponent();
        }
    }
}
