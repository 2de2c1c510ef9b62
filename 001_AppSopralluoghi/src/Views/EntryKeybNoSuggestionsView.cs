using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Entry di testo libero senza suggerimenti della tastiera; il comportamento è dato dal renderer
    /// di piattaforma (EntryKeybNoSuggestionsRenderer su Android).
    /// </summary>
    public class EntryKeybNoSuggestionsView : Entry
    {
    }
}
