/*
 * Master/detail page for one survey that shows power plants, thermal plants or real-estate units,
 * depending on the mode passed to the constructor. The constructor stores the survey id and mode,
 * then InitToolbarItems builds the matching list and the toolbar actions. OnSizeAllocated works
 * out the orientation and calls ApplyLayout, which puts the list pane InnerSx and the detail pane
 * InnerDx side by side in landscape or stacked in portrait. ChangeSelectedItem, DeleteSelectedItem
 * and DeselectItemAndHideInnerDx are the public ways to change the detail pane. ObjectSelected and
 * ObjectViewModelSelected hold the current selection, which the toolbar actions and OnAppearing
 * share.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Runtime.Serialization.Json;

using AppSopralluoghi.Models;
using AppSopralluoghi.Views;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Views.PagesPanels;
using AppSopralluoghi.ViewModels.CentraliUnita;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    //Central Citiles Windows
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CentraliUnita : ContentPage
    {
        //Layout
        private int IDSopralluogo = 0;
        /// <summary>
        /// Last size applied, used by OnSizeAllocated to tell a rotation from other resizes.
        /// </summary>
        private double FWidth = 0;
        private double FHeight = 0;
        private StackLayout InnerSx = new StackLayout();
        /// <summary>
        /// The detail pane is kept across layout rebuilds, so the open detail survives ApplyLayout.
        /// Only ChangeSelectedItem and DeselectItemAndHideInnerDx replace its content.
        /// </summary>
        private StackLayout InnerDx = new StackLayout() { VerticalOptions = LayoutOptions.FillAndExpand };
        private StackOrientation Orientation;

        private CentraliUnitaMode Mode;

        private DetailCentraleDxTabs dxTabs = null;

        private Item ObjectSelected = null;
        private BaseViewModel ObjectViewModelSelected = null;
        private ItemsListView ListaCentrali = null;

        /// <summary>
        /// Set when the thermal plant edit page is pushed, so OnAppearing rebuilds the detail pane
        /// once on return.
        /// </summary>
        private bool WasTermicaModifyOpened = false;

        private Action<object, EventArgs> AzionePrincipale = null;
        private ToolbarItem LastAddItem = null;

        public CentraliUnita(int idSopralluogo, CentraliUnitaMode mode)
        {
            // Shared static flag, set before the list is created in InitToolbarItems.
            StaticUtils.NextListSelectionColoured = true;

            InitializeComponent();

            // Mode and IDSopralluogo must be assigned before InitToolbarItems, because its switch
            // picks the list type from Mode and passes the id to it.
            this.Mode = mode;

            //Layout
            this.IDSopralluogo = idSopralluogo;
            this.Title = StaticUtils.SopralluogoName;
            
            this.InitToolbarItems();           //Toolbar (Special : in various place where must be update (changed selection...)

            // Keeps the content inside the iOS safe area.
            On<iOS>().SetUseSafeArea(true);
        }

        private void InitToolbarItems()
        {
            //TOOLBAR ITEMS
            this.ToolbarItems.Add(StaticUtils.GetEditToolbarItem((object o, EventArgs ea) =>
            {
                // With no selection, the edit action shows a warning instead of navigating. Each
                // detail page gets a new view model built from the selected item and is pushed
                // without animation.
                if (ObjectSelected != null)
                {
                    if (this.Mode == CentraliUnitaMode.CentraliElettriche)
                        Navigation.PushAsync(new CentraleElettricaDetail(new CentraleElettricaViewModel(ObjectSelected, false)), false);
                    else if (this.Mode == CentraliUnitaMode.CentraliTermiche)
                    {
                        Navigation.PushAsync(new CentraleTermicaDetail(new CentraleTermicaViewModel(ObjectSelected, false)), false);
                        // The thermal edit page sets this flag so that OnAppearing refreshes the
                        // detail pane when the user comes back.
                        this.WasTermicaModifyOpened = true;
                    }
                    else
                        Navigation.PushAsync(new UnitaImmobiliareDetail(new UnitaImmobiliareViewModel(ObjectSelected, false)), false);
                }
                else
                    DisplayAlert(Localization.TitleWarningAlert, Localization.WarningAlertItemNotSelected, Localization.ButtonInformationAlert);
            }));

            // Indexed by (int)this.Mode, so the enum's numeric values must follow this order:
            // CentraliTermiche has to be 1 for the gallery to open on the thermal plants section.
            TipoSezioneImmagine[] tiposez = { TipoSezioneImmagine.CentraliElettriche, TipoSezioneImmagine.CentraliTermiche, TipoSezioneImmagine.UnitaImmobiliari };

            this.ToolbarItems.Add(StaticUtils.GetGalleryToolbarItem((object o, EventArgs ea) =>
            {
                Navigation.PushAsync(new Pages.Sopralluoghi.GalleriaFotografica(tiposez[(int)this.Mode]), false);
            }));

            // Builds the list for the current mode with this page as owner, and takes its add-item
            // handler as the main action. A mode outside these three leaves both ListaCentrali and
            // AzionePrincipale null.
            switch (Mode)
            {
                case CentraliUnitaMode.CentraliElettriche:
                    ListaCentrali = new DetailCentraliElettricheList(this.IDSopralluogo, this);
                    AzionePrincipale = ((DetailCentraliElettricheList)ListaCentrali).GetAddItemEvent();
                    break;
                case CentraliUnitaMode.CentraliTermiche:
                    ListaCentrali = new DetailCentraliTermicheList(this.IDSopralluogo, this);
                    AzionePrincipale = ((DetailCentraliTermicheList)ListaCentrali).GetAddItemEvent();
                    break;
                case CentraliUnitaMode.UnitaImmobiliari:
                    ListaCentrali = new DetailUnitaImmobiliariList(this.IDSopralluogo, this);
                    AzionePrincipale = ((DetailUnitaImmobiliariList)ListaCentrali).GetAddItemEvent();
                    break;
            }
            // Only on iOS, an add toolbar item is created with no child actions.
            // ChangeSelectedItem later swaps it for one that carries the selected item's tab
            // actions.
            if (Device.RuntimePlatform.Equals("iOS"))
                this.ToolbarItems.Add((LastAddItem = StaticUtils.GetNewToolbarItemCentraliUnita(this, Mode, AzionePrincipale, null, null)));
        }

        //In this way when changing tab (coming back) refresh reloads
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // On return from the thermal edit page, the detail pane is rebuilt for the same item.
            // The call passes null as the view model, so the loading indicator is not touched.
            // That call also overwrites ObjectViewModelSelected with null, so the saved value is
            // put back afterwards.
            if (this.WasTermicaModifyOpened)
            {
                this.WasTermicaModifyOpened = false;
                BaseViewModel selectedViewModel = this.ObjectViewModelSelected;
                ChangeSelectedItem(this.ObjectSelected, null);
                this.ObjectViewModelSelected = selectedViewModel;
            }
        }

        ///APPLY LAYOUT/////////////////////////////////////////////////////////
        private void ApplyLayout()
        {
            // Rebuilt from scratch on every call, since OnSizeAllocated runs it on each size
            // change. The grid's rows, columns and children are all cleared before the new ones
            // are added.
            this.InnerSx.Children.Clear();
            this.InnerGrid.Children.Clear();
            this.InnerGrid.ColumnDefinitions.Clear();
            this.InnerGrid.RowDefinitions.Clear();

            //Layout Parent
            AbsoluteLayout baseParent = new AbsoluteLayout { BackgroundColor = Color.White }; //White Background Brakepoint

            //Child Sx ABS
            StackLayout baseCentral = new StackLayout { Spacing = 0 };
            StaticUtils.SetAbsoluteFullScreen(baseCentral);
            {
                TitlePanel title = new TitlePanel();
                {
                    if (Mode == CentraliUnitaMode.CentraliElettriche)
                        title.TitleCaptionView.Text = Localization.ListTitlePowerPlants.ToUpper();
                    else if (Mode == CentraliUnitaMode.CentraliTermiche)
                        title.TitleCaptionView.Text = Localization.ListTitleTermicPlants.ToUpper();
                    else
                        title.TitleCaptionView.Text = Localization.ListTitleRealEstateUnits.ToUpper();
                }
                baseCentral.Children.Add(title);
                baseCentral.Children.Add(this.ListaCentrali);
            }
            baseParent.Children.Add(baseCentral);
            // Added after the list content so it is drawn in front of it inside the
            // AbsoluteLayout.
            baseParent.Children.Add(StaticUtils.GetDataFrame()); //Last for foreground
            this.InnerSx.Children.Add(baseParent);

            this.InnerGrid.Children.Add(this.InnerSx, 0, 0);

            //Total Grid
            if (this.Orientation == StackOrientation.Horizontal)
            {
                // Landscape uses two star columns, 40 and 60. At a width of 1000, the list gets
                // 400 and the detail gets 600.
                this.InnerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(40, GridUnitType.Star) });
                this.InnerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60, GridUnitType.Star) });
                this.InnerGrid.RowDefinitions.Add(new RowDefinition());

                this.InnerGrid.Children.Add(this.InnerDx, 1, 0);
            }
            else
            {
                // Portrait uses one column with two equal rows: the list on top, the detail below.
                this.InnerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                this.InnerGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Star) });
                this.InnerGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Star) });

                this.InnerGrid.Children.Add(this.InnerDx, 0, 1);
            }
        }


        //////////////EXTERNAL METHOD

        //MASTER/DETAIL
        public void DeleteSelectedItem()
        {
            // Acts only when both an item and its view model are selected. Every mode currently
            // just clears the selection and empties the detail pane.
            if (this.ObjectSelected != null && this.ObjectViewModelSelected != null)
            {
                if (Mode == CentraliUnitaMode.CentraliElettriche)
                {
                    DeselectItemAndHideInnerDx();
                }
                else if (Mode == CentraliUnitaMode.CentraliTermiche)
                {
                    DeselectItemAndHideInnerDx();
                }
                else if (Mode == CentraliUnitaMode.UnitaImmobiliari)
                {
                    DeselectItemAndHideInnerDx();
                }
            }
        }

        /// <summary>
        /// Replaces the detail pane with tabs for the new item. Passing null as the item still
        /// builds the tabs, but the iOS toolbar item is then left unchanged.
        /// </summary>
        public async void ChangeSelectedItem(Item newSelectedItem, BaseViewModel loadingViewModel)
        {
            try
            {
                this.ObjectSelected = newSelectedItem;
                this.ObjectViewModelSelected = loadingViewModel;

                //Layout Parent
                AbsoluteLayout baseParent = new AbsoluteLayout { BackgroundColor = Color.White, VerticalOptions = LayoutOptions.FillAndExpand }; //White Background Brakepoint

                //Crea elementi
                this.InnerDx.Children.Clear();

                this.dxTabs = new DetailCentraleDxTabs(Mode, newSelectedItem, this);
					
				if (Device.RuntimePlatform.Equals("iOS"))
                {
                    //Base Panel - IOS SPECIFIC NEW BUTTON
                    if (ObjectSelected != null)
                    {
                        // On iOS, the add button is replaced by one that also carries the new
                        // tabs' two child actions.
                        this.ToolbarItems.Remove(this.LastAddItem);
                        this.LastAddItem = StaticUtils.GetNewToolbarItemCentraliUnita(this, Mode, AzionePrincipale, dxTabs.azioneChild1, dxTabs.azioneChild2);
                        this.ToolbarItems.Add(this.LastAddItem);
                    }
                }

				StackLayout dxInner = new StackLayout();
				StaticUtils.SetAbsoluteFullScreen(dxInner);
				dxInner.Children.Add(dxTabs);

				baseParent.Children.Add(dxInner);
				// Added last so it sits in front of the tabs.
				baseParent.Children.Add(StaticUtils.GetDataFrame()); //Last for foreground

				//Aggiungi elementi
				this.InnerDx.Children.Add(baseParent);

				//Tab Selection
				dxTabs.Tabs.SetFirstTabAsSelected();
			}
			finally
			{
				// Runs in finally, so the loading indicator is hidden even when building the pane
				// throws. The assignment runs on a separate task and is awaited.
				if (loadingViewModel != null)
					await Task.Factory.StartNew(() => loadingViewModel.ShowLoadingIndicator = false);
			}
		}

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Both dimensions must change, as in a rotation from 800x1280 to 1280x800. A change to
            // only one of them keeps the previous orientation. A square size counts as vertical.
            if ((FWidth != width) && (FHeight != height)) //ROTAZIONE DISPOSITIVO
            {
                FWidth = width;
                FHeight = height;

                if (FWidth > FHeight)
                    Orientation = StackOrientation.Horizontal;
                else
                    Orientation = StackOrientation.Vertical;
            }

            // ApplyLayout runs on every size allocation, not only on a rotation.
            ApplyLayout();
        }

        /// <summary>
        /// Clears ObjectSelected but leaves ObjectViewModelSelected as it was. After this, the edit
        /// action shows the not-selected warning.
        /// </summary>
        public void DeselectItemAndHideInnerDx()
        {
            this.ObjectSelected = null;
            this.InnerDx.Children.Clear();
        }
    }
}
