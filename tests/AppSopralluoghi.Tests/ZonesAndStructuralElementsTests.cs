using System.IO;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

namespace AppSopralluoghi.Tests
{
    /// <summary>
    /// Unheated zones, heated non-calculated zones, structural elements with their dimension lines.
    /// </summary>
    public class ZonesAndStructuralElementsTests
    {
        // The two points of a new dimension, at (30, 30) and (30, 100) of the photo shown 600 wide,
        // stand at these pixels of the page (landscape tablet, density 1.5).
        const string Point1 = "480 142", Point2 = "480 247";

        /// <summary>
        /// Adds an inspection named Casa and opens it, so every test starts from an empty one.
        /// </summary>
        static void OpenInspection(TabletSession tablet)
        {
            tablet.Send("tap fab_add.png");
            tablet.Send("type EntryNome Casa");
            tablet.Send("back");
            tablet.Send("tap Casa");
        }

        /// <summary>
        /// Leaves the new zone open on its page; going back saves it.
        /// </summary>
        static void NewUnheatedZone(TabletSession tablet, string name)
        {
            OpenInspection(tablet);
            tablet.Send("tap Locali (0)");
            tablet.Send("tap fab_add.png");
            tablet.Send("type EntryNome " + name);
        }

        static string Photo(TabletSession tablet)
        {
            // One flat colour, so any pixel off the line can be checked against it.
            var file = Path.Combine(tablet.Sandbox, "wall.png");
            using (var image = new Image<Rgb24>(800, 600, new Rgb24(120, 130, 140)))
                image.SaveAsPng(file);
            return file;
        }

        [Fact]
        public void AnUnheatedZoneIsSavedWithItsFieldsAndCanBeDeleted()
        {
            using (var tablet = new TabletSession())
            {
                NewUnheatedZone(tablet, "Cantina");
                tablet.Send("pick tipo Sottotetto isolato");
                tablet.Send("pick pickerClassificazione E.2 Edificio adibito ad ufficio ed assimilabili");
                tablet.Send("tap check_off.png");

                Assert.Contains("row: Cantina | Sottotetto isolato", tablet.Send("back"));
                using (var store = tablet.Store())
                {
                    // The picker choices are stored as numbers rather than text; these are the
                    // values the chosen items must map to.
                    Assert.Equal(9, store.ExecuteScalar<int>("select Tipologia from ZoneNonRiscaldate where Nome = ?", "Cantina"));
                    Assert.Equal(4, store.ExecuteScalar<int>("select classificazione from ZoneNonRiscaldate where Nome = ?", "Cantina"));
                    // Tapping the unchecked box turns this flag on, so it reads back as true.
                    Assert.True(store.ExecuteScalar<bool>("select serraSolare from ZoneNonRiscaldate where Nome = ?", "Cantina"));
                }

                tablet.Send("tap delete.png");
                tablet.Send("answer Si");
                // The count shows zero again, so a deleted zone is no longer counted.
                Assert.Contains("row: Locali (0)", tablet.Send("back"));
                using (var store = tablet.Store())
                    Assert.Equal(3, store.ExecuteScalar<int>("select RecordsState from ZoneNonRiscaldate where Nome = ?", "Cantina"));
            }
        }

        [Fact]
        public void AHeatedZoneIsSavedWithTheTemperaturesItsClassificationFills()
        {
            using (var tablet = new TabletSession())
            {
                OpenInspection(tablet);
                tablet.Send("tap Zone non riscaldate non calcolate (0)");
                tablet.Send("tap fab_add.png");
                tablet.Send("type EntryNome Uffici");
                var detail = tablet.Send("pick pickerClassificazione E.2 Edificio adibito ad ufficio ed assimilabili");

                // Picking the classification fills both design temperatures on the page before
                // anything is saved.
                Assert.Contains("entry entryNumeric: 20", detail);
                Assert.Contains("entry entryNumeric: 26", detail);
                Assert.Contains("row: Uffici | E.2 Edificio adibito ad ufficio ed assimilabili", tablet.Send("back"));
                using (var store = tablet.Store())
                {
                    Assert.Equal(20, store.ExecuteScalar<double>("select tempProgettoInvernale from ZoneRiscaldateNonCalcolate where Nome = ?", "Uffici"));
                    Assert.Equal(26, store.ExecuteScalar<double>("select tempProgettoEstiva from ZoneRiscaldateNonCalcolate where Nome = ?", "Uffici"));
                }
            }
        }

        [Fact]
        public void HeatedZoneTemperaturesBeyondTheirLimitsAreSavedAtTheLimits()
        {
            using (var tablet = new TabletSession())
            {
                OpenInspection(tablet);
                tablet.Send("tap Zone non riscaldate non calcolate (0)");
                tablet.Send("tap fab_add.png");
                tablet.Send("type EntryNome Uffici");
                tablet.Send("type entryTempProgettoInvernale -150");
                // Decimals are typed with a comma; going over the upper limit raises an alert
                // naming 99,9.
                Assert.Contains("valore massimo superato nel campo 99,9", tablet.Send("type entryTempProgettoEstiva 123,4"));
                tablet.Send("back");

                using (var store = tablet.Store())
                {
                    // Going under the lower limit raises no asserted alert, yet -150 is stored as
                    // -100.
                    Assert.Equal(-100, store.ExecuteScalar<double>("select tempProgettoInvernale from ZoneRiscaldateNonCalcolate where Nome = ?", "Uffici"));
                    Assert.Equal(99.9, store.ExecuteScalar<double>("select tempProgettoEstiva from ZoneRiscaldateNonCalcolate where Nome = ?", "Uffici"));
                }
            }
        }

