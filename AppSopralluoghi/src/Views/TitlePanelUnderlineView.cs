using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Underline of a section title (under a LabelTitlePanelDataEntry label): the line of
    /// PartitionLineView with a bottom margin.
    /// </summary>
    public class TitlePanelUnderlineView : PartitionLineView
    {
        public TitlePanelUnderlineView()
        {
            Content.Margin = new Thickness(0, 0, 0, 8);
        }
    }
}
