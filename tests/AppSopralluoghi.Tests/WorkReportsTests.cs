using System;
using Xunit;

namespace AppSopralluoghi.Tests
{
    /// <summary>
    /// Work reports (rapportini) of an inspection: the menu entry, the hours popup, the persons, the delete.
    /// </summary>
    public class WorkReportsTests
    {
        /// <summary>A new inspection, its work reports page open with one report added (row 2).</summary>
        static TabletSession OpenReportsWithOneAdded()
        {
            var tablet = new TabletSession();
            tablet.Send("tap fab_add.png");
            tablet.Send("type EntryNome Casa");
            tablet.Send("back");
            tablet.Send("tap Casa");
            tablet.Send("tap Rapportini (1)");
            tablet.Send("tap fab_add.png");
            return tablet;
        }

        static string Store(TabletSession tablet, string column, string where)
        {
            using (var store = tablet.Store())
                return store.ExecuteScalar<string>("select " + column + " from Rapportini where " + where);
        }

        [Fact]
        public void AnAddedReportTakesItsHoursFromThePopupAndItsPersonsAndIsSavedOnLeaving()
        {
            using (var tablet = OpenReportsWithOneAdded())
            {
                Assert.Contains("== Rapportini Casa", tablet.Screen);
                tablet.Send("row 2 tap 1.00");
                Assert.Contains("-- popup PopupOreRapportini", tablet.Screen);
                tablet.Send("type entryOre 3");
                Assert.Contains("entry entryMinuti: 05", tablet.Send("type entryMinuti 5"));
                tablet.Send("tap OK");
                tablet.Send("row 2 tap NumeroPersone +");
                var menu = tablet.Send("back");

                Assert.Contains("row: Rapportini (2)", menu);
                Assert.Equal("3.05", Store(tablet, "OreMinuti", "Primo = 0"));
                Assert.Equal("2", Store(tablet, "NumeroPersone", "Primo = 0"));
                Assert.Equal("1.00", Store(tablet, "OreMinuti", "Primo = 1"));
            }
        }

        [Fact]
        public void AReportsTimeIsTypedIntoItsTimePickerAndSaved()
        {
            using (var tablet = OpenReportsWithOneAdded())
            {
                Assert.Contains("time timePicker: 10:30", tablet.Send("row 2 type timePicker 10:30"));
                tablet.Send("back");

                Assert.Equal(TimeSpan.FromMinutes(630).Ticks.ToString(), Store(tablet, "Ora", "Primo = 0"));
            }
        }

        [Fact]
        public void TheHoursPopupRevertsHoursOver200EvenPastAWholeNumberAndMinutesOver59()
        {
            using (var tablet = OpenReportsWithOneAdded())
            {
                tablet.Send("row 2 tap 1.00");
                tablet.Send("type entryOre 200");
                tablet.Send("type entryOre 201");
                tablet.Send("type entryOre 99999999999");
                tablet.Send("type entryMinuti 45");
                var popup = tablet.Send("type entryMinuti 60");
                Assert.Contains("entry entryOre: 200", popup);
                Assert.Contains("entry entryMinuti: 45", popup);

                tablet.Send("tap OK");
                tablet.Send("back");
                Assert.Equal("200.45", Store(tablet, "OreMinuti", "Primo = 0"));
            }
        }

        [Fact]
        public void OnlyTheSelectedReportsAfterTheFirstAreDeletedAndOnlyOnConfirmation()
        {
            using (var tablet = OpenReportsWithOneAdded())
            {
                tablet.Send("row 1 tap check_off.png");
                tablet.Send("row 2 tap check_off.png");
                Assert.Contains("-- alert:  / Cancellare elemento? [Si] [No]", tablet.Send("tap Cancella"));
                tablet.Send("answer No");
                Assert.Equal("0", Store(tablet, "count(*)", "RecordsState = 3"));

                tablet.Send("tap Cancella");
                tablet.Send("answer Si");
                var menu = tablet.Send("back");

                Assert.Contains("row: Rapportini (1)", menu);
                Assert.Equal("3", Store(tablet, "RecordsState", "Primo = 0"));
                Assert.Equal("0", Store(tablet, "RecordsState", "Primo = 1"));
            }
        }
    }
}
