/*
 * Shows a popup listing the view model's items. Tapping an item runs the view model's item command
 * and closes the popup, while cancelling just closes it.
 */
using AppSopralluoghi.ViewModels;
using Rg.Plugins.Popup.Extensions;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupSceltaDouble : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// Width of the popup's value column.
        /// </summary>
        public enum PopupLayouts { Long = 1 }

        private PopupSceltaDoubleViewModel ViewModel;
        private int NumeroValori;

        public PopupSceltaDouble(PopupSceltaDoubleViewModel viewmodel, int numeroValori = 1)
        {
            InitializeComponent();
            BindingContext = ViewModel = viewmodel;

            ChoiseListView.ItemsSource = ViewModel.Items;
            NumeroValori = numeroValori;
        }
        private void Cancel_Tapped(object sender, EventArgs e)
        {
            Navigation.PopPopupAsync();
        }

        private void ChoiseListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Without a command or a tapped item there is nothing to run, so the popup stays open.
            if (ViewModel.ItemTappedCommand == null || e.Item == null)
                return;

            if (ViewModel.ItemTappedCommand.CanExecute(e.Item))
            {
                ViewModel.ItemTappedCommand.Execute(e.Item);
                // The popup closes only when the command accepts the item, so a refused item
                // leaves it open for another choice.
                Navigation.PopPopupAsync();
            }
        }
    }
}
