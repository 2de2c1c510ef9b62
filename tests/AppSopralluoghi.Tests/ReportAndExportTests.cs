/*
 * Drives the app through TabletSession commands to check the inspection report, its signing in an
 * outside signature app, the zip exports and the import of a PDF shared into the app. Each test
 * builds its inspection by sending commands, then asserts on the screen text that Send returns and
 * on the app's SQLite store opened through Store. AddInspectionReadyForTheReport gives the common
 * setup, and PdfText pulls readable text out of a saved PDF so the address can be found in it.
 * Tests that need the signature app start the session with WithSignatureApp, whose lines
 * TabletSession appends to the device settings.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace AppSopralluoghi.Tests
{
    /// <summary>
    /// The inspection report (verbale): its PDF, signing it; the export zip of one inspection and of
    /// all of them; a PDF shared into the app.
    /// </summary>
    public class ReportAndExportTests
    {
        /// <summary>
        /// Package name of the signature app, reused both in the device settings below and in the
        /// intent the tests expect when Firma is tapped.
        /// </summary>
        const string SignatureApp = "com.quatevio.appfirmagrafocerta";
        /// <summary>
        /// Device settings lines that mark the signature app as installed and give it its PDF
        /// reader activity; without them the app refuses to start signing, as the last signing test
        /// shows.
        /// </summary>
        static readonly string[] WithSignatureApp =
        {
            "installed = " + SignatureApp,
            "activities = " + SignatureApp + "/" + SignatureApp + ".activities.PDFReaderActivity",
        };

        /// <summary>Casa with a technician, an owner, the address of Piazza del Duomo and, if asked, one unit.</summary>
        static void AddInspectionReadyForTheReport(TabletSession tablet, bool withUnit = true)
        {
            // Adds a new inspection and names it Casa; the following back returns to the list,
            // where it is tapped by that name.
            tablet.Send("tap fab_add.png");
            tablet.Send("type EntryNome Casa");
            tablet.Send("back");
            tablet.Send("tap Casa");
            tablet.Send("tap Soggetti");
            tablet.Send("tap Tecnico Abilitato");
            tablet.Send("type EntryNome Mario");
            tablet.Send("type entryCognome Verdi");
            tablet.Send("tap Altro");
            tablet.Send("tap nuovo_soggetto.png");
            tablet.Send("pick pickerTipo PROPRIETARIO");
            tablet.Send("type EntryNome Luigi");
            tablet.Send("back");
            // Two backs: the first leaves the new owner's card, the second leaves the subjects
            // page and returns to the inspection.
            tablet.Send("back");
            tablet.Send("tap Geolocalizzazione");
            // A long press at these coordinates sets the inspection's location; the report test
            // later finds Piazza del Duomo in the PDF.
            tablet.Send("longpress 45.4642 9.1900");
            tablet.Send("back");
            // Without a unit the setup stops here, which the refused-report test relies on.
            if (!withUnit) return;
            // The entry's label carries the unit count, so this exact text only matches while the
            // inspection has no unit.
            tablet.Send("tap Unità Immobiliari (0)");
            tablet.Send("tap fab_add.png");
            tablet.Send("type EntryNome Uno");
            tablet.Send("back");
            tablet.Send("back");
        }

        /// <summary>The words a PDF shows, one space apart: its hex strings read through the fonts' ToUnicode maps.</summary>
        static string PdfText(string file)
        {
            // Latin1 maps each byte to one char and back, so the stream bodies can be matched as
            // text and then turned back into their exact bytes.
            var raw = Encoding.Latin1.GetString(File.ReadAllBytes(file));
            // Each stream body is tried as zlib data; a body that fails to inflate throws
            // InvalidDataException and is kept as it is.
            var streams = Regex.Matches(raw, "stream\r?\n(.*?)endstream", RegexOptions.Singleline).Select(m =>
            {
                try
                {
                    using (var z = new ZLibStream(new MemoryStream(Encoding.Latin1.GetBytes(m.Groups[1].Value)), CompressionMode.Decompress))
                    using (var r = new StreamReader(z, Encoding.Latin1)) return r.ReadToEnd();
                }
                catch (InvalidDataException) { return m.Groups[1].Value; }
            }).ToList();
            // Collects single-glyph mappings of the form <gggg><gggg><uuuu>, where the
            // backreference makes the start and end codes equal; the third hex value becomes the
            // char. A code that several fonts map keeps its first mapping. For example
            // <0024><0024><0050> maps glyph 0024 to 'P'.
            var glyphs = streams.SelectMany(s => Regex.Matches(s, "<(\\w{4})><\\1><(\\w{4})>").Cast<Match>())
                .GroupBy(m => m.Groups[1].Value).ToDictionary(g => g.Key, g => (char)Convert.ToInt32(g.First().Groups[2].Value, 16));
            var text = new StringBuilder();
            foreach (var s in streams)
                foreach (Match m in Regex.Matches(s, "<(\\w+)> Tj"))
                {
                    // Each Tj hex string is read four digits per glyph, so with that map
                    // <00240024> Tj gives "PP". A code with no mapping gives '?', and a space
                    // follows each string.
                    for (int i = 0; i + 4 <= m.Groups[1].Length; i += 4)
                        text.Append(glyphs.TryGetValue(m.Groups[1].Value.Substring(i, 4), out var c) ? c : '?');
                    text.Append(' ');
                }
            return text.ToString();
        }

        [Fact]
        public void SavingTheReportWritesItsPdfWithTheAddressAndStoresIt()
        {
            using (var tablet = new TabletSession())
            {
                AddInspectionReadyForTheReport(tablet);

                Assert.Contains("label: VERBALE DI SOPRALLUOGO", tablet.Send("tap Verbale"));
                Assert.Contains("-- alert: Documento generato e salvato", tablet.Send("tap Salva su dispositivo"));

                // The saved report is named after the inspection, under files/.local/share in the
                // sandbox.
                var pdf = Path.Combine(tablet.FilesFolder, ".local", "share", "Casa_1.pdf");
                Assert.Contains("Piazza del Duomo", PdfText(pdf));
                using (var store = tablet.Store())
                {
                    // The store keeps the same PDF bytes as Base64, and the report is not yet
                    // marked as signed.
                    Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(pdf)), store.ExecuteScalar<string>("select VerbaleBase64 from Sopralluoghi"));
                    Assert.Equal(0, store.ExecuteScalar<int>("select VerbaleSigned from Sopralluoghi"));
                }

                // Dismisses the alert about the saved document before leaving the report page.
                tablet.Send("answer OK");
                tablet.Send("back");
                // leaving another page of the inspection saves it without losing the report
                tablet.Send("tap Geolocalizzazione");
                tablet.Send("back");
                // Since the report is already saved, the entry now asks whether to open the file
                // or generate it again instead of opening the report page.
                Assert.Contains("-- choose: Il verbale di sopralluogo è stato già salvato in formato PDF [Apri il file][Rigenera file]", tablet.Send("tap Verbale"));
                Assert.Contains("-- started: Intent { act=android.intent.action.VIEW typ=application/pdf", tablet.Send("answer Apri il file"));
                // The viewer reads its copy after the app has paused.
                Assert.True(File.Exists(Path.Combine(tablet.StorageFolder, "Casa_1.pdf")));
            }
        }

        [Fact]
        public void ANoteWordLongerThanALineIsBrokenInTheReport()
        {
            using (var tablet = new TabletSession())
            {
                AddInspectionReadyForTheReport(tablet);
                tablet.Send("tap Casa");
                tablet.Send("tap Modifica");
                // A word of 250 characters, far longer than one line of the report, typed after
                // Vedi into the notes.
                tablet.Send("type txtNote Vedi " + new string('x', 250));
                tablet.Send("back");

                var report = tablet.Send("tap Verbale");
                Assert.Contains("label: VERBALE DI SOPRALLUOGO", report);
                Assert.Contains("label: Vedi ", report);
                // Only the start of the long word is matched; it shows up as a label of its own,
                // split off from the line with Vedi.
                Assert.Contains("label: xxxxxxxxxx", report);
            }
        }

        [Fact]
        public void WithoutARealEstateUnitTheReportIsRefusedWithItsWarning()
        {
            using (var tablet = new TabletSession())
            {
                AddInspectionReadyForTheReport(tablet, withUnit: false);

                var menu = tablet.Send("tap Verbale");

                Assert.Contains("-- alert: Errore generazione verbale: dati mancanti / Nessuna unità immobiliare definita. Impossibile generare il verbale", menu);
                Assert.DoesNotContain("VERBALE DI SOPRALLUOGO", menu);
                // No PDF was written anywhere under the app's files folder.
                Assert.Empty(Directory.GetFiles(tablet.FilesFolder, "*.pdf", SearchOption.AllDirectories));
            }
        }

        [Fact]
        public void TheSignatureAppsResultMarksTheReportSignedAndItsSignedPdfComesBackToTheSameInspection()
        {
            using (var tablet = new TabletSession(WithSignatureApp))
            {
                AddInspectionReadyForTheReport(tablet);
                tablet.Send("tap Verbale");

                // Firma hands the report to the signature app through an explicit intent to its
                // component.
                Assert.Contains("-- started: Intent { cmp=" + SignatureApp, tablet.Send("tap Firma"));
                // Sends the signature app's result back to the app as OK; the app then asks to
                // confirm saving the document.
                Assert.Contains("-- alert: Firma completata / Confermi il salvataggio del documento ?", tablet.Send("result ok 2"));
                tablet.Send("answer Conferma");

                using (var store = tablet.Store())
                    Assert.Equal(1, store.ExecuteScalar<int>("select VerbaleSigned from Sopralluoghi"));

                // The signature app shares the signed file back: it goes to the inspection being signed.
                var signed = Path.Combine(tablet.StorageFolder, "Casa_1.pdf");
                // Right after signing, the shared file is offered only for Casa, with no list of
                // inspections to choose from.
                Assert.Contains("-- alert: Conferma importazione documento / Casa [SI] [NO]", tablet.Send("send " + signed));
                tablet.Send("answer SI");
                using (var store = tablet.Store())
                    Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(signed)), store.ExecuteScalar<string>("select VerbaleBase64 from Sopralluoghi"));
                // A later shared file is no longer taken for the signed one.
                tablet.Send("answer OK");
                // The same file shared again now brings up the choice of inspection.
                Assert.Contains("-- choose: Scegli il sopralluogo in cui importare il documento  [Casa]", tablet.Send("send " + signed));
            }
        }

        [Fact]
        public void AfterACancelledSignatureASharedPdfGoesToTheInspectionTheUserChooses()
        {
            using (var tablet = new TabletSession(WithSignatureApp))
            {
                AddInspectionReadyForTheReport(tablet);
                tablet.Send("tap Verbale");
                tablet.Send("tap Firma");
                // A cancelled result leaves the app with no inspection being signed, so the next
                // share falls back to the chooser.
                tablet.Send("result cancel");
                var pdf = Path.Combine(tablet.Sandbox, "altro.pdf");
                // Only the PDF header text is written; the import below does not read the content
                // of the file.
                File.WriteAllText(pdf, "%PDF-1.4 altro");

                Assert.Contains("-- choose: Scegli il sopralluogo in cui importare il documento  [Casa]", tablet.Send("send " + pdf));
            }
        }

        [Fact]
        public void AShareLeftWithBackIsCancelledAndTheSignatureAppsResultThenSignsTheReport()
        {
            using (var tablet = new TabletSession(WithSignatureApp))
            {
                AddInspectionReadyForTheReport(tablet);
                // Scarica starts a share of the inspection; the back returns to the app without
                // finishing it.
                tablet.Send("tap Scarica");
                tablet.Send("back");
                tablet.Send("tap Verbale");
                tablet.Send("tap Firma");

                // The signature result is still taken as the report's signing, despite the share
                // left open before it.
                Assert.Contains("-- alert: Firma completata", tablet.Send("result ok 1"));
                tablet.Send("answer Conferma");
                using (var store = tablet.Store())
                    Assert.Equal(1, store.ExecuteScalar<int>("select VerbaleSigned from Sopralluoghi"));
            }
        }

        [Fact]
        public void WithoutTheSignatureAppTheReportIsNotSentToSign()
        {
            using (var tablet = new TabletSession())
            {
                AddInspectionReadyForTheReport(tablet);
                tablet.Send("tap Verbale");

                var screen = tablet.Send("tap Firma");

                // No intent is started at all, so nothing is handed to another app.
                Assert.DoesNotContain("-- started:", screen);
                Assert.Contains("-- alert: Impossibile avviare la firma del documento / La firma in app del documento è possibile solo tramite l'app FirmaGrafocerta", screen);
                using (var store = tablet.Store())
                    Assert.Equal(0, store.ExecuteScalar<int>("select VerbaleSigned from Sopralluoghi"));
            }
        }

        [Fact]
        public void ExportingAnInspectionSharesAZipWithItsJsonAndItsPhoto()
        {
            using (var tablet = new TabletSession())
            {
                var photo = Path.Combine(tablet.Sandbox, "rosso.jpg");
                // Writes the embedded bytes as rosso.jpg in the sandbox, so the photo library can
                // return this file.
                File.WriteAllBytes(photo, Convert.FromBase64String(
                    "/9j/4AAQSkZJRgABAQAAAQABAAD/2wBDABALDA4MChAODQ4SERATGCgaGBYWGDEjJR0oOjM9PDkzODdASFxOQERXRTc4UG1RV19iZ2hnPk1xeXBkeFxlZ2P/2wBDARESEhgVGC8aGi9jQjhCY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2NjY2P/wAARCAAIAAgDASIAAhEBAxEB/8QAFQABAQAAAAAAAAAAAAAAAAAAAAX/xAAUEAEAAAAAAAAAAAAAAAAAAAAA/8QAFQEBAQAAAAAAAAAAAAAAAAAABQb/xAAUEQEAAAAAAAAAAAAAAAAAAAAA/9oADAMBAAIRAxEAPwCKALXj/9k="));
                tablet.Send("tap fab_add.png");
                tablet.Send("type EntryNome Casa");
                tablet.Send("back");
                tablet.Send("tap Casa");
                tablet.Send("tap Galleria immagini");
                // Sets the file the photo library gives back; camera_add.png and the Libreria foto
                // answer then pick it into the gallery.
                tablet.Send("photo " + photo);
                tablet.Send("tap camera_add.png");
                tablet.Send("answer Libreria foto");
                tablet.Send("back");

                // Exporting one inspection shares a zip named after it, written to the sandbox's
                // storage folder.
                Assert.Contains("-- started: Intent { act=android.intent.action.SEND typ=application/zip", tablet.Send("tap Scarica"));

                // The zip holds the photo under its own file name and an Export.json that contains
                // the inspection's name.
                using (var zip = ZipFile.OpenRead(Path.Combine(tablet.StorageFolder, "Casa.zip")))
                {
                    Assert.Contains(zip.Entries, e => e.Name == "rosso.jpg");
                    using (var json = new StreamReader(zip.GetEntry("Export.json").Open()))
                        Assert.Contains("\"Casa\"", json.ReadToEnd());
                }
            }
        }

        [Fact]
        public void TheExportPageWarnsWhileThereIsNoInspectionAndExportsAllOnceThereIs()
        {
            using (var tablet = new TabletSession())
            {
                tablet.Send("menu");
                // With no inspection yet, Scarica on the export page shows a warning, and
                // answering Continua writes no Export.zip.
                Assert.Contains("-- alert: Attenzione / C'è qualcosa di errato nella porzione d: 'Informazioni di progetto'", tablet.Send("tap Scarica"));
                tablet.Send("answer Continua");
                Assert.False(File.Exists(Path.Combine(tablet.StorageFolder, "Export.zip")));

                tablet.Send("tap fab_add.png");
                tablet.Send("type EntryNome Casa");
                tablet.Send("back");
                tablet.Send("menu");
                // Once an inspection exists, the same entry shares Export.zip holding every
                // inspection in its Export.json.
                Assert.Contains("-- started: Intent { act=android.intent.action.SEND typ=application/zip", tablet.Send("tap Scarica"));
                using (var zip = ZipFile.OpenRead(Path.Combine(tablet.StorageFolder, "Export.zip")))
                using (var json = new StreamReader(zip.GetEntry("Export.json").Open()))
                    Assert.Contains("\"Casa\"", json.ReadToEnd());
            }
        }

        [Fact]
        public void ASharedPdfIsStoredAsTheReportOfTheInspectionTheUserChooses()
        {
            using (var tablet = new TabletSession())
            {
                var pdf = Path.Combine(tablet.Sandbox, "firmato.pdf");
                File.WriteAllText(pdf, "%PDF-1.4 firmato");

                // With no inspection at all, a shared PDF is refused.
                Assert.Contains("-- alert: Impossibile importare il documento / Nessun sopralluogo definito", tablet.Send("send " + pdf));
                tablet.Send("answer OK");

                // Two inspections share the name Casa; the chooser below tells the second apart
                // with the suffix [1].
                foreach (var name in new[] { "Casa", "Villa", "Casa" })
                {
                    tablet.Send("tap fab_add.png");
                    tablet.Send("type EntryNome " + name);
                    tablet.Send("back");
                }
                Assert.Contains("-- choose: Scegli il sopralluogo in cui importare il documento  [Casa][Villa][Casa [1]] [Annulla]", tablet.Send("send " + pdf));
                // Picks the second Casa; the SI answer confirms the import into it.
                tablet.Send("answer Casa [1]");
                Assert.Contains("-- alert: Importazione completata", tablet.Send("answer SI"));
                tablet.Send("answer OK");
                // Leaving the app and coming back does not import the same file again.
                tablet.Send("menu");
                // The not-installed app's entry opens its store page, leaving the app; the back
                // returns to it, and no alert shows up, so the file is not imported a second time.
                tablet.Send("tap App Sicurezza Cantieri");
                Assert.DoesNotContain("-- alert", tablet.Send("back"));

                using (var store = tablet.Store())
                {
                    // ExecuteScalar reads the first row: ordered by KeyId descending it is the
                    // second Casa, which holds the file, while the first Casa, in ascending order,
                    // has no report.
                    Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(pdf)), store.ExecuteScalar<string>("select VerbaleBase64 from Sopralluoghi where Nome = 'Casa' order by KeyId desc"));
                    Assert.Null(store.ExecuteScalar<string>("select VerbaleBase64 from Sopralluoghi where Nome = 'Casa' order by KeyId"));
                }
            }
        }

        [Fact]
        public void ASharedPdfImportedIntoAnInspectionWithoutAReportOpensFromItsReportEntry()
        {
            using (var tablet = new TabletSession())
            {
                AddInspectionReadyForTheReport(tablet);
                var pdf = Path.Combine(tablet.Sandbox, "firmato.pdf");
                File.WriteAllText(pdf, "%PDF-1.4 firmato");
                // The shared file goes into Casa, which has no saved report yet, through the
                // chooser and the SI confirmation.
                tablet.Send("send " + pdf);
                tablet.Send("answer Casa");
                tablet.Send("answer SI");
                tablet.Send("answer OK");
                tablet.Send("tap Casa");

                // The report entry now finds the imported file and offers to open it.
                Assert.Contains("[Apri il file]", tablet.Send("tap Verbale"));
                Assert.Contains("-- started: Intent { act=android.intent.action.VIEW typ=application/pdf", tablet.Send("answer Apri il file"));
            }
        }
    }
}
