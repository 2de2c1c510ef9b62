/*
 * Loads a XAML-defined content view and lets callers set the text of its secondary label.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views
{
	public partial class LabelListNoItemsView : ContentView
	{
		public LabelListNoItemsView ()
		{
			InitializeComponent ();

		}

		public void AddCustomText(string contenuto )
        {
			SecondaryLabel.Text = contenuto;
		}


	}
}
