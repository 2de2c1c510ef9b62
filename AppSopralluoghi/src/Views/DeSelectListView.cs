using AppSopralluoghi.Statics;
using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// ListView that clears the selection after every tap, so the same row can be tapped again.
    /// If StaticUtils.NextListSelectionColoured is true when the list is built (the master lists
    /// of plants/units and of transport groups) the tapped row stays highlighted.
    /// </summary>
    public class DeSelectListView : ListView
    {
        readonly bool keepSelection;

        public DeSelectListView()
        {
            // Read once: the flag is set by the owner just before this list is built.
            keepSelection = StaticUtils.NextListSelectionColoured;
            ItemTapped += DeSelectListView_ItemTapped;
        }

        void DeSelectListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (!keepSelection)
            {
                SelectedItem = null;
            }
        }
    }
}
