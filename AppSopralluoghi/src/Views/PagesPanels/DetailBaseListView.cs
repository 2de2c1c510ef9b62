using System;
using System.Collections.Generic;
using System.Linq;
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using AppSopralluoghi.ViewModels;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace AppSopralluoghi.Views.PagesPanels
{
    /// <summary>
    /// ContentView twin of Pages.DetailBaseList: the list of ParentItem's child items inside a
    /// panel (tab) of a page. Subclasses create the view model, the add page (or popup) and the
    /// detail page of the tapped item. Navigation goes through the owner page, when one is
    /// given.
    /// </summary>
    public abstract class DetailBaseListView : ContentView
    {
        readonly ItemsListView itemsListView;
        readonly Page ownerPage;
        bool isNavigating;

        public Item ParentItem { get; private set; }

        public ItemsViewModel ViewModel { get; set; }

        /// <summary>
        /// Add popup, for the lists that add through a PopupPage.
        /// </summary>
        protected PopupPage PageAddPopup { get; set; }

        /// <summary>
        /// Key the user chose before adding (see GetChoiseBeforeAdd).
        /// </summary>
        protected int? ChoiseBeforeAdd { get; private set; }

        protected DetailBaseListView(Item parentItem, int? forceRowHeight = null, Page ownerPage = null)
        {
            ParentItem = parentItem;
            this.ownerPage = ownerPage;

            // InitViewModel must run before anything below that uses ViewModel, including the
            // initial load command; subclasses read ViewModel right after this constructor.
            InitViewModel();

            Content = itemsListView = new ItemsListView(forceRowHeight) { HorizontalOptions = LayoutOptions.FillAndExpand };

            ViewModel.LoadItemsCommand.Execute(null);

            // Android adds items through the list's own add button; elsewhere the owner page puts
            // AddItemEvent() in its toolbar.
            if (Device.RuntimePlatform == Device.Android)
            {
                itemsListView.OnAddItem = AddItemEvent();
            }

            itemsListView.OnItemTapped = OnItemTapEvent();
            itemsListView.SetCustomLabel(GetCustomNoItemsMessage());
        }

        protected abstract void InitViewModel();

        public abstract Page GetAddItemPage();

        public virtual PopupPage GetAddItemPopupPage()
        {
            return null;
        }

        protected abstract string GetCustomNoItemsMessage();

        /// <summary>
        /// May return null: then the tap opens nothing.
        /// </summary>
        protected abstract Page GetOnItemTapPage(ItemTappedEventArgs e);

        /// <summary>
        /// Types to choose from before adding (key → label); null adds at once.
        /// </summary>
        protected virtual Dictionary<int, string> GetChoiseBeforeAdd()
        {
            return null;
        }

        protected virtual string GetTitleChoiseBeforeAdd()
        {
            return null;
        }

        INavigation OwnerNavigation => ownerPage?.Navigation ?? Navigation;

        public Action<object, EventArgs> AddItemEvent()
        {
            return new Action<object, EventArgs>(async (o, ea) =>
            {
                // A second tap while a page is being opened is ignored, so a quick double tap
                // cannot start two navigations.
                if (isNavigating) return;
                isNavigating = true;
                try
                {
                    var popup = GetAddItemPopupPage();
                    if (popup != null)
                    {
                        await OwnerNavigation.PushPopupAsync(popup);
                        return;
                    }

                    var choise = GetChoiseBeforeAdd();
                    if (choise != null)
                    {
                        var page = ownerPage ?? Application.Current.MainPage;
                        string action = await page.DisplayActionSheet(GetTitleChoiseBeforeAdd(), Localization.ButtonCancel, null, choise.Values.ToArray());

                        // Cancel (or a tap outside the sheet) matches no entry: nothing is added.
                        if (action == null || !choise.ContainsValue(action)) return;
                        ChoiseBeforeAdd = choise.First(c => c.Value == action).Key;
                    }

                    var addPage = GetAddItemPage();
                    if (addPage != null)
                    {
                        await OwnerNavigation.PushAsync(addPage);
                    }
                }
                finally
                {
                    isNavigating = false;
                }
            });
        }

        private EventHandler<ItemTappedEventArgs> OnItemTapEvent()
        {
            return new EventHandler<ItemTappedEventArgs>(async (o, e) =>
            {
                if (isNavigating) return;
                isNavigating = true;
                try
                {
                    var page = GetOnItemTapPage(e);
                    if (page != null)
                    {
                        await OwnerNavigation.PushAsync(page);
                    }
                }
                finally
                {
                    isNavigating = false;
                }
            });
        }
    }
}
