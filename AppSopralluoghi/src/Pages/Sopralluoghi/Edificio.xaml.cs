/*
 * Shows one building as two panes in a grid: a left stack with the floor-count panel and the
 * selected floor's editor, and a canvas drawing of the floors beside it or below it, depending on
 * orientation. The floor stepper, the canvas taps and the floor editor's delete and renumber
 * callbacks all change SpecificModel.Piani and then rebuild the canvas through DrawEdificio.
 * ApplyLayout builds the whole page the first time it appears and again on each orientation
 * change. The stepper callback is attached in OnAppearing and detached in OnDisappearing, so it is
 * only live while the page is shown.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppSopralluoghi.ViewModels.Sopralluoghi;
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Views;
using AppSopralluoghi.Views.PagesPanels;
using AppSopralluoghi.Statics;
using Rectangle = Xamarin.Forms.Rectangle;
using AppSopralluoghi.ViewModels;

namespace AppSopralluoghi.Pages.Sopralluoghi
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Edificio: BaseItemDetail
    {
        /// <summary>
        /// Height given to one floor on the canvas; it stays 0 until the first orientation change
        /// sets it.
        /// </summary>
        public double HeightFloor { get; private set; }

        private EdificioViewModel SpecificViewModel;
        private Models.Edificio SpecificModel;
        private EdificioPiani EdificioPiani;
        private StackLayout InnerSx;
        private StackLayout InnerDx;
        private EdificioCanvas EDCanvas;
        private bool IsInitiated = false;
        /// <summary>
        /// Cleared by ExecuteDelete so that a stepper drop raised while the page resyncs after a
        /// delete does not remove floors a second time.
        /// </summary>
        private bool AllowStepperDelete = true;
        private ScrollView ScrollPiani;
        private EdificioPiano PianoAttuale;
        private ScrollView ScrollCanvas;
        public Edificio(ItemDetailViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
            this.Title = StaticUtils.SopralluogoName;
            this.SpecificViewModel = (EdificioViewModel)viewModel;
            this.SpecificModel = (Models.Edificio)SpecificViewModel.Item;
            this.InnerSx = new StackLayout() { BackgroundColor = Palette.LayoutBackGround };
            this.InnerDx = new StackLayout();
            this.EdificioPiani = new EdificioPiani(SpecificViewModel, new Action(() => { DrawEdificioNoForceRefresh(); })) { Margin = 20 };
            // The stepper callback is attached only in OnAppearing, so setting the starting count
            // here cannot reach StepperValueChangedCallback.
            this.EdificioPiani.StepperNumPiani.Value = this.SpecificModel.Piani.Count;
            this.ScrollPiani = new ScrollView();
            this.ToolbarItems.Add(StaticUtils.GetGalleryToolbarItem((o, ea) =>
            {
                this.Navigation.PushAsync(new GalleriaFotografica(Models.TipoSezioneImmagine.Edificio), false);
            }));
            this.OnOrientationChange = () => { DoOrientationChange(); };
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Paired with the Delegate.Remove in OnDisappearing; delegates compare by target and
            // method, so each appearance adds the handler once and each disappearance takes it
            // away.
            EdificioPiani.OnStepperValueChanged = (StepperValueChanged)Delegate.Combine(this.EdificioPiani.OnStepperValueChanged, new StepperValueChanged(StepperValueChangedCallback));

            // The full layout is built on the first appearance only; later rebuilds come from
            // DoOrientationChange or ExecuteDelete.
            if (!IsInitiated)
            {
                ApplyLayout();
            }
            IsInitiated = true;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            EdificioPiani.OnStepperValueChanged = (StepperValueChanged)Delegate.Remove(this.EdificioPiani.OnStepperValueChanged, new StepperValueChanged(StepperValueChangedCallback));
        }

        private void StepperValueChangedCallback(object sender, ValueChangedEventArgs e)
        {
            // The selection is cleared and the editor pane taken out because the selected floor
            // may be one that is about to be removed; a later canvas tap adds the pane back.
            this.SpecificModel.SetPianoSelected(null);
            if (this.ScrollPiani != null)
            {
                InnerSx.Children.Remove(ScrollPiani);
            }
            if (e.NewValue > e.OldValue)
            {
                Piano PianoN = null;
                // Example: OldValue 3 and NewValue 5 with three floors adds two floors, named
                // TitlePanelFloor plus " 3" and " 4", each with the default height.
                for(int i=0; i< (int)(e.NewValue- e.OldValue); i++)
                {
                    int NumeroPiano = this.SpecificModel.Piani.Count;
                    PianoN = new Piano(this.SpecificModel.IDSopralluogo, this.SpecificModel.Piani) { Altezza = Consts.AltezzaDefaultPiani, Nome = Resx.Localization.TitlePanelFloor + " " + NumeroPiano.ToString() };
                    this.SpecificModel.Piani.Add(PianoN);
                }
            }
            else
            {
                // Equal values fall into this branch and remove nothing; removal always takes
                // floors from the end of the list.
                if (this.SpecificModel.Piani.Count > 0 && AllowStepperDelete == true)
                {
                    for (int i = 0; i < (int)(e.OldValue - e.NewValue); i++)
                    {
                        this.SpecificModel.Piani.RemoveAt(this.SpecificModel.Piani.Count - 1);
                    }
                }
            }
            DrawEdificio(false);
            // The floor editor's stepper maximum is set to the last index only when more than one
            // floor exists.
            if (PianoAttuale != null && this.SpecificModel != null && this.SpecificModel.Piani != null && this.SpecificModel.Piani.Count > 1)
            {
                PianoAttuale.StepperNumPiano.Maximum = this.SpecificModel.Piani.Count - 1;
            }
        }
        private void DoOrientationChange()
        {
            // Example: portrait with FHeight 800 and UIScale 1 gives 400 * 0.9 = 360, which is
            // then split evenly over Consts.NUMEROPIANI floors.
            double height = Orientation == StackOrientation.Horizontal ? FHeight : (FHeight / 2);
            height *= (StaticUtils.UIScale *0.9);
            HeightFloor = height / Consts.NUMEROPIANI;

            ApplyLayout();
        }

        /// <summary>
        /// Removes one given floor and rebuilds the page. The flag is cleared while this runs
        /// because ApplyLayout resets the stepper to the new count, and that drop must not remove
        /// another floor.
        /// </summary>
        private void ExecuteDelete(Item model)
        {
            AllowStepperDelete = false;

            try
            {
                this.SpecificModel.SetPianoSelected(null);
                this.SpecificModel.Piani.Remove((Piano)model);
                ApplyLayout();
            }
            finally
            {
                AllowStepperDelete = true;
            }
        }

        /// <summary>
        /// Hands the renumbering to the view model, then redraws the canvas with ForceRefresh set.
        /// </summary>
        public void ChangeNumPiano(Piano piano, int deltapiano)
        {
            this.SpecificViewModel.ChangeNumPiano(piano, deltapiano);
            DrawEdificio(true);
        }
        private void ApplyLayout()
        {

            // Everything is cleared first so that the method can run again after an orientation
            // change without leaving duplicate children or grid definitions.
            InnerSx.Children.Clear();
            InnerDx.Children.Clear();
            InnerGrid.Children.Clear();
            InnerGrid.ColumnDefinitions.Clear();
            InnerGrid.RowDefinitions.Clear();


            AbsoluteLayout Pagina = new AbsoluteLayout
            {
                Margin = new Thickness(20, 20, 20, 0),
                BackgroundColor = Color.White
            };
            Pagina.Children.Add(EdificioPiani);
            Pagina.Children.Add(StaticUtils.GetDataFrame());

            this.InnerSx.Children.Add(Pagina);

            ScrollPiani.Content = GetLayoutPiani();
            InnerSx.Children.Add(ScrollPiani);

            // Landscape splits the grid into two equal columns and portrait into two equal rows;
            // DrawEdificio places the canvas in the second cell to match.
            if (Orientation == StackOrientation.Horizontal)
            {
                this.InnerGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(50, GridUnitType.Star) });
                this.InnerGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(50, GridUnitType.Star) });
                this.InnerGrid.RowDefinitions.Add(new RowDefinition());
            }
            else
            {
                this.InnerGrid.ColumnDefinitions.Add(new ColumnDefinition());
                this.InnerGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50, GridUnitType.Star) });
                this.InnerGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50, GridUnitType.Star) });
            }
            this.InnerGrid.Children.Add(InnerSx, 0, 0);

            DrawEdificio();
            // Resyncs the stepper with the list after the list may have changed outside the
            // stepper, as it does in ExecuteDelete.
            this.EdificioPiani.StepperNumPiani.Value = this.SpecificModel.Piani.Count;
        }

        /// <summary>
        /// Builds the editor pane for the selected floor and rebinds PianoAttuale to it. If more
        /// than one floor is marked selected, the last one wins. If none is selected, the first
        /// floor is marked and the method runs once more. With no floors it returns null.
        /// </summary>
        private StackLayout GetLayoutPiani()
        {
            StackLayout sLayout = null;
            foreach (Piano Piano in this.SpecificModel.Piani)
            {
                if (Piano.IsSelected == true)
                {
                    sLayout = new StackLayout
                    {
                        Padding = 20
                    };
                    AbsoluteLayout Pagina = new AbsoluteLayout
                    {
                        BackgroundColor = Color.White
                    };
                    // The count minus one is passed to the floor editor, which is the same
                    // last-index value used elsewhere for its stepper maximum.
                    this.PianoAttuale = new EdificioPiano(SpecificModel.Piani.Count - 1);
                    this.PianoAttuale.SetSafeBindingContext(this.SpecificViewModel, Piano);
                    this.PianoAttuale.BindingContext = Piano;
                    this.PianoAttuale.OnExecuteDelete = new ExecuteDelete((model => ExecuteDelete(model)));
                    this.PianoAttuale.OnChangeNumPiano = new ChangeNumPiano((piano, value) => ChangeNumPiano(piano, value));

                    Pagina.Children.Add(StaticUtils.GetDataFrame());
                    Pagina.Children.Add(this.PianoAttuale);

                    sLayout.Children.Add(Pagina);
                }
            }
            if (sLayout == null && this.SpecificModel.Piani.Count > 0)
            {
                this.SpecificModel.Piani[0].IsSelected = true;
                return GetLayoutPiani();
            }
            return sLayout;
        }

        private void DrawEdificioNoForceRefresh()
        {
            DrawEdificio();
        }

        private void DrawEdificio(bool ForceRefresh = false)
        {
            // Each call builds a new canvas and new wrappers; the old ones are dropped from the
            // grid.
            StackLayout StackEDCanvas = new StackLayout();
            // The previous canvas is taken out of the grid before the new one is added.
            if (this.EDCanvas != null)
            {
                // On Android the grid holds ScrollCanvas. Otherwise it holds the StackLayout that
                // is the canvas's parent, and ScrollCanvas stays null there.
                InnerGrid.Children.Remove(this.ScrollCanvas != null ? (View)this.ScrollCanvas : this.EDCanvas.Parent as View);
            }

            // Only when the floors outnumber Consts.NUMEROPIANI does the stack get an explicit
            // height. Example: HeightFloor 60 with 10 floors gives 60 * 10 * 0.7 = 420.
            if (this.SpecificModel.Piani.Count > Consts.NUMEROPIANI)
            {
                if (HeightFloor > 0)
                {
                    StackEDCanvas.HeightRequest = HeightFloor * this.SpecificModel.Piani.Count * 0.7;
                }
            }
            this.EDCanvas = new EdificioCanvas(this.SpecificViewModel, (float)HeightFloor)
            {
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // Multicast delegates run in the order they were combined, so the view model's
            // CanvasTapped updates the selection before the handler below reads GetSelectedPiano.
            this.EDCanvas.OnCanvasTap = (EventHandler<CanvasTappedEventArgs>)Delegate.Combine(this.EDCanvas.OnCanvasTap, new EventHandler<CanvasTappedEventArgs>(this.SpecificViewModel.CanvasTapped));

            this.EDCanvas.OnCanvasTap = (EventHandler<CanvasTappedEventArgs>)Delegate.Combine(this.EDCanvas.OnCanvasTap, new EventHandler<CanvasTappedEventArgs>((o, e) =>
            {
                // With no floor panel shown (none yet, or dropped with the last floor), the tap
                // builds it; otherwise the existing panel is rebound to the floor the view model
                // now reports as selected, and the canvas is redrawn to show it.
                if (this.PianoAttuale == null || ScrollPiani.Content == null)
                {
                    ScrollPiani.Content = GetLayoutPiani();
                }
                else
                {
                    SpecificViewModel.IsLoadingPiano = true;
                    this.PianoAttuale.SetSafeBindingContext(this.SpecificViewModel, this.SpecificViewModel.GetSelectedPiano());
                    DrawEdificio();
                    
                    int total = this.SpecificModel.Piani.Count - 1;
                    // With one floor, total is 0, so the maximum falls back to the count, 1; with
                    // no floors it becomes 0.
                    this.PianoAttuale.StepperNumPiano.Maximum = (total > 0) ? total : this.SpecificModel.Piani.Count;
                }
                if (!InnerSx.Children.Contains(ScrollPiani))
                {
                    InnerSx.Children.Add(ScrollPiani);
                }
            }));

            StackEDCanvas.Children.Add(this.EDCanvas);
            if (ForceRefresh == true)
            {
                InnerGrid.Children.Remove(StackEDCanvas);
            }

            // Only on Android is the canvas wrapped in a ScrollView and scrolled to its content
            // height, which is the bottom of the drawing.
            if (Device.RuntimePlatform.Equals("Android"))
            {
                this.ScrollCanvas = new ScrollView { Content = StackEDCanvas };
                if (this.Orientation == StackOrientation.Horizontal)
                {
                    this.InnerGrid.Children.Add(ScrollCanvas, 1, 0);
                }
                else
                {
                    this.InnerGrid.Children.Add(ScrollCanvas, 0, 1);
                }

                ScrollCanvas.ScrollToAsync(0, ScrollCanvas.Content.Height, false);
            }
            else
            {
                if (this.Orientation == StackOrientation.Horizontal)
                {
                    this.InnerGrid.Children.Add(StackEDCanvas, 1, 0);
                }
                else
                {
                    this.InnerGrid.Children.Add(StackEDCanvas, 0, 1);
                }
            }
        }

        /// <summary>
        /// The building panel's localized title is used as the default name.
        /// </summary>
        protected override string GetDefaultName()
        {
            return Resx.Localization.TitlePanelBuilding;
        }
    }
}
