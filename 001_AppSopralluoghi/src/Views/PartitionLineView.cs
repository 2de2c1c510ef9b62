using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Linea di separazione orizzontale, gemella di VertPartitionLineView (0.8 di spessore, #E0E0E0).
    /// </summary>
    public class PartitionLineView : ContentView
    {
        public PartitionLineView()
        {
            Content = new BoxView
            {
                HeightRequest = 0.8,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Color = Color.FromHex("#E0E0E0"),
                Margin = 0
            };
        }
    }
}
