/*
 * Shows the real estate units of one parent through a view model that starts loading them as soon
 * as the view is built. When a unit is deleted, the parent page deselects its item and hides its
 * inner detail. Tapping a unit turns on the loading flag, fades in the activity indicator and then
 * passes the unit to the parent page. On Android, the add action opens a detail page for a new
 * unit of the same parent.
 */
using AppSopralluoghi.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailUnitaImmobiliariList : ItemsListView
	{
        int IDParent = 0;
        ViewModels.CentraliUnita.UnitaImmobiliariViewModel ViewModel = null;
        Pages.CentraliUnita.CentraliUnita ParentPage = null;

        public DetailUnitaImmobiliariList (int idParent, Pages.CentraliUnita.CentraliUnita parentPage)	: base() 
		{
			InitializeComponent ();
            IDParent = idParent;
            ParentPage = parentPage;
            SetCustomLabel(Resx.Localization.ListNoItemsRealEstatesMessage);
            BindingContext = ViewModel = new ViewModels.CentraliUnita.UnitaImmobiliariViewModel(parentPage, IDParent, true);
            ViewModel.OnItemDeleted += delegate (object sender, EventArgs e) { 
                ParentPage.DeselectItemAndHideInnerDx();
            };
            // Loading starts only after the delete handler is attached, and the command gets a
            // null parameter.
            ViewModel.LoadItemsCommand.Execute(null);
            // On other platforms this view leaves OnAddItem unchanged.
            if (Device.RuntimePlatform == Device.Android)
            {
                OnAddItem = GetAddItemEvent();
            }
            OnItemTapped += GetOnItemTapEvent();
        }

        /// <summary>
        /// Metodo che indica se colorare la riga nella posizione successiva a quella attualmente selezionata
        /// </summary>
        /// <returns>Flag per abilitare / disabilitare la colorazione della riga in successione</returns>
        protected override bool GetNextListSelectionColoured()
        {
            return true;
        }

        /// <summary>
        /// Evento scatenato dal tap sul pulsante di aggiunta in un OverlayElement
        /// </summary>
        public Action<object, EventArgs> GetAddItemEvent()
        {
            return ((o, ea) =>
            {
                IReadOnlyList<Xamarin.Forms.Page> listTopPage = (Navigation.NavigationStack);
                // A page is pushed when the stack is empty or its top page is not a unit detail,
                // so repeated add taps never stack two unit detail pages on top of each other.
                if (listTopPage.Count == 0 || listTopPage[listTopPage.Count - 1].GetType() != typeof(Pages.CentraliUnita.UnitaImmobiliareDetail))
                {
                    // The new unit is built from IDParent, and the push is not animated.
                    Navigation.PushAsync(new Pages.CentraliUnita.UnitaImmobiliareDetail(new ViewModels.CentraliUnita.UnitaImmobiliareViewModel(new UnitaImmobiliare(IDParent), true, ViewModel)), false);
                }
            });
        }

        private EventHandler<ItemTappedEventArgs> GetOnItemTapEvent()
        {
            return (async (o, e) => {
                // This is an exact type match, so taps on null items or on subclasses of
                // UnitaImmobiliare do nothing.
                if (e.Item != null && e.Item.GetType() == typeof(UnitaImmobiliare))
                {
                    await Task.Factory.StartNew(() => ViewModel.ShowLoadingIndicator = true);
                    await ActivityIndicator.FadeTo(1, 250);
                    // The selection changes only after the 250 ms fade has finished.
                    ParentPage.ChangeSelectedItem((Item)e.Item, ViewModel);
                }
            });
        }
    }
}
