/*
 * Content view whose layout comes wholly from its XAML; the constructor only loads it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class VertPartitionLineView : ContentView
	{
		public VertPartitionLineView ()
		{
			InitializeComponent ();
		}
	}
}
