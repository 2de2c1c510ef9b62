/*
 * Lets the user place and edit one dimension line ("quota") over a survey image by dragging two
 * endpoint handles, with a live preview of the dimension between them. InitQuotes puts the two
 * QuotePoint handles into imageLayout, wires their events and draws the other quotes onto
 * quotesLayer through the list view model. On iOS the preview and the stored coordinates are
 * updated when a handle is released; on other platforms the preview is redrawn on every handle
 * refresh. RefreshEvent picks the path for the current platform, and the colour picker, value
 * entry and taps all go through it.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.Sopralluoghi;
using AppSopralluoghi.Views;
using AppSopralluoghi.Views.PagesPanels;
using Plugin.DradeVo.FileHelper;
using SkiaSharp;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Consts = AppSopralluoghi.Statics.Consts;

namespace AppSopralluoghi.Pages.Sopralluoghi {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditQuoteImmagine : BaseItemDetail {
        /// <summary>
        /// Supplies the parent object's image and draws the quote layer for the whole list.
        /// </summary>
        QuoteViewModel ListaViewModel;
        /// <summary>
        /// The two draggable endpoints; their RefreshedCenter is the position read when the view
        /// model is updated or the preview is drawn.
        /// </summary>
        QuotePoint Punto1, Punto2;
        /// <summary>
        /// The preview currently shown in imageLayout, replaced on each DrawQuote.
        /// </summary>
        QuoteWithArrows PreviewQuote;
        ManageQuoteImageSize mgQuote;
        public EditQuoteImmagine(ItemDetailViewModel viewModel, QuoteViewModel listaViewModel) : base(viewModel) {
            InitializeComponent();
            mgQuote = new ManageQuoteImageSize();
            ListaViewModel = listaViewModel;
            using (SKBitmap SourceImg = SKBitmap.Decode(CrossFileHelper.Current.ReadByteFile(ListaViewModel.ParentObject.ImageRuntime))) {
                ratio = (double)SourceImg.Width / Picture.Width;
            }
            // The chosen index is mapped to a colour key through the order of the dictionary's key
            // list, so the picker entries must follow that order. After the colour is written to
            // the model, the preview is redrawn.
            StaticUtils.SetPickerToDictionary(coloreQuota, Consts.ColoreQuote_IT, SpecificModel.Colore, () => {
                SpecificModel.Colore = Consts.ColoreQuote_IT.Keys.ToList()[coloreQuota.SelectedIndex];
                RefreshEvent();
            }, SpecificViewModel.IsNew);

            InitQuotes();

            OnOrientationChange = DoOrientationChange;
        }
        QuotaViewModel SpecificViewModel => BindingContext as QuotaViewModel;
        Models.Quota SpecificModel => SpecificViewModel.Item as Models.Quota;
        double ratio = 1;


        /// <summary>
        /// Resizes Picture to the size suggested for the page dimensions, redraws the quote layer
        /// and shows the rotate panel only in vertical orientation.
        /// </summary>
        void DoOrientationChange() {
            Point suggestedSize = mgQuote.SuggestImageSize(Width, Height);
            Picture.HeightRequest = suggestedSize.Y;
            Picture.WidthRequest = suggestedSize.X;
            if (SpecificViewModel.IsNew) {
                ListaViewModel.DrawQuotesLayer(quotesLayer);
            } else {
                ListaViewModel.DrawQuotesLayer(quotesLayer, SpecificModel.KeyId);
            }
            SpecificViewModel.ShowPanelRotate = Orientation == StackOrientation.Vertical;
        }

        void InitQuotes() {
            // For an existing quote, the handle start positions come from the saved model; a new
            // quote keeps whatever the view model already holds.
            if (!SpecificViewModel.IsNew) {
                SpecificViewModel.Punto1StartX = (float)SpecificModel.StartPointX;
                SpecificViewModel.Punto1StartY = (float)SpecificModel.StartPointY;
                SpecificViewModel.Punto2StartX = (float)SpecificModel.EndPointX;
                SpecificViewModel.Punto2StartY = (float)SpecificModel.EndPointY;
            }
            // Removes the old handles first, so that calling this again after save-and-new does
            // not leave stale handles on the image.
            if (Punto1 != null) {
                imageLayout.Children.Remove(Punto1);
            }
            if (Punto2 != null) {
                imageLayout.Children.Remove(Punto2);
            }
            imageLayout.Children.Add(Punto1 = QuotePoint.CreateNew(SpecificViewModel.Punto1StartX, SpecificViewModel.Punto1StartY, Picture));
            imageLayout.Children.Add(Punto2 = QuotePoint.CreateNew(SpecificViewModel.Punto2StartX, SpecificViewModel.Punto2StartY, Picture));
            Punto1.Pressed += Punto_Pressed;
            Punto2.Pressed += Punto_Pressed;

            Punto1.Refresh += Punto_Refresh;
            Punto2.Refresh += Punto_Refresh;
            Punto1.Released += Punto_Released;
            Punto2.Released += Punto_Released;
            if (SpecificViewModel.IsNew) {
                ListaViewModel.DrawQuotesLayer(quotesLayer);
            } else {
                ListaViewModel.DrawQuotesLayer(quotesLayer, SpecificModel.KeyId);
            }
        }

        /// <summary>
        /// Copies both handle centres into the view model, so they are the start positions if
        /// InitQuotes runs again. The guard covers calls made before the page is fully set up.
        /// </summary>
        private void Punto_Released() {
            if (SpecificViewModel == null || Punto1 == null || Punto2 == null) return;
            SpecificViewModel.Punto1StartX = (float)Punto1.RefreshedCenter.X;
            SpecificViewModel.Punto1StartY = (float)Punto1.RefreshedCenter.Y;
            SpecificViewModel.Punto2StartX = (float)Punto2.RefreshedCenter.X;
            SpecificViewModel.Punto2StartY = (float)Punto2.RefreshedCenter.Y;

            // On iOS the preview is drawn only here, because Punto_Refresh does nothing on that
            // platform.
            if (Device.RuntimePlatform.Equals(Device.iOS)) {
                DrawQuote();
            }
        }

        private void Punto_Pressed() {
            if (SpecificViewModel.ShowPanelDragVertex) {
                SpecificViewModel.ShowPanelDragVertex = false;
            }
        }

        private void Punto_Refresh() {
            // iOS skips drawing while dragging and relies on Punto_Released instead.
            if (Device.RuntimePlatform.Equals(Device.iOS)) return;
            if (SpecificViewModel != null && Punto1 != null && Punto2 != null) {
                DrawQuote();
            }
        }

        void DrawQuote() {
            // The IndexOf check handles the first call, when no preview has been added yet, and
            // keeps at most one preview in the layout.
            if (imageLayout.Children.IndexOf(PreviewQuote) > -1) {
                imageLayout.Children.Remove(PreviewQuote);
            }
            imageLayout.Children.Add(PreviewQuote = QuoteWithArrows.CreateNew(Punto1.RefreshedCenter, Punto2.RefreshedCenter, SpecificModel.Colore, SpecificModel.valoreQuota));
        }

        protected override void OnAppearing() {
            base.OnAppearing();
            // An existing quote gets its preview at once; a new one waits for the first drag or
            // edit.
            if (!SpecificViewModel.IsNew) {
                RefreshEvent();
            }
            // Locks the page to landscape while it is shown; OnDisappearing sends the message that
            // allows both orientations again.
            MessagingCenter.Send(this, Consts.MessFixLandscape);
        }
        protected override void OnDisappearing() {
            // Saves the displayed picture size on the model alongside the point coordinates taken
            // on that picture.
            SpecificModel.WidthImmagineRiferimento = Picture.Width;
            SpecificModel.HeightImmagineRiferimento = Picture.Height;
            MessagingCenter.Send(this, Consts.MessAllowBothOrientation);
            base.OnDisappearing();
        }
        private void TapGestureRecognizer_Tapped(object sender, System.EventArgs e) {
            RefreshEvent();
        }

        private void EntryKeybNoSuggestionsView_TextChanged(object sender, TextChangedEventArgs e) {
            RefreshEvent();
        }
        /// <summary>
        /// On iOS this goes through Punto_Released, which also stores the coordinates before
        /// drawing, and on other platforms through Punto_Refresh.
        /// </summary>
        void RefreshEvent() {
            if (Device.RuntimePlatform.Equals(Device.iOS)) {
                Punto_Released();
            } else {
                Punto_Refresh();
            }
        }
        protected override string GetDefaultName() {
            return "Quota ";
        }

        private void GestureRecognizer_Tapped(object sender, System.EventArgs e) {
            SpecificViewModel.ShowPanelDragVertex = false;
        }

        /// <summary>
        /// Records the reference size before AddAndNew, rebuilds the handles for the new item, then
        /// resets the name to "quota ", clears the value and selects the first colour.
        /// </summary>
        private void BtnSaveAndNew_Clicked(object sender, System.EventArgs e) {
            SpecificModel.WidthImmagineRiferimento = Picture.Width;
            SpecificModel.HeightImmagineRiferimento = Picture.Height;
            SpecificViewModel.AddAndNew();
            InitQuotes();
            Nome.Text = SpecificModel.Nome = GetDefaultName().ToLower();
            valoreQuota.Text = SpecificModel.valoreQuota = "";
            coloreQuota.SelectedIndex = 0;
        }
    }
}
