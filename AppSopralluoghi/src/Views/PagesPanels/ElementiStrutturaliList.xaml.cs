/*
 * Shows the structural elements of the zone held by a parent detail view model and opens their
 * detail pages. The constructor takes the zone from the parent view model, builds a list view
 * model for it and starts loading at once, then wires two handlers: add (Android only) and tap.
 * Adding first calls AddOrUpdate on the parent, then pushes a blank element detail page. Tapping
 * pushes the detail page of the tapped element in edit mode.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.Models;
using AppSopralluoghi.Pages.Sopralluoghi;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.Sopralluoghi;
using AppSopralluoghi.Statics;

namespace AppSopralluoghi.Views.PagesPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ElementiStrutturaliList : ItemsListView
    {
        private TipoParentZona TipoParent;
        private ElementiStrutturaliViewModel ViewModel;
        private ItemDetailViewModel ParentViewModel;
        /// <summary>
        /// Read through ParentViewModel each time, so it needs ParentViewModel to be set first.
        /// </summary>
        private Item Zona
        {
            get => ParentViewModel.Item;
        }

        public ElementiStrutturaliList(TipoParentZona tipoParent, ItemDetailViewModel parentViewModel) : base()
        {

            InitializeComponent();
            TipoParent = tipoParent;
            ParentViewModel = parentViewModel;
            SetCustomLabel(AppSopralluoghi.Resx.Localization.ListNoItemsElementoStrutturale);

            

            BindingContext = ViewModel = new ElementiStrutturaliViewModel(Zona, true, TipoParent);
            ViewModel.LoadItemsCommand.Execute(null);

            // On other platforms OnAddItem stays unset here, so this class adds no add action for
            // them.
            if (Device.RuntimePlatform == Device.Android)
            {
                OnAddItem = GetAddItemEvent();
            }
            OnItemTapped += GetOnItemTapEvent();

        }

        /// <summary>
        /// The returned handler passes TipoParent, the zone's KeyId and the selected inspection id
        /// to the new element, and flags it as new with true.
        /// </summary>
        public Action<object, EventArgs> GetAddItemEvent()
        {
            return async (o, ea) =>
            {

                ParentViewModel.AddOrUpdate();

                var navigationStack = this.Navigation.NavigationStack;
                // Skips the push when the top page is already an element detail, so repeated add
                // taps do not stack duplicate pages.
                if (navigationStack.Count == 0 || navigationStack[navigationStack.Count - 1].GetType() != typeof(ElementoStrutturaleDetail))
                {
                    await this.Navigation.PushAsync(new ElementoStrutturaleDetail(
                        new ElementoStrutturaleViewModel(
                            new ElementoStrutturale(TipoParent, Zona.KeyId, StaticUtils.IDSopralluogoSelected),
                            true, ViewModel)), false);

                }
            };
        }

        private EventHandler<ItemTappedEventArgs> GetOnItemTapEvent()
        {
            return async (o, e) =>
            {

                // Matches the exact runtime type, so a null item or a subclass of
                // ElementoStrutturale opens nothing.
                if (e.Item != null && e.Item.GetType() == typeof(ElementoStrutturale))
                {
                    await this.Navigation.PushAsync(new ElementoStrutturaleDetail(
                    new ElementoStrutturaleViewModel((Item)e.Item,
                        false, ViewModel)), false);
                }

            };
        }

    }
}