        [Fact]
        public void AStructuralElementKeepsItsPhotoWithTheDimensionLineDrawnOnIt()
        {
            using (var tablet = new TabletSession())
            {
                NewUnheatedZone(tablet, "Cantina");
                tablet.Send("photo " + Photo(tablet));
                tablet.Send("tap fab_add.png");
                tablet.Send("type EntryNome Parete");
                tablet.Send("pick PickerOrientamento N");
                tablet.Send("tap fab_add.png");
                // Point 1 to (230, 230), point 2 to (430, 100) of the photo as shown.
                tablet.Send("drag " + Point1 + " 780 442");
                // The drag is 600 page pixels, or 400 at density 1.5, so point 2 moves from x 30
                // to x 430.
                tablet.Send("drag " + Point2 + " 1080 247");
                tablet.Send("type valoreQuota 3,20");
                tablet.Send("pick coloreQuota Blu");
                Assert.Contains("row: quota  | 3,20", tablet.Send("back"));
                Assert.Contains("row: Parete", tablet.Send("back"));

                using (var store = tablet.Store())
                {
                    // Points are stored in the coordinates of the photo as shown, not in page or
                    // photo pixels, so this is 430.
                    Assert.Equal(430, store.ExecuteScalar<double>("select EndPointX from Quota"));
                    Assert.Equal(2, store.ExecuteScalar<int>("select Colore from Quota"));
                    Assert.Equal(5, store.ExecuteScalar<int>("select orientamento from ElementiStrutturali where Nome = ?", "Parete"));
                    var drawn = store.ExecuteScalar<byte[]>("select immagineConQuote from ElementiStrutturali where Nome = ?", "Parete");
                    using (var image = Image.Load<Rgb24>(drawn))
                    {
                        // The camera gives the photo at half size, 400 x 300, shown at 600 x 600: the line's
                        // middle, (330, 165) shown, is (220, 82) of the photo. Blue there, the photo elsewhere.
                        Assert.Equal(400, image.Width);
                        var line = image[220, 82];
                        // The plain photo has B - R = 140 - 120 = 20, so only a drawn line can
                        // pass this test.
                        Assert.True(line.B > line.R + 60, "no blue line at its middle: " + line);
                        var away = image[50, 250];
                        // Away from the line the pixel keeps the photo's red of 120.
                        Assert.InRange(away.R, 110, 130);
                    }
                }
            }
        }

        [Fact]
        public void AStructuralElementsPhotoOpensZoomed()
        {
            using (var tablet = new TabletSession())
            {
                NewUnheatedZone(tablet, "Cantina");
                tablet.Send("photo " + Photo(tablet));
                // The new element's page shows the taken photo.
                Assert.Contains("image Picture", tablet.Send("tap fab_add.png"));

                var zoom = tablet.Send("tap Picture");
                // Tapping the photo replaces the page with a zoomed view of the jpg file.
                Assert.DoesNotContain("image Picture", zoom);
                Assert.Matches(@"\[IMG_\d+_\d+\.jpg\]", zoom);
            }
        }

        [Fact]
        public void TheDimensionPageKeepsLandscapeWhileTheTabletIsTurnedAndTheTurnShowsOnceItIsLeft()
        {
            using (var tablet = new TabletSession())
            {
                NewUnheatedZone(tablet, "Cantina");
                tablet.Send("photo " + Photo(tablet));
                tablet.Send("tap fab_add.png");
                tablet.Send("tap fab_add.png");

                // While the dimension page is open, turning the tablet brings no prompt, because
                // the page stays in landscape.
                Assert.DoesNotContain("Ruota il dispositivo", tablet.Send("rotate"));
                tablet.Send("back");
                // Once the page is left the turn takes effect, so a new dimension is refused in
                // portrait.
                Assert.Contains("-- alert: Attenzione / Impossibile inserire la quota in modalità portrait", tablet.Send("tap fab_add.png"));
            }
        }

        [Fact]
        public void WithoutACameraANewStructuralElementIsWarnedOfAndClosedUnsaved()
        {
            using (var tablet = new TabletSession("camera = no"))
            {
                NewUnheatedZone(tablet, "Cantina");
                tablet.Send("photo " + Photo(tablet));

                Assert.Contains("-- alert: Attenzione / Non ci sono camere disponibili per questa operazione", tablet.Send("tap fab_add.png"));
                // After the warning the zone page comes back with its name kept.
                Assert.Contains("entry EntryNome: Cantina", tablet.Send("answer Continua"));
                Assert.Contains("row: Cantina", tablet.Send("back"));
                using (var store = tablet.Store())
                    Assert.Equal(0, store.ExecuteScalar<int>("select count(*) from ElementiStrutturali"));
            }
        }

        [Fact]
        public void ADimensionIsAddedOnlyInLandscapeAndSavedOnlyWhenAPointWasMoved()
        {
            using (var tablet = new TabletSession())
            {
                NewUnheatedZone(tablet, "Cantina");
                tablet.Send("photo " + Photo(tablet));
                tablet.Send("tap fab_add.png");
                tablet.Send("type EntryNome Parete");

                tablet.Send("rotate");
                // Adding is refused in portrait; turning back to landscape allows it.
                Assert.Contains("-- alert: Attenzione / Impossibile inserire la quota in modalità portrait", tablet.Send("tap fab_add.png"));
                tablet.Send("answer Continua");
                tablet.Send("rotate");

                tablet.Send("tap fab_add.png");
                tablet.Send("type valoreQuota 3,20");
                // Only a value was typed and no point was moved, so no dimension is saved.
                Assert.Contains("label: Nessun quota presente", tablet.Send("back"));
                using (var store = tablet.Store())
                    Assert.Equal(0, store.ExecuteScalar<int>("select count(*) from Quota"));
            }
        }
    }
}
