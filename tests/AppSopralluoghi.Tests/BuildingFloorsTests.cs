/*
 * Drives the building page through a TabletSession by text commands, checking the screen text each
 * Send returns and the Edificio row of the session's store. OpenBuilding creates an inspection
 * named Casa, opens its building classification page and taps the floors stepper once per floor.
 * Each test then touches the canvas at the class summary's heights and sends back before
 * StoredFloors reads the saved floors.
 */
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using SkiaSharp;
using Xunit;

namespace AppSopralluoghi.Tests
{
    /// <summary>
    /// The building page of an inspection: its floors drawn on a canvas, edited, saved as the building's floors.
    /// On the default tablet each floor is about 100 pixels high, stacked from the bottom of the canvas:
    /// the ground floor holds y = 1050, the second floor y = 950.
    /// </summary>
    public class BuildingFloorsTests
    {
        /// <summary>
        /// Touches whatever floor is second from the bottom at that moment, so after a deletion or
        /// a move it need not be the floor named Piano 1.
        /// </summary>
        const string SecondFloor = "touch 480 950";

        /// <summary>
        /// The stepper starts at no floors: three taps give exactly the three floors the first test
        /// stores.
        /// </summary>
        static void OpenBuilding(TabletSession tablet, int floors)
        {
            tablet.Send("tap fab_add.png");
            tablet.Send("type EntryNome Casa");
            tablet.Send("back");
            tablet.Send("tap Casa");
            tablet.Send("tap Classificazione Edificio");
            for (var i = 0; i < floors; i++) tablet.Send("tap stepperNumPiani +");
        }

        static JArray StoredFloors(TabletSession tablet)
        {
            using (var store = tablet.Store())
                return JArray.Parse(store.ExecuteScalar<string>("select PianiSerialized from Edificio"));
        }

        static string[] Names(JArray floors) => floors.Select(f => (string)f["descrizione"]).ToArray();

        [Fact]
        public void ThreeFloorsWithTheSecondOneTallerAreStoredAndShownAgain()
        {
            using (var tablet = new TabletSession())
            {
                OpenBuilding(tablet, 3);
                tablet.Send(SecondFloor);
                // The height is typed with a comma, as the page shows it, and must be stored as
                // the number 4.5, while the untouched floors keep 3.0.
                tablet.Send("type entryAltezza 4,5");
                tablet.Send("back");

                var floors = StoredFloors(tablet);
                Assert.Equal(new[] { "Piano 0", "Piano 1", "Piano 2" }, Names(floors));
                Assert.Equal(new[] { 3.0, 4.5, 3.0 }, floors.Select(f => (double)f["altezza"]));

                var page = tablet.Send("tap Classificazione Edificio");
                Assert.Contains("stepper stepperNumPiani: 3", page);
                page = tablet.Send(SecondFloor);
                Assert.Contains("entry entryNome: Piano 1", page);
                Assert.Contains("entry entryAltezza: 4,5", page);

                // reopened and saved again, the floors still name their inspection (for the export)
                tablet.Send("back");
                // The first inspection of a fresh session has local key 1, and every floor's
                // nested sopralluogo must still hold it.
                Assert.All(StoredFloors(tablet), f => Assert.Equal(1, (int)f["sopralluogo"]["localKey"]));
            }
        }

        [Fact]
        public void TheFloorsDrawingIsWrittenToAPictureOfTheScreen()
        {
            using (var tablet = new TabletSession())
            {
                OpenBuilding(tablet, 2);

                var file = Path.Combine(tablet.Sandbox, "canvas.png");
                Assert.Contains("canvas: " + file, tablet.Screen);
                using (var picture = SKBitmap.Decode(file))
                {
                    // One pixel of each kind is enough: below 60 in every channel counts as dark,
                    // red above 200 with green and blue below 60 counts as red.
                    Assert.Contains(picture.Pixels, p => p.Red < 60 && p.Green < 60 && p.Blue < 60); // the floors' lines and names
                    Assert.Contains(picture.Pixels, p => p.Red > 200 && p.Green < 60 && p.Blue < 60); // the red height arrows
                }
            }
        }

