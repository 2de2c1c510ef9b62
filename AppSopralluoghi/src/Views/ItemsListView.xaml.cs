/*
 * Shows a list of items with an add button and an empty-list label, and lets callers assign add
 * and tap handlers. The constructor sets a shared static selection flag from an overridable method
 * and picks the row height. Each cell removes its export context action when its item cannot be
 * exported.
 */
using System;
using System.Collections.Generic;
using AppSopralluoghi.Pages;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemsListView : ContentView
    {
        Action<object, EventArgs> onAddItem = null;
        EventHandler<ItemTappedEventArgs> onItemTapped = null;

        public AbsoluteActivityIndicator ActivityIndicator { 
            get 
            {
                return absoluteIndicator;
            }
        }

        /// <summary>
        /// An explicit forceRowHeight applies on every platform; otherwise only iOS gets 80, and
        /// other platforms keep the XAML height.
        /// </summary>
        public ItemsListView(int? forceRowHeight = null)
        {
            // Runs before InitializeComponent; being virtual, a subclass override executes before
            // the subclass constructor body.
            StaticUtils.NextListSelectionColoured = GetNextListSelectionColoured();

			InitializeComponent();

            if (forceRowHeight != null)
            {
                MainListView.RowHeight = forceRowHeight.Value;
            }
            else if (Device.RuntimePlatform.Equals("iOS"))
            {
                MainListView.RowHeight = 80; 
            }
        }

        /// <summary>
        /// Base value for the shared static flag; subclasses may override it.
        /// </summary>
        protected virtual bool GetNextListSelectionColoured()
        {
            return false;
        }


        public Action<object, EventArgs> OnAddItem 
        {
            get 
            { 
                return onAddItem; 
            }
            set 
            {
                // Assigning the same delegate again does nothing; the handler is stored everywhere
                // but wired to the button only on Android.
                if ( onAddItem == null || !onAddItem.Equals(value) ) 
                {
                    onAddItem = value;
                    if ( Device.RuntimePlatform == Device.Android )
                    {
                        AddNewItem.Clicked = onAddItem;
                    }                    
                }
            }
        }

        public EventHandler<ItemTappedEventArgs> OnItemTapped
        {
            get 
            { 
                return onItemTapped; 
            }
            set 
            {
                if ( onItemTapped == null || !onItemTapped.Equals(value) )
                {
                    onItemTapped = value;
                    MainListView.ItemTapped += onItemTapped;
                }
            }
        }

        public void SetCustomLabel(string message)
        {
            LabelNoItems.AddCustomText(message);
        }


        /// <summary>
        /// Runs per cell when its binding context changes; returns early until this view's context
        /// and the list exist.
        /// </summary>
        void ViewCell_BindingContextChanged(object sender, EventArgs e)
        {
            base.OnBindingContextChanged();
            if ( BindingContext == null || MainListView == null) return;


            ViewCell cell = (ViewCell)sender;
            Models.Item item = cell.BindingContext as Models.Item;

            if ( cell.BindingContext != null && !item.CanExport() )
            {
                foreach ( MenuItem mItem in cell.ContextActions )
                {
                    if ( mItem.Text.Equals(Localization.ListItemContextualExport) )
                    {
                        cell.ContextActions.Remove(mItem);
                        // Stopping right after Remove keeps the loop from enumerating a collection
                        // it just modified.
                        break;
                    }
                }
            }
        }
    }
}
