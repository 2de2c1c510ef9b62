/*
 * Shows a popup that edits one number, with a heading, decimal places and a min/max range set on
 * the entry view. OK runs the caller's callback only when the entry has text, and both OK and
 * Cancel then close the popup.
 */
using System;
using AppSopralluoghi.Views;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupNewEditDouble : PopupPage
    {
        Action ClosePopupCallback;

        /// <summary>
        /// Exposed so the callback's owner can read the entered value.
        /// </summary>
        public EntryNumericValidatedView EntryValore { get { return entryValore; } }

        public PopupNewEditDouble(string intestazione,
            double? valore,
            Action closePopupCallback,
            int decimali,
            double maxvalue, double minvalue)
        {
            InitializeComponent();
            Intestazione.Text = intestazione;
            ClosePopupCallback = closePopupCallback;
            entryValore.DecimalPlaces = decimali;
            entryValore.MaxValue = maxvalue;
            entryValore.MinValue = minvalue;

            // A null valore gives an empty string, so the entry starts blank.
            entryValore.TextView = valore.ToString();
        }
        async void OK_Tapped(object sender, EventArgs e)
        {
            // The callback runs before the popup is popped, while the entry is still readable;
            // blank input skips it but still closes.
            if (!String.IsNullOrEmpty(EntryValore.TextView))
                ClosePopupCallback?.Invoke();
            await Navigation.PopPopupAsync();
        }
        async void Cancel_Tapped(object sender, EventArgs e)
        {
            await Navigation.PopPopupAsync();
        }
    }
}
