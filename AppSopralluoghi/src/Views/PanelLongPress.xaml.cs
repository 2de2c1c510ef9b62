/*
 * Content view built only from compiled XAML; construction just loads that markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PanelLongPress : ContentView
	{
		public PanelLongPress ()
		{
			InitializeComponent ();
		}
	}
}