        [Fact]
        public void ATouchSelectsTheFloorUnderItAndATouchAboveTheBuildingKeepsTheSelection()
        {
            using (var tablet = new TabletSession())
            {
                OpenBuilding(tablet, 2);

                Assert.Contains("entry entryNome: Piano 1", tablet.Send(SecondFloor));
                Assert.Contains("stepper stepperNumPiano: 1", tablet.Screen);
                Assert.Contains("entry entryNome: Piano 0", tablet.Send("touch 480 1050"));
                // y = 300 lies well above two floors stacked from 1050, so the touch hits no floor
                // and Piano 0 stays selected.
                Assert.Contains("entry entryNome: Piano 0", tablet.Send("touch 480 300"));
            }
        }

        [Fact]
        public void TheStepperRemovesTheTopFloorAndTheBinIconTheSelectedOneOnly()
        {
            using (var tablet = new TabletSession())
            {
                OpenBuilding(tablet, 4);
                // Of Piano 0 to Piano 3, the stepper drops Piano 3, then the bin drops the
                // selected Piano 1; names are not renumbered.
                tablet.Send("tap stepperNumPiani -");
                tablet.Send(SecondFloor);
                var page = tablet.Send("tap delete.png");
                Assert.Contains("stepper stepperNumPiani: 2", page);
                tablet.Send("back");

                Assert.Equal(new[] { "Piano 0", "Piano 2" }, Names(StoredFloors(tablet)));
            }
        }

        [Fact]
        public void AFloorAddedAfterTheLastOneWasDeletedShowsItsPanelAndTakesAHeightTypedWithADot()
        {
            using (var tablet = new TabletSession())
            {
                OpenBuilding(tablet, 1);
                tablet.Send("touch 480 1050");
                // Deleting the only floor leaves none; the floor the stepper adds next is named
                // Piano 0 again and must still open its panel when touched.
                tablet.Send("tap delete.png");
                tablet.Send("tap stepperNumPiani +");
                Assert.Contains("entry entryNome: Piano 0", tablet.Send("touch 480 1050"));
                // A dot typed as decimal separator is shown back with a comma and stored as 4.5.
                Assert.Contains("entry entryAltezza: 4,5", tablet.Send("type entryAltezza 4.5"));
                tablet.Send("back");

                Assert.Equal(4.5, (double)StoredFloors(tablet)[0]["altezza"]);
            }
        }

        [Fact]
        public void AFloorMovesUpToTheTopAndNoFurther()
        {
            using (var tablet = new TabletSession())
            {
                OpenBuilding(tablet, 3);
                tablet.Send(SecondFloor);
                tablet.Send("type entryNome Soffitta");
                // With three floors the top position is 2: the first tap moves Soffitta from 1 to
                // 2, the second leaves it there, so it is stored last.
                tablet.Send("tap stepperNumPiano +");
                var page = tablet.Send("tap stepperNumPiano +");
                Assert.Contains("stepper stepperNumPiano: 2", page);
                tablet.Send("back");

                Assert.Equal(new[] { "Piano 0", "Piano 2", "Soffitta" }, Names(StoredFloors(tablet)));
            }
        }

        [Fact]
        public void TheTickedGroundLevelAndItsHeightAreStored()
        {
            using (var tablet = new TabletSession())
            {
                OpenBuilding(tablet, 1);
                // Tapping the unticked box ticks the ground level, stored as 1, and the typed 2 is
                // stored as its height in metres.
                tablet.Send("tap check_off.png");
                tablet.Send("type entryLivelloTerreno 2");
                tablet.Send("back");

                using (var store = tablet.Store())
                {
                    Assert.Equal(1, store.ExecuteScalar<int>("select LivelloDelTerreno from Edificio"));
                    Assert.Equal(2, store.ExecuteScalar<int>("select LivelloDelTerrenoMetri from Edificio"));
                }
            }
        }
    }
}
