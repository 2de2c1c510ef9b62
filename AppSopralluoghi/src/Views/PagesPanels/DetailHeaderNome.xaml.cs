/*
 * Wraps a name entry in a reusable header view that can be made read-only or laid out
 * horizontally.
 */
using AppSopralluoghi.Statics;
using Xamarin.Forms;

namespace AppSopralluoghi.Views.PagesPanels
{
    public partial class DetailHeaderNome : ContentView
    {
        public EntryKeybNoSuggestionsView DetailHeaderEntryNome
        {
            get => EntryNome;
        }

        public DetailHeaderNome()
        {
            // Builds the XAML children, so EntryNome and stackHeaderNome are null until this runs.
            InitializeComponent();
        }

        public void SetAsReadonly()
        {
            StaticUtils.SetEntryReadOnly(EntryNome);
        }

        public void SetHorizontal()
        {
            stackHeaderNome.Orientation = StackOrientation.Horizontal;
        }
    }
}
