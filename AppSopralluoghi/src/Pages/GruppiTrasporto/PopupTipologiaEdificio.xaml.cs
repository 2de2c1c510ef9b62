/*
 * Shows the view model's items in a popup list; tapping an item hands it to the view model's
 * command and closes the popup, and the separate tap gesture closes it without handing over any
 * item.
 */
using AppSopralluoghi.ViewModels.GruppiTrasporto;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.GruppiTrasporto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupTipologiaEdificio
    {
        PopupTipologiaEdificioViewModel ViewModel = null;
        public PopupTipologiaEdificio(PopupTipologiaEdificioViewModel viewmodel)
        {
            InitializeComponent();
            ViewModel = viewmodel;
            BindingContext = ViewModel;
            ChoiseListView.ItemsSource = ViewModel.Items;
        }

        private void TapGestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
            Navigation.PopPopupAsync();
        }

        private void ChoiseListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // With no command set or no tapped item, nothing runs and the popup stays open.
            if (ViewModel.ItemTappedCommand is null || e.Item == null)
            {
                return;
            }
            // The popup closes only when the command accepts the item, so a rejected item leaves
            // it open.
            if (ViewModel.ItemTappedCommand.CanExecute(e.Item))
            {
                ViewModel.ItemTappedCommand.Execute(e.Item);
                Navigation.PopPopupAsync();
            }
        }
    }
}
