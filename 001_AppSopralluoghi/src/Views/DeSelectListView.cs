using AppSopralluoghi.Statics;
using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// ListView che toglie la selezione dopo ogni tocco, così la stessa riga può essere toccata di
    /// nuovo. Se StaticUtils.NextListSelectionColoured è true quando la lista viene costruita
    /// (liste master di centrali/unità e gruppi di trasporto) la riga toccata resta evidenziata.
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
