/*
 * Content view whose whole layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PanelDragVerticeQuota : ContentView
	{
		public PanelDragVerticeQuota ()
		{
			InitializeComponent ();
		}
	}
}
