using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Sottolineatura del titolo di una sezione (sotto una label LabelTitlePanelDataEntry): la linea
    /// di PartitionLineView con un margine sotto.
    /// </summary>
    public class TitlePanelUnderlineView : PartitionLineView
    {
        public TitlePanelUnderlineView()
        {
            Content.Margin = new Thickness(0, 0, 0, 8);
        }
    }
}
