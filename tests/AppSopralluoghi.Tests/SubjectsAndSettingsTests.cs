/*
 * Checks the subjects of an inspection and the qualified technician settings through TabletSession
 * commands, asserting on the screens and on the Soggetti table of the app's store. Settings typed
 * under Rapportino Pozzo Caldo must outlive a restart and fill the technician card when Ricarica
 * tecnici abilitati is tapped. A subject card is saved on leaving, and deleting a subject marks
 * its row instead of removing it. OpenSubjects gives the shared setup of one inspection named Casa
 * with its subjects page open.
 */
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
                // Rapportino Pozzo Caldo is the settings page whose fields are typed here; leaving
                // it for Sopralluoghi comes before the restart.
                tablet.Send("tap Rapportino Pozzo Caldo");
                tablet.Send("type EntryNome Mario");
                tablet.Send("type EntryCognome Verdi");
                tablet.Send("menu");
                tablet.Send("tap Sopralluoghi");

                // The app is stopped and started again on the same sandbox, so only what it stored
                // survives.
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

                // Typed into the card shown first, then saved by the back; the row with Tipo = 0
                // holds the surname.
                tablet.Send("type entryCognome Neri");
                tablet.Send("back");

                using (var store = tablet.Store())
                    Assert.Equal("Neri", store.ExecuteScalar<string>("select Cognome from Soggetti where Tipo = 0"));
            }
        }

        static void OpenSubjects(TabletSession tablet)
        {
            tablet.Send("tap fab_add.png");
            tablet.Send("type EntryNome Casa");
            tablet.Send("back");
            tablet.Send("tap Casa");
            tablet.Send("tap Soggetti");
        }

        [Fact]
        public void AnOtherSubjectIsAddedThenDeletedOnlyOnceTheUserConfirms()
        {
            using (var tablet = new TabletSession())
            {
                OpenSubjects(tablet);
                tablet.Send("tap Altro");
                tablet.Send("tap nuovo_soggetto.png");
                // The new subject's type is picked as DELEGATO; the store keeps it with Tipo = 5
                // and the same text in TipoDescr.
                tablet.Send("pick pickerTipo DELEGATO");
                tablet.Send("type EntryNome Gino");
                var others = tablet.Send("back");
                Assert.Contains("label: DELEGATO", others);
                Assert.Contains("entry EntryNome: Gino", others);
                using (var store = tablet.Store())
                    Assert.Equal("DELEGATO", store.ExecuteScalar<string>("select TipoDescr from Soggetti where Tipo = 5 and Nome = ? and RecordsState < 3", "Gino"));

                tablet.Send("tap delete.png");
                // No keeps the subject and its card open.
                tablet.Send("answer No");
                // the card kept after No still saves what is typed into it
                tablet.Send("type EntryNome Gina");
                tablet.Send("back");
                using (var store = tablet.Store())
                    Assert.Equal(1, store.ExecuteScalar<int>("select count(*) from Soggetti where Tipo = 5 and Nome = 'Gina' and RecordsState < 3"));

                tablet.Send("tap Soggetti");
                tablet.Send("tap Altro");
                tablet.Send("tap delete.png");
                // Si deletes the subject, and the other subjects tab falls back to its empty
                // message.
                others = tablet.Send("answer Si");
                Assert.DoesNotContain("Gina", others);
                Assert.Contains("Nessun Soggetto Presente", others);
                using (var store = tablet.Store())
                    Assert.Equal(3, store.ExecuteScalar<int>("select RecordsState from Soggetti where Tipo = 5 and Nome = ?", "Gina"));
            }
        }

        [Fact]
        public void TheTechnicianCardIsFilledFromTheSettingsOnceTheyAreSaved()
        {
            using (var tablet = new TabletSession())
            {
                OpenSubjects(tablet);
                tablet.Send("tap Tecnico Abilitato");
                tablet.Send("type EntryNome Luca");
                // While no technician settings are saved, reloading leaves the name typed on the
                // card.
                var card = tablet.Send("tap Ricarica tecnici abilitati");
                Assert.Contains("entry EntryNome: Luca", card);

                tablet.Send("back");
                tablet.Send("menu");
                tablet.Send("tap Rapportino Pozzo Caldo");
                tablet.Send("type EntryNome Mario");
                tablet.Send("pick pickerTitolo Diploma di geometra");
                // Fills the settings with a name, a title and a registration number, which are
                // saved on leaving through the menu.
                tablet.Send("type entryNumeroIscrizione 77");
                tablet.Send("menu");
                tablet.Send("tap Sopralluoghi");
                tablet.Send("tap Casa");
                tablet.Send("tap Soggetti");
                tablet.Send("tap Tecnico Abilitato");
                // The reload now copies the settings into the card, replacing Luca with Mario.
                card = tablet.Send("tap Ricarica tecnici abilitati");
                Assert.Contains("entry EntryNome: Mario", card);
                Assert.Contains("picker pickerTitolo: Diploma di geometra", card);
                tablet.Send("back");

                using (var store = tablet.Store())
                {
                    // After the back saves the card, its row holds the reloaded values, with the
                    // picked title stored as 4.
                    var technician = store.Query<Models.Soggetto>("select * from Soggetti where Tipo = 4")[0];
                    Assert.Equal("Mario", technician.Nome);
                    Assert.Equal(4, technician.Titolo);
                    Assert.Equal("77", technician.NumeroIscrizione);
                }
            }
        }
    }
}
