using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PanelRotate : ContentView
	{
		/// <summary>
		/// Asks to turn the device to landscape; visible only while the binding context's
		/// ShowPanelRotate is true.
		/// </summary>
		public PanelRotate ()
		{
			InitializeComponent ();
		}
	}
}
