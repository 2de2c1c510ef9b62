using System;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using AppSopralluoghi.ViewModels.Sopralluoghi;
using System.Threading.Tasks;
using AppSopralluoghi.Views;
using AppSopralluoghi.Statics;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppSopralluoghi.ViewModels;

namespace AppSopralluoghi.Pages.Sopralluoghi
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ImmagineDetail : BaseItemDetail
    {

        /// <summary>
        /// This is null if the BindingContext is not an ImmagineViewModel, and SpecificModel would
        /// then throw.
        /// </summary>
        private ImmagineViewModel SpecificViewModel { get { return this.BindingContext as ImmagineViewModel; } }

        private Immagine SpecificModel { get { return this.SpecificViewModel.Item as Immagine; } }

        public ImmagineDetail(ItemDetailViewModel viewModel) : base(viewModel)
        {
            // Se bisogna fare qualcosa in inizializzazione bisogna fare qui
            // OCCHIO! Non puoi chiamare il costruttore Async
            InitializeComponent();

            // Set the items before SelectedIndex, because the picker clamps the index to the items
            // it already holds.
            this.PickerSezione.ItemsSource = Consts.TipoSezioneImmagine_IT;

            // TipoSezione is used directly as an index into the list set above, so stored values
            // must follow the order of Consts.TipoSezioneImmagine_IT.
            this.PickerSezione.SelectedIndex = this.SpecificModel.TipoSezione;

            // On Android a new photo starts from the constructor without waiting for it. iOS does
            // the same from OnAppearing instead.
            if (Device.RuntimePlatform == Device.Android && SpecificViewModel.IsNew == true)
            {
                // Sul Android questo causa un blocco, per mantenere solo una
                //  esperienza utente simile con IOS facciamo
                // comparire la foto direttamente come se fosse già scattata
                this.TakePhoto();
            }
        }

        protected override void OnDisappearing()
        {
            // The chosen section goes back to the model only when the user leaves the page, and
            // only if it changed.
            if (this.PickerSezione.SelectedIndex != this.SpecificModel.TipoSezione)
            {
                this.SpecificModel.TipoSezione = this.PickerSezione.SelectedIndex;
            }

            base.OnDisappearing();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // IMPORTANTE!!!!!
            /// DA NOTARE CHE SE QUESTO MODALE VIENE LANCIATO DA
            /// ApplicazioneSopralluoghiHomepage blocca la UI che fa lo spostamento della
            /// modale, di conseguenza lo spostamento della modale non finirà mai
            /// e modale rimarrà in mezzo allo Schermo :(

            if (Device.RuntimePlatform == Device.iOS && this.SpecificViewModel.IsNew == true)
            {
                // Sul IOS faccio scomparire lo stack in modo che la foto non sia vuota
                // Da sapere che se rimomino vuoto e lo lascio, la modale non scompare più!)
                this.stack.IsVisible = false;

                /// Se non posiziono le foto qui(quindi se non viene invocato da OnAppearing(),
                ///     il metodo resta bloccato)
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // This is posted to the main thread so the camera opens only after the page
                    // has finished appearing.
                    await this.TakePhoto();
                });
            }
        }

        

        void TapGestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
            this.Navigation.PushAsync(new ZoomImmagine(this.SpecificModel));
        }

        private async Task TakePhoto()
        {

            ErrorAlert _ea = null;

            try
            {
                this.ActivityIndicatorContainer.IsVisible = true;

                _ea = await Photo.TakeAndAddPhoto(
                   this.SpecificModel,
                   _ea,
                   StaticUtils.IDSopralluogoSelected,
                   false);

                this.ActivityIndicatorContainer.IsVisible = false;

                if (_ea != null)
                {
                    // No photo was saved, so the new entry is abandoned as below.
                    await _ea.DisplayErrorAlert(this);
                    await this.Navigation.PopAsync();
                }
                else
                {
                    // devo sapere se il file è stato salvato! 
                    if (!string.IsNullOrEmpty(this.SpecificModel.Nomefile))
                    {
                        // The name fields appear only once a file name shows the photo was saved.
                        this.LabelNome.IsVisible = true;
                        this.EntryNome.IsVisible = true;
                    }
                    else
                    {
                        // No saved photo means nothing to describe, so the new entry is abandoned
                        // and the page closes.
                        await this.Navigation.PopAsync();
                    }
                }
            }
            catch (Exception e)
            {
                _ea = new ErrorAlert()
                {
                    EAMessage = e.Message,
                    EATitle = "Error on TakePhoto"
                };
                // Hide the busy overlay before the alert, or it would cover the page.
                this.ActivityIndicatorContainer.IsVisible = false;
                _ea.DisplayErrorAlert(this);
            }
        }

        protected override string GetDefaultName()
        {
            // New images start with an empty default name.
            return "";
        }
    }
}
