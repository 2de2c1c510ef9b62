using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Editor multi-riga senza suggerimenti della tastiera; il comportamento è dato dal renderer
    /// di piattaforma (EditorKeybNoSuggestionsRenderer su Android).
    /// </summary>
    public class EditorKeybNoSuggestionsView : Editor
    {
    }
}
