using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Sottolineatura del titolo di una sezione (sotto una label LabelTitlePanelDataEntry).
    /// </summary>
    public class TitlePanelUnderlineView : ContentView
    {
        public TitlePanelUnderlineView()
        {
            Content = new BoxView
            {
                HeightRequest = 0.8,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Color = Color.FromHex("#E0E0E0"),
                Margin = new Thickness(0, 0, 0, 8)
            };
        }
    }
}
