/*
 * Shows a list of transport groups beside a detail panel for the selected group, laid out in the
 * grid InnerGrid. The list (ListaGruppi) and the right-hand panel (InnerDx) live for the whole
 * page, and ApplyLayout re-places them in the grid whenever the page size is allocated.
 * ChangeSelectedItem fills InnerDx with tabs for the chosen item and, on iOS, swaps the add button
 * for one that also knows the tabs' action. DeselectItemAndHideInnerDx empties the panel again.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using AppSopralluoghi.Models;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.Statics;
using System.Threading.Tasks;
using AppSopralluoghi.Views.PagesPanels;
using AppSopralluoghi.Resx;
using AppSopralluoghi.ViewModels.GruppiTrasporto;

namespace AppSopralluoghi.Pages.GruppiTrasporto
{
    public class GruppiDiTrasportoPageViewModel : Helpers.ObservableObject
    {
        private bool showLoadingIndicator;
        public bool ShowLoadingIndicator
        {
            get => showLoadingIndicator;
            set => SetProperty(ref showLoadingIndicator, value);
        }

        public GruppiDiTrasportoPageViewModel()
        {
        }
    }


    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GruppiDiTrasporto : ContentPage
    {
        GruppiDiTrasportoPageViewModel ViewModel;
        int IDSopralluogo;
        double FWidth;
        double FHeight;

        StackLayout InnerSx;
        StackLayout InnerDx;
        StackOrientation Orientation;

        DetailGruppiTrasportoDxTabs dxTabs;
        private BaseViewModel ObjectViewModelSelected;
        Models.Item ObjectSelected;
        Views.ItemsListView ListaGruppi;
        System.Action<object, System.EventArgs> AzionePrincipale;

        ToolbarItem LastAddItem;

        public GruppiDiTrasporto()
        {
            StaticUtils.NextListSelectionColoured = true;
            
            InitializeComponent();
            // The chained assignment makes BindingContext and the ViewModel field the same
            // instance.
            BindingContext = 
                ViewModel = new GruppiDiTrasportoPageViewModel();
            InnerSx = new StackLayout();
            this.InnerDx = new StackLayout()
            {
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            Title = StaticUtils.SopralluogoName;
            IDSopralluogo = StaticUtils.IDSopralluogoSelected;


            // ListaGruppi is created inside InitToolbarItems, and ApplyLayout puts it into the
            // grid, so this has to run in the constructor, before the page is sized.
            InitToolbarItems();

            // Set the page to respect safe area margins.
            On<iOS>().SetUseSafeArea(true);
        }

        private void InitToolbarItems()
        {

            // Edit opens the detail page for the current selection, or shows a warning when
            // nothing is selected.
            ToolbarItems.Add(StaticUtils.GetEditToolbarItem((o, ea) =>
            {
                if (ObjectSelected != null)
                {
                    Navigation.PushAsync(new GruppoDiTrasportoDetail(new GruppoDiTrasportoViewModel(ObjectSelected, false)), false);
                }
                else
                    DisplayAlert(Localization.TitleWarningAlert, Localization.WarningAlertItemNotSelected, Localization.ButtonInformationAlert);
            }));

            this.ToolbarItems.Add(StaticUtils.GetGalleryToolbarItem((o, ea) =>
            {
                Navigation.PushAsync(new Pages.Sopralluoghi.GalleriaFotografica(TipoSezioneImmagine.GruppiTrasporto), false);
            }));

            ListaGruppi = new DetailGruppiTrasportoList(this);

            // The add action comes from the list and is kept so ChangeSelectedItem can rebuild the
            // iOS add button with it.
            AzionePrincipale = ((DetailGruppiTrasportoList)ListaGruppi).GetAddItemEvent();

            // Only on iOS is an add button put in the toolbar; LastAddItem keeps it so it can be
            // removed and replaced later.
            if (Device.RuntimePlatform.Equals("iOS"))
            {
                ToolbarItems.Add(LastAddItem = StaticUtils.GetNewToolbarItemGruppiTrasporto(this, AzionePrincipale));
            }

        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Both dimensions must change for orientation to be recomputed: rotating 600x800 to
            // 800x600 switches to horizontal, but 800x600 to 800x700 keeps the old orientation and
            // sizes.
            if (FWidth != width && FHeight != height)
            {
                FWidth = width;
                FHeight = height;
                if (FWidth > FHeight)
                    Orientation = StackOrientation.Horizontal;
                else
                    Orientation = StackOrientation.Vertical;

            }

            // The layout is rebuilt on every size allocation, even when the orientation is
            // unchanged.
            ApplyLayout();
            

        }

        public void DeleteSelectedItem()
        {
            // Nothing happens unless both the item and its loading view model were set by
            // ChangeSelectedItem.
            if (ObjectSelected != null && ObjectViewModelSelected != null)
            {
                var itemViewModel = ListaGruppi.BindingContext as BaseViewModel;

                DeselectItemAndHideInnerDx();
            }
        }
        /// <summary>
        /// Replaces the detail panel with tabs for the given item; the finally block hides the
        /// loading indicator of the passed view model even if building the panel throws.
        /// </summary>
        public async void ChangeSelectedItem(Item newSelectedItem, BaseViewModel loadingViewModel)
        {
            try
            {
                ObjectSelected = newSelectedItem;
                ObjectViewModelSelected = loadingViewModel;

                var mainLayout = new AbsoluteLayout()
                {
                    BackgroundColor = Color.White,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                InnerDx.Children.Clear();
                dxTabs = new DetailGruppiTrasportoDxTabs(newSelectedItem, this);
                if (Device.RuntimePlatform.Equals("iOS"))
                {
                    if (ObjectSelected != null)
                    {

                        // The previous add button is replaced by one built with both the list's
                        // add action and the first child action of the new tabs.
                        this.ToolbarItems.Remove(LastAddItem);
                        LastAddItem = StaticUtils.GetNewToolbarItemGruppiTrasporto(this, AzionePrincipale, dxTabs.azioneChild1);

                        this.ToolbarItems.Add(LastAddItem);
                    }
                }
                

                InnerDx.Children.Clear();

                var mainLayoutSx = new StackLayout();
                StaticUtils.SetAbsoluteFullScreen(mainLayoutSx);
                mainLayoutSx.Children.Add(dxTabs);

                mainLayout.Children.Add(mainLayoutSx);

                // Added after the content, so it is layered over it in the absolute layout.
                mainLayout.Children.Add(StaticUtils.GetDataFrame());

                InnerDx.Children.Add(mainLayout);


                // Each new selection opens on the first tab.
                dxTabs.Tabs.SetFirstTabAsSelected();
            }
            finally
            {
                if (loadingViewModel != null)
                    await Task.Factory.StartNew(() => loadingViewModel.ShowLoadingIndicator = false);
            }
        }
        private void ApplyLayout()
        {
            // Rows, columns and children are all cleared and rebuilt from scratch, with a new
            // title panel each time; ListaGruppi and InnerDx are reused, so the selected item's
            // detail stays shown across rotations.
            InnerSx.Children.Clear();

            InnerGrid.Children.Clear();

            InnerGrid.ColumnDefinitions.Clear();
            InnerGrid.RowDefinitions.Clear();

            var mainLayout = new AbsoluteLayout()
            {
                BackgroundColor = Color.White
            };

            var layoutSx = new StackLayout()
            {
                Spacing = 0
            };

            StaticUtils.SetAbsoluteFullScreen(layoutSx);

            TitlePanel p = new TitlePanel();
            p.TitleCaptionView.Text = Resx.Localization.ListTitleGruppiTrasporto.ToUpper();
            layoutSx.Children.Add(p);

            layoutSx.Children.Add(ListaGruppi);

            
            mainLayout.Children.Add(layoutSx);

            mainLayout.Children.Add(StaticUtils.GetDataFrame());

            InnerSx.Children.Add(mainLayout);

            InnerGrid.Children.Add(InnerSx, 0, 0);

            if (Orientation == StackOrientation.Horizontal)
            {

                InnerGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(40, GridUnitType.Star) });
                InnerGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(60, GridUnitType.Star) });
                InnerGrid.RowDefinitions.Add(new RowDefinition());

                InnerGrid.Children.Add(InnerDx, 1, 0);
            }
            else
            {
                InnerGrid.ColumnDefinitions.Add(new ColumnDefinition());
                InnerGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50, GridUnitType.Star) });
                InnerGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50, GridUnitType.Star) });

                InnerGrid.Children.Add(InnerDx, 0, 1);
            }



        }

        public void DeselectItemAndHideInnerDx()
        {
            ObjectSelected = null;

            // After this InnerDx is empty until ChangeSelectedItem fills it again.
            InnerDx.Children.Clear();
        }
    }
}
