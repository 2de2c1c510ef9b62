using System.Linq;
using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Entry that takes digits only (unsigned whole numbers); the numeric keyboard comes from the
    /// platform renderer (EntryNumericIntegerOnlyRenderer on Android).
    /// </summary>
    public class EntryNumericIntegerOnlyView : Entry
    {
        public EntryNumericIntegerOnlyView()
        {
            Keyboard = Keyboard.Numeric;
            TextChanged += OnTextChanged;
        }

        void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Any text with a non-digit is reverted; the page's own TextChanged handlers still get
            // that text first, in the same event.
            if (!string.IsNullOrEmpty(e.NewTextValue) && !e.NewTextValue.All(char.IsDigit))
            {
                Text = e.OldTextValue;
            }
        }
    }
}
