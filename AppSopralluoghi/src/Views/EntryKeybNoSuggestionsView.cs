using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Free-text entry without keyboard suggestions; the behaviour comes from the platform
    /// renderer (EntryKeybNoSuggestionsRenderer on Android).
    /// </summary>
    public class EntryKeybNoSuggestionsView : Entry
    {
    }
}
