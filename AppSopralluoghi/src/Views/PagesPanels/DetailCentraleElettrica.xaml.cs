/*
 * Content view built from compiled XAML, whose note editor and header can be switched to read-only
 * with one call.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.Statics;

namespace AppSopralluoghi.Views.PagesPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailCentraleElettrica : ContentView
    {
        public DetailCentraleElettrica()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The editor goes through the shared helper, while the header uses its own method.
        /// </summary>
        public void SetAsReadonly()
        {
            StaticUtils.SetEntryReadOnly(editorNote);
            detailHeader.SetAsReadonly();
        }

    }
}
