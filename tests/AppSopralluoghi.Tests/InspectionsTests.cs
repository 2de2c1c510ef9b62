using Xunit;

namespace AppSopralluoghi.Tests
{
    /// <summary>
    /// Inspections: create, edit, delete, and the inspection's menu.
    /// </summary>
    public class InspectionsTests
    {
        const string Live = "RecordsState < 3";

        static void AddInspection(TabletSession tablet, string name)
        {
            tablet.Send("tap fab_add.png");
            tablet.Send("type EntryNome " + name);
            tablet.Send("back");
        }

        [Fact]
        public void ANamedInspectionIsSavedWithItsSubjectsBuildingAndFirstWorkReport()
        {
            using (var tablet = new TabletSession())
            {
                AddInspection(tablet, "Casa Rossi");

                Assert.Contains("row: Casa Rossi", tablet.Screen);
                using (var store = tablet.Store())
                {
                    var id = store.ExecuteScalar<int>("select KeyId from Sopralluoghi where Nome = ?", "Casa Rossi");
                    Assert.Equal(5, store.ExecuteScalar<int>("select count(*) from Soggetti where IDSopralluogo = ?", id));
                    Assert.Equal(1, store.ExecuteScalar<int>("select count(*) from Edificio where IDSopralluogo = ?", id));
                    Assert.Equal(1, store.ExecuteScalar<int>("select count(*) from Rapportini where IDSopralluogo = ?", id));
                }
            }
        }

        [Fact]
        public void AnInspectionLeftWithoutANameIsNotSavedAndTheUserIsWarned()
        {
            using (var tablet = new TabletSession())
            {
                tablet.Send("tap fab_add.png");
                tablet.Send("type EntryNome  ");
                var list = tablet.Send("back");

                Assert.Contains("-- toast: Non è possibile aggiungere un elemento ulteriore", list);
                using (var store = tablet.Store())
                    Assert.Equal(0, store.ExecuteScalar<int>("select count(*) from Sopralluoghi"));
            }
        }

        [Fact]
        public void TheEmptyListAndTheNewInspectionPageAfterAnOpenedOneShowTheirOwnTexts()
        {
            using (var tablet = new TabletSession())
            {
                Assert.DoesNotContain("Nessuna immagine", tablet.Screen);
                AddInspection(tablet, "Casa Rossi");
                tablet.Send("tap Casa Rossi");
                tablet.Send("back");

                var detail = tablet.Send("tap fab_add.png");
                Assert.DoesNotContain("Casa Rossi", detail);
                Assert.Contains("label: Note\n", detail);
            }
        }

        [Fact]
        public void ATappedInspectionOpensItsMenuWhereItsNameCanBeChanged()
        {
            using (var tablet = new TabletSession())
            {
                AddInspection(tablet, "Casa Rossi");

                var menu = tablet.Send("tap Casa Rossi");
                Assert.Contains("row: Soggetti", menu);
                Assert.Contains("row: Verbale", menu);
                var detail = tablet.Send("tap Modifica");
                Assert.Contains("entry EntryNome: Casa Rossi", detail);
                tablet.Send("type EntryNome Casa Bianchi");
                tablet.Send("back");
                tablet.Send("back");

                Assert.Contains("row: Casa Bianchi", tablet.Screen);
                using (var store = tablet.Store())
                    Assert.Equal("Casa Bianchi", store.ExecuteScalar<string>("select Nome from Sopralluoghi"));
            }
        }

        [Fact]
        public void ASectionOverFiveCharactersIsRefusedAndAShorterOneIsStillSaved()
        {
            using (var tablet = new TabletSession())
            {
                tablet.Send("tap fab_add.png");
                tablet.Send("type EntryNome Casa");
                Assert.Contains("entry entrySezione: \n", tablet.Send("type entrySezione ABCDEF").Replace("\r", ""));
                tablet.Send("type entrySezione A7");
                tablet.Send("back");

                using (var store = tablet.Store())
                    Assert.Equal("A7", store.ExecuteScalar<string>("select sezione from Sopralluoghi"));
            }
        }

        [Fact]
        public void DeletingAnInspectionAsksFirstThenRemovesItAndItsRows()
        {
            using (var tablet = new TabletSession())
            {
                AddInspection(tablet, "Casa Rossi");

                Assert.Contains("-- alert:  / Cancella elemento [Si] [No]", tablet.Send("tap delete.png"));
                tablet.Send("answer No");
                using (var store = tablet.Store())
                    Assert.Equal(1, store.ExecuteScalar<int>("select count(*) from Sopralluoghi where " + Live));

                tablet.Send("tap delete.png");
                var list = tablet.Send("answer Si");

                Assert.DoesNotContain("row: Casa Rossi", list);
                using (var store = tablet.Store())
                {
                    Assert.Equal(0, store.ExecuteScalar<int>("select count(*) from Sopralluoghi where " + Live));
                    Assert.Equal(0, store.ExecuteScalar<int>("select count(*) from Soggetti where " + Live));
                    Assert.Equal(0, store.ExecuteScalar<int>("select count(*) from Rapportini"));
                }
            }
        }
    }
}
