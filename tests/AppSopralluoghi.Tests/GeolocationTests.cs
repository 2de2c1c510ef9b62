/*
 * Checks geolocation through a TabletSession: OpenGeolocation creates an inspection named Casa and
 * opens its Geolocalizzazione page, and a longpress command at a latitude and longitude stands for
 * the map gesture. The address fields come from the session's table of places, the default one
 * unless a places setting names another file, such as one written by Places. Stored values are
 * read with Columns after back leaves the page.
 */
using System;
using System.IO;
using Xunit;

namespace AppSopralluoghi.Tests
{
    /// <summary>
    /// Geolocation of an inspection: a long-press on the map stores the position, fills the address
    /// from the geocoder's places and makes the list thumbnail of the map.
    /// </summary>
    public class GeolocationTests
    {
        /// <summary>
        /// Only these columns are selected, so the Sopralluogo objects Query returns carry just
        /// these fields.
        /// </summary>
        const string Columns = "select Indirizzo, Civico, Cap, Comune, Provincia, Latitudine, Longitudine, ItemImage from Sopralluoghi";

        static void OpenGeolocation(TabletSession tablet)
        {
            tablet.Send("tap fab_add.png");
            tablet.Send("type EntryNome Casa");
            tablet.Send("back");
            tablet.Send("tap Casa");
            tablet.Send("tap Geolocalizzazione");
        }

        /// <summary>A table of places of the device, in a file of its own.</summary>
        static string Places(params string[] lines)
        {
            // A new GUID per file keeps tests from sharing or overwriting a table; each line is
            // latitude;longitude;address text, and the caller deletes the file.
            var file = Path.Combine(Path.GetTempPath(), "places-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(file, lines);
            return file;
        }

        [Fact]
        public void ALongPressAtAPlaceFillsItsAddressAndStoresThePositionAndAThumbnail()
        {
            using (var tablet = new TabletSession())
            {
                OpenGeolocation(tablet);
                var page = tablet.Send("longpress 41.9028 12.4964");

                Assert.Contains("entry EntryIndirizzo: Via del Corso", page);
                Assert.Contains("entry EntryCivico: 10", page);
                Assert.Contains("entry EntryCap: 00186", page);
                Assert.Contains("entry EntryComune: Roma", page);
                Assert.Contains("entry EntryProvincia: RM", page);
                tablet.Send("back");

                using (var store = tablet.Store())
                {
                    var inspection = store.Query<Models.Sopralluogo>(Columns)[0];
                    Assert.Equal("Via del Corso", inspection.Indirizzo);
                    Assert.Equal("RM", inspection.Provincia);
                    Assert.Equal(41.9028, inspection.Latitudine, 4);
                    Assert.Equal(12.4964, inspection.Longitudine, 4);
                    var jpeg = inspection.ItemImage;
                    // FF D8 opens every JPEG; the loop then finds the FF C0 baseline frame header,
                    // which after two length bytes and one precision byte holds the height at +5
                    // and +6 and the width at +7 and +8, big-endian: here 120x120.
                    Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { jpeg[0], jpeg[1] });
                    var frame = 2;
                    while (!(jpeg[frame] == 0xFF && jpeg[frame + 1] == 0xC0)) frame++;
                    Assert.Equal(120, jpeg[frame + 5] << 8 | jpeg[frame + 6]);
                    Assert.Equal(120, jpeg[frame + 7] << 8 | jpeg[frame + 8]);
                }
            }
        }

        [Fact]
        public void ANewTownAloneChangesTheInspectionsAddressLine()
        {
            using (var tablet = new TabletSession())
            {
                OpenGeolocation(tablet);
                tablet.Send("longpress 41.9028 12.4964");
                tablet.Send("back");
                tablet.Send("tap Geolocalizzazione");
                tablet.Send("type EntryComune Tivoli");
                tablet.Send("back");

                // The row reads name | street, number town (province), so only the town changes,
                // from Roma to Tivoli.
                Assert.Contains("row: Casa | Via del Corso, 10 Tivoli (RM)", tablet.Send("back"));
            }
        }

        [Fact]
        public void WithNoPlaceKnownALongPressStoresThePositionKeepsTheAddressAndWarns()
        {
            // With no-places.txt the geocoder finds no address, yet the position must still be
            // stored and the town typed before kept.
            using (var tablet = new TabletSession("places = no-places.txt"))
            {
                OpenGeolocation(tablet);
                tablet.Send("type EntryComune Pavia");
                var page = tablet.Send("longpress 45.1847 9.1582");

                Assert.Contains("-- alert: Attenzione / Problemi relativi alla geolocalizzazione", page);
                Assert.Contains("entry EntryComune: Pavia", page);
                tablet.Send("answer OK");
                tablet.Send("back");

                using (var store = tablet.Store())
                {
                    var inspection = store.Query<Models.Sopralluogo>(Columns)[0];
                    Assert.Equal("Pavia", inspection.Comune);
                    Assert.True(string.IsNullOrEmpty(inspection.Indirizzo));
                    Assert.Equal(45.1847, inspection.Latitudine, 4);
                    Assert.Equal(9.1582, inspection.Longitudine, 4);
                }
            }
        }

        [Fact]
        public void AnAddressWithoutAHouseNumberClearsTheNumberOfTheLastPlace()
        {
            var places = Places(
                "45.4642;9.1900;Piazza del Duomo, 1, 20122 Milano MI, Italia",
                "45.4340;12.3388;Piazza San Marco, 30124 Venezia VE, Italia");
            try
            {
                using (var tablet = new TabletSession("places = " + places))
                {
                    OpenGeolocation(tablet);
                    // 9.19 here and 9.1900 in the table name the same place, so the first press
                    // fills number 1 before the second place, which has none.
                    tablet.Send("longpress 45.4642 9.19");
                    var page = tablet.Send("longpress 45.434 12.3388");

                    Assert.Contains("entry EntryIndirizzo: Piazza San Marco", page);
                    // The entry's value must be empty; \r is dropped so the check holds with
                    // either line ending.
                    Assert.Contains("entry EntryCivico: \n", page.Replace("\r", ""));
                    Assert.Contains("entry EntryCap: 30124", page);
                    Assert.Contains("entry EntryComune: Venezia", page);
                    Assert.Contains("entry EntryProvincia: VE", page);
                }
            }
            finally
            {
                File.Delete(places);
            }
        }
    }
}
