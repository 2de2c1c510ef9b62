/*
 * Code-behind for a map page where the user long-presses to pick a location for the current
 * inspection record. The long-press handler stores the coordinates on the shared model and moves
 * the marker, then reverse-geocodes them and splits the first returned address into street, house
 * number, postal code, municipality and province. A separate map callback stores a snapshot as the
 * item image. The search button re-centres the map on the stored coordinates, and tapping the hint
 * panel hides it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.Statics;
using AppSopralluoghi.Models;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.Sopralluoghi;
using AppSopralluoghi.Views;

namespace AppSopralluoghi.Pages.Sopralluoghi
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Geolocalizzazione : BaseItemDetail
    {
        /// <summary>
        /// Typed view of the view model passed to the constructor; every handler reads and writes
        /// the record through its SpecificModel.
        /// </summary>
        SopralluogoViewModel SpecificViewModel;
        Geocoder Geocoder;

        public Geolocalizzazione(ItemDetailViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
            Title = StaticUtils.SopralluogoName;
            Geocoder = new Geocoder();
            SpecificViewModel = viewModel as SopralluogoViewModel;

            // Both map events are wired here, so coordinates and snapshot bytes reach the model
            // only through these handlers.
            GeoMap.OnLongPressLocation += LongPressLocation;
            GeoMap.OnMapSnapshot += MapSnapshot;

            //Inizializzo la mappa con le info del viewModel
            GeoMap.LastMark = (new Position(SpecificViewModel.SpecificModel.Latitudine, SpecificViewModel.SpecificModel.Longitudine));

            Intestazione.Text = Resx.Localization.GeolocationTitle.ToUpper();


            // The toolbar button opens the photo gallery filtered to the geolocation image
            // section.
            ToolbarItems.Add(StaticUtils.GetGalleryToolbarItem((o, ea) =>
            {
                this.Navigation.PushAsync(new GalleriaFotografica(TipoSezioneImmagine.Geolocalizzazione), false);
            }));

            OnOrientationChange = DoOrientationChange;
        }

        protected override string GetDefaultName() => "";

        void DoOrientationChange()
        {
            // Only tablets switch the container's stacking direction when the orientation changes.
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                StackContainer.Orientation = Orientation;
            }
        }

        private void MapSnapshot(MemoryStream stream)
        {
            // A null stream leaves the existing item image unchanged.
            if (stream != null)
            {
                SpecificViewModel.SpecificModel.ItemImage = stream.ToArray();
            }
        }

        /// <summary>
        /// Coordinates and marker are updated before the geocoder call, so they are kept even if
        /// the lookup or parsing fails; any exception in this handler is caught and shown as a
        /// warning alert.
        /// </summary>
        private async void LongPressLocation(Position position)
        {
            try
            {
                //Aggiorno l'elemento del viewModel
                SpecificViewModel.SpecificModel.Latitudine = position.Latitude;
                SpecificViewModel.SpecificModel.Longitudine = position.Longitude;
                GeoMap.LastMark = new Position(position.Latitude, position.Longitude);

                var addresses = await GetAddressesForPosition(position);

                if (addresses != null)
                {
                    // Only the first address returned by the geocoder is parsed.
                    var local = addresses.GetEnumerator();
                    local.MoveNext();

                    //Ottengo l'indirizzo e lo visualizzo all'utente
                    var address = local.Current.Split('\n')[0];
                    SpecificViewModel.SpecificModel.Indirizzo = address;

                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        // On iOS the first line holds street plus house number, and the second
                        // holds postal code, municipality and province: "Via Roma 12" gives
                        // Indirizzo "Via Roma" and Civico "12".
                        var add = local.Current.Split('\n');
                        if(add.Length > 1)
                        {
                            //IOS
                            var info = add[0];
                            //Indirizzo Civico
                            int index = info.LastIndexOf(' ');
                            SpecificViewModel.SpecificModel.Indirizzo = info.Substring(0, index);
                            SpecificViewModel.SpecificModel.Civico = info.Substring(index + 1);
                            //CAP Comune Provincia
                            var local2 = add[1];
                            //CAP
                            if(local2.Length > 5)
                            {
                                SpecificViewModel.SpecificModel.Cap = local2.Substring(0, 5);
                                //Comune
                                var index1 = local2.IndexOf(' ');
                                var index2 = local2.LastIndexOf(' ');
                                // For "20121 Milano MI", index1 is 5 and index2 is 12, so the
                                // length is 15 - 6 - 3 = 6 and the substring from 6 is "Milano".
                                int lenght = local2.Length - (index1 + 1) - (local2.Length - index2);
                                local2 = local2.Substring(index1 + 1, lenght);
                                SpecificViewModel.SpecificModel.Comune = local2;
                            }
                        }
                        
                    }
                    else
                    {
                        local.MoveNext();
                        local.MoveNext();

                        // Here the first line is comma separated, for example "Via Roma, 12, 20121
                        // Milano MI, Italia", which gives four parts.
                        var splitted = SpecificViewModel.SpecificModel.Indirizzo.Split(',');

                        if (splitted.Length > 0)
                        {
                            SpecificViewModel.SpecificModel.Indirizzo = splitted[0].Trim();
                        }

                        var rimanente = string.Empty;

                        // More than three parts means a house number is present, so the postal
                        // code and town part moves to the third position; otherwise it is taken
                        // from the second.
                        if (splitted.Length > 3)
                        {
                            SpecificViewModel.SpecificModel.Civico = splitted[1].Trim();
                            rimanente = splitted[2].Trim();
                        }
                        else
                        {
                            SpecificViewModel.SpecificModel.Civico = string.Empty;
                            rimanente = splitted[1].Trim();
                        }

                        if (splitted.Length > 2)
                        {
                            SpecificViewModel.SpecificModel.Cap = rimanente.Split(' ')[0];
                        }

                        if (rimanente.Length > 0)
                        {   //rimanente è del tipo "CAP Comune PR": tolgo CAP e sigla della provincia e resta il comune
                            // For "20121 Milano MI" (15 chars) this takes 6 chars from index 6,
                            // giving "Milano", and the last two chars, "MI", as the province.
                            SpecificViewModel.SpecificModel.Comune = rimanente.Substring(6, rimanente.Length - 9);
                            SpecificViewModel.SpecificModel.Provincia = rimanente.Substring(rimanente.Length - 2, 2);
                        }
                    }
                }
            }
            catch
            {
                await DisplayAlert(Resx.Localization.TitleWarningAlert, Resx.Localization.WarningAlertProblemiGeoloc, Resx.Localization.ButtonInformationAlert);
            }
        }

        async Task<IEnumerable<string>> GetAddressesForPosition(Position position)
        {
            var possibleAddresses = await Geocoder.GetAddressesForPositionAsync(position);
            return possibleAddresses;
        }

        void ButtonSearch_Clicked(object sender, EventArgs e)
        {
            // The map is centred on the stored coordinates, not on any text typed into the address
            // fields.
            GeoMap.ViewAddress(SpecificViewModel.SpecificModel.Latitudine, SpecificViewModel.SpecificModel.Longitudine);
        }

        private void TapGestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
            // Clearing this flag on the model hides the long-press hint panel.
            SpecificViewModel.SpecificModel.ShowPanelLongPress = false;
        }
    }
}
