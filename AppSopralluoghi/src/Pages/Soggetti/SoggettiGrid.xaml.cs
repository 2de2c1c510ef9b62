/*
 * Shows the subjects of one inspection as a grid of detail cards, one or two columns wide. The
 * constructor builds the list view model from the given subject types and loads its items.
 * OnSizeAllocated picks the column count, and ApplyLayout rebuilds the grid. GetCell wraps each
 * item in a card whose SoggettoViewModel is cached in ViewModelList by KeyId; the cache is reused
 * across rebuilds, pruned by ItemDeleted, and each entry goes through AddOrUpdate when the page
 * disappears. Altri cards can delete, and the technician grid has a paste toolbar item.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.Soggetti;
using AppSopralluoghi.Views.PagesPanels;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.Soggetti
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SoggettiGrid : ContentPage
    {
        /// <summary>
        /// Ceiling of item count over column count: 5 items in 2 columns gives 5/2+1 = 3 rows,
        /// while 4 items give exactly 2.
        /// </summary>
        private int NumRow => ViewModel.Items.Count % NumCol == 0 ? ViewModel.Items.Count / NumCol : ViewModel.Items.Count / NumCol + 1;

        #region fields
        private double FHeight;
        private double FWidth;
        private bool DueColonne = true;
        /// <summary>
        /// Kept in step with DueColonne by OnSizeAllocated, and drives both the row count and cell
        /// placement in ApplyLayout.
        /// </summary>
        private int NumCol = 1;
        private AppSopralluoghi.ViewModels.Soggetti.SoggettiViewModel ViewModel;
        private List<AppSopralluoghi.ViewModels.Soggetti.SoggettoViewModel> ViewModelList = new List<AppSopralluoghi.ViewModels.Soggetti.SoggettoViewModel>();
        private bool IsAltri;
        private bool IsTecnico;
        /// <summary>
        /// Item count seen at the last rebuild in CollectionChanged; because it starts at 0, the
        /// first change that leaves any item triggers a rebuild.
        /// </summary>
        private int oldnumber = 0;
        private ToolbarItem ToolbarReloadTech;
        /// <summary>
        /// Rebound in GetCell to each new card's LoadFromProperties, so with several items only the
        /// card built last receives a paste.
        /// </summary>
        private LoadTecnico OnLoadTecnico;
        /// <summary>
        /// Stops the new-subject page from being pushed twice: AddItem clears it and OnAppearing
        /// sets it again.
        /// </summary>
        private bool CanTap;
        #endregion

        #region constructor
        public SoggettiGrid(int idSopralluogo, TipoSoggetto[] tipi)
        {
            InitializeComponent();
            // Each flag holds only when exactly one type is passed; a mixed array leaves both
            // false and gives the generic grid.
            IsAltri = (tipi.Length == 1 && tipi[0] == TipoSoggetto.Altri);
            IsTecnico = (tipi.Length == 1 && tipi[0] == TipoSoggetto.TecnicoAbilitato);
            ViewModel = new AppSopralluoghi.ViewModels.Soggetti.SoggettiViewModel(tipi, idSopralluogo, IsAltri);
            ViewModel.LoadItemsCommand.Execute(null);
            ViewModel.OnItemDeleted += ItemDeleted;
            // Only the Altri grid rebuilds on collection changes; other grids lay out again only
            // on a size change.
            if (IsAltri)
                ViewModel.Items.CollectionChanged += CollectionChanged;
            BindingContext = ViewModel;

            // On Android, adding goes through the page's button, shown only for Altri; on iOS it
            // goes through the toolbar item added below.
            if (Device.RuntimePlatform == Device.Android)
                AddNewSubjectButton.Clicked = AddItem;

            if (Device.RuntimePlatform == Device.Android)
                AddNewSubjectButton.IsVisible = IsAltri;
            LabelNoItems.AddCustomText(Localization.ListNoItemsSubjectsMessage);

            if (Device.RuntimePlatform == Device.iOS)
                this.ToolbarItems.Add(StaticUtils.GetNewToolbarItem(AddItemFromToolbar));

            this.ToolbarItems.Add(StaticUtils.GetGalleryToolbarItem((o, ea) => Navigation.PushAsync(new Pages.Sopralluoghi.GalleriaFotografica(TipoSezioneImmagine.Soggetti), false)));

            this.On<iOS>().SetUseSafeArea(true);
        }
        #endregion

        #region overrides
        private void AddItemFromToolbar(object o, EventArgs ea)
        {
            // When hosted in a TabbedPageSoggetti, this switches to its third child before opening
            // the new subject.
            if (this.Parent is TabbedPageSoggetti tp)
                tp.CurrentPage = tp.Children[2];
            AddItem(o, ea);
        }

        private void AddItem(object o, EventArgs ea)
        {
            if (CanTap)
            {
                CanTap = false;
                // The new Soggetto takes the list's parent id and Tipo 5, and its view model is
                // created with true and the list view model.
                Navigation.PushAsync(new SoggettoDetail(new SoggettoViewModel(new Soggetto(ViewModel.IDParent) { Tipo = 5 }, true, ViewModel)),false);
            }
        }
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Rebuilds only when both dimensions differ from the stored pair; since both start at
            // 0, the first nonzero allocation always rebuilds.
            if (FHeight != height && FWidth != width)
            {
                FWidth = width;
                FHeight = height;
                // Two columns are used only on a tablet in landscape, and never for the technician
                // grid.
                DueColonne = !IsTecnico && width > height && Device.Idiom == TargetIdiom.Tablet;
                NumCol = DueColonne ? 2 : 1;
                ApplyLayout();
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Added on every appearance and removed in OnDisappearing, so the item is present only
            // while the page is shown.
            if (IsTecnico)
                this.ToolbarItems.Add(ToolbarReloadTech = StaticUtils.GetPasteTecnicoToolbarItem(PasteTech));
            CanTap = true;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Every cached card view model is passed to AddOrUpdate, so edits made in the cards
            // are handed on when leaving the page.
            foreach (SoggettoViewModel ss in ViewModelList)
                ss.AddOrUpdate();

            if (IsTecnico)
                this.ToolbarItems.Remove(ToolbarReloadTech);
        }

        private void PasteTech(object sender, EventArgs ea) => OnLoadTecnico?.Invoke();
        #endregion

        #region other methods
        private void ApplyLayout()
        {
            // Cards are rebuilt from scratch; their state survives only through the view models
            // cached in ViewModelList.
            GridSoggetti.Children.Clear();
            GridSoggetti.ColumnDefinitions.Clear();
            GridSoggetti.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            if (DueColonne)
                GridSoggetti.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            GridSoggetti.RowDefinitions.Clear();
            for (int i = 0; i < NumRow; i++)
                GridSoggetti.RowDefinitions.Add(new RowDefinition());

            int row = 0;
            int col = 0;
            foreach (var item in ViewModel.Items)
            {
                GridSoggetti.Children.Add(GetCell((Soggetto)item), col, row);
                // Fills rows left to right: with two columns, items land at (0,0), (1,0), (0,1)
                // and so on.
                if (col < NumCol - 1)
                    col++;
                else
                {
                    col = 0;
                    row++;
                }
            }
        }

        private View GetCell(Soggetto model)
        {
            var abslayout = new AbsoluteLayout
            {
                VerticalOptions = LayoutOptions.Fill,
                MinimumHeightRequest = 400,
                Margin = 5,
                BackgroundColor = Color.White
            };
            if (IsTecnico)
                abslayout.HorizontalOptions = LayoutOptions.Center;
            else
                abslayout.HorizontalOptions = LayoutOptions.FillAndExpand;

            // Lookup by KeyId keeps one view model per item across rebuilds, so edits are not lost
            // when the orientation changes.
            SoggettoViewModel vm = ViewModelList.FirstOrDefault(w => w.Item.KeyId == model.KeyId);
            if (vm == null)
            {
                vm = new SoggettoViewModel(model, false, ViewModel);
                ViewModelList.Add(vm);
            }
            var panel = new DetailSoggetto(vm, false);

            // Only Altri cards get a delete handler, which forwards the item to the list's
            // DeleteItemCommand.
            if (IsAltri)
                panel.OnExecuteDelete = new ExecuteDelete(ExecuteDelete);

            if (IsTecnico)
                OnLoadTecnico = panel.LoadFromProperties;

            // The panel fills the AbsoluteLayout and is added after the frame, so it draws above
            // it.
            StaticUtils.SetAbsoluteFullScreen(panel);
            abslayout.Children.Add(StaticUtils.GetDataFrame());
            abslayout.Children.Add(panel);
            return abslayout;
        }

        private void ExecuteDelete(Item model)
        {
            ViewModel?.DeleteItemCommand.Execute(model);
        }

        private void ItemDeleted(object sender, EventArgs e)
        {
            // Drops the cached view model of the deleted item so that it is no longer saved in OnDisappearing;
            // a card whose delete is declined keeps it.
            ViewModelList.RemoveAll(w => !ViewModel.Items.Any(i => i.KeyId == w.Item.KeyId));
        }

        private void CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Rebuilds only when the count changes; a replace or move that keeps the count leaves
            // the grid as it is.
            if (ViewModel != null && ViewModel.Items.Count != oldnumber)
            {
                oldnumber = ViewModel.Items.Count;
                ApplyLayout();
            }
        }
        #endregion
    }
}
