using Xunit;

namespace AppSopralluoghi.Tests
{
    /// <summary>
    /// Subjects of an inspection and the qualified technician settings.
    /// </summary>
    public class SubjectsAndSettingsTests
    {
        [Fact]
        public void TheTechniciansSettingsAreKeptAcrossARestart()
        {
            using (var tablet = new TabletSession())
            {
                tablet.Send("menu");
                tablet.Send("tap Rapportino Pozzo Caldo");
                tablet.Send("type EntryNome Mario");
                tablet.Send("type EntryCognome Verdi");
                tablet.Send("menu");
                tablet.Send("tap Sopralluoghi");

                tablet.Restart();
                tablet.Send("menu");
                var settings = tablet.Send("tap Rapportino Pozzo Caldo");

                Assert.Contains("entry EntryNome: Mario", settings);
                Assert.Contains("entry EntryCognome: Verdi", settings);
            }
        }

        [Fact]
        public void ASubjectEditedOnItsCardIsSavedOnLeaving()
        {
            using (var tablet = new TabletSession())
            {
                tablet.Send("tap fab_add.png");
                tablet.Send("type EntryNome Casa");
                tablet.Send("back");
                tablet.Send("tap Casa");
                var subjects = tablet.Send("tap Soggetti");
                Assert.Contains("tab: Altro", subjects);
                Assert.Contains("label: ARCHITETTO/PROGETTISTA", subjects);

                tablet.Send("type entryCognome Neri");
                tablet.Send("back");

                using (var store = tablet.Store())
                    Assert.Equal("Neri", store.ExecuteScalar<string>("select Cognome from Soggetti where Tipo = 0"));
            }
        }
    }
}
