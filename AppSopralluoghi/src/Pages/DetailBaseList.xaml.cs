/*
 * Base page that lists items. Subclasses create the ViewModel and supply the title, the empty-list
 * message and the handlers for adding and tapping. The constructor builds an ItemsListView and
 * starts loading items. It wires the add action to the list's own button on Android or to a
 * toolbar item on iOS. CanTap lets through one add or tap per appearance, so repeated taps do not
 * open several pages.
 */
using System;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.Statics;
using AppSopralluoghi.Views;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public abstract partial class DetailBaseList : ContentPage
    {
        public ItemsViewModel ViewModel;
        ItemsListView ItemsListView;
        bool CanTap;

        public AbsoluteActivityIndicator ActivityIndicatorContainer => ItemsListView.ActivityIndicator;

        public DetailBaseList(int? forceRowHeight = null)
        {
            InitializeComponent();

            // Must assign ViewModel, because LoadItemsCommand is executed right after the list
            // view is added.
            InitViewModel();

            stackContainer.Children.Add(ItemsListView = new ItemsListView(forceRowHeight) { HorizontalOptions = LayoutOptions.FillAndExpand });

            ViewModel.LoadItemsCommand.Execute(null);

            if (Device.RuntimePlatform == Device.Android)
            {
                ItemsListView.OnAddItem = AddItemEvent();
            }
            else
            {
                // On platforms other than Android and iOS, no add action is wired.
                SetToolBarItems();
            }
            
            ItemsListView.OnItemTapped = OnItemTapEvent();
            ItemsListView.SetCustomLabel(GetCustomNoItemsMessage());

            this.On<iOS>().SetUseSafeArea(true);
        }

        protected abstract void InitViewModel();

        private void SetToolBarItems()
        {
            ToolbarItems.Clear();

            if (Device.RuntimePlatform == Device.iOS)
            {
                ToolbarItems.Add(StaticUtils.GetNewToolbarItem(AddItemEvent()));
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Title = GetTitlePage();
            // Reopens the tap gate. CanTap starts false, so taps before the first appearance are
            // ignored.
            CanTap = true;
        }

        protected abstract string GetTitlePage();

        private Action<object, EventArgs> AddItemEvent()
        {
            return new Action<object, EventArgs>((o, ea) =>
            {
                if (CanTap)
                {
                    // The gate closes before the subclass handler runs and reopens only in
                    // OnAppearing.
                    CanTap = false;
                    GetAddItemEvent();
                }
            });
        }

        protected abstract void GetAddItemEvent();

        private EventHandler<ItemTappedEventArgs> OnItemTapEvent()
        {
            return new EventHandler<ItemTappedEventArgs>((o, e) =>
            {
                if (CanTap)
                {
                    CanTap = false;
                    GetOnItemTapEvent(e);
                }
            });
        }

        protected abstract void GetOnItemTapEvent(ItemTappedEventArgs e);

        protected abstract string GetCustomNoItemsMessage();
    }
}
