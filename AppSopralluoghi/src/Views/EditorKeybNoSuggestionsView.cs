using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Multi-line editor without keyboard suggestions; the behaviour comes from the platform
    /// renderer (EditorKeybNoSuggestionsRenderer on Android).
    /// </summary>
    public class EditorKeybNoSuggestionsView : Editor
    {
    }
}
