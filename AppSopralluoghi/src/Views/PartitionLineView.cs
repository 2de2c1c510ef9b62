using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Horizontal separator line, twin of VertPartitionLineView (0.8 thick, #E0E0E0).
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
