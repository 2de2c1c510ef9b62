/*
 * Lets the user edit an hours-and-minutes value held as one dot-joined string, such as "3.45". The
 * constructor fills two entries from it, the text handlers keep each entry numeric and in range
 * while typing, and OK rejoins both parts for the callback before closing.
 */
using Rg.Plugins.Popup.Extensions;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.Sopralluoghi
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PopupOreRapportini : Rg.Plugins.Popup.Pages.PopupPage
    {
        OkCloseOreRapportini OnOkClose;
        /// <summary>
        /// The same separator splits the incoming value and rejoins the result, so input and output
        /// share one format.
        /// </summary>
        char separator = '.';
		public PopupOreRapportini ()
		{
			InitializeComponent ();
		}


        public PopupOreRapportini(string oreminuti, OkCloseOreRapportini okclose) : this()
        {
            OnOkClose = okclose;

            // The value must contain the separator: t[1] throws when Split returns one part, and
            // text after a second dot is dropped.
            var t = oreminuti.Split(separator);
			entryOre.Text = t[0];

			entryMinuti.Text = t[1];
		}

        private void OK_Tapped(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(entryOre.Text) && !string.IsNullOrEmpty(entryMinuti.Text))
            {
                OnOkClose?.Invoke(entryOre.Text + separator + entryMinuti.Text);
            }
            Navigation.PopPopupAsync();
        }

        private void Cancel_Tapped(object sender, EventArgs e)
        {
            Navigation.PopPopupAsync();
        }

        private void entryMinuti_TextChanged(object sender, TextChangedEventArgs e)
        {
			if (string.IsNullOrEmpty(e.NewTextValue))
			{
				return;
			}
			int t;
			if (!int.TryParse(e.NewTextValue, out t))
			{
				entryMinuti.Text = e.OldTextValue;
				return;
			}
			if (t > 59)
			{                
				entryMinuti.Text = e.OldTextValue;
                return;
			}
			else if (t == 0)
			{                
				entryMinuti.Text = "00";
				return;
			}
			// Parsing drops leading zeros, so typing "05" leaves "5".
			entryMinuti.Text = t.ToString();
		}

        private void entryOre_TextChanged(object sender, TextChangedEventArgs e)
        {
			if (string.IsNullOrEmpty(e.NewTextValue))
			{
				return;
			}
			int t;
			if (!int.TryParse(e.NewTextValue, out t))
			{
				entryOre.Text = e.OldTextValue;
				return;
			}
			if (t > 200)
			{
				entryOre.Text = e.OldTextValue;
				return;
			}            
			entryOre.Text = t.ToString();            
		}
    }
}
