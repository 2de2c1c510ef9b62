/*
 * Starts the app by setting the UI language, initialising the data store and showing Root, then
 * imports a PDF shared into the app on start and on resume. ExchangeService holds the shared
 * state: a pending flag, the file's bytes and the id of the inspection it belongs to.
 * ImportExternalPDF clears the flag right after reading the bytes, before any dialog. A second
 * call while the first waits on the user therefore finds nothing to import. After the user
 * confirms, the PDF is stored as Base64 on the chosen inspection and saved.
 */
using System;
using System.Linq;
using AppSopralluoghi.Models;
using AppSopralluoghi.Pages;
using AppSopralluoghi.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]
namespace AppSopralluoghi
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            // The language must be set before any page reads the translated texts.
            var localize = DependencyService.Get<ILocalize>();
            var culture = localize.GetCurrentCultureInfo();
            Resx.Localization.Culture = culture;
            localize.SetLocale(culture);
            // Only Italian is kept as it is; every other culture, Italian of another region
            // included, is given English.
            ExchangeService.SetCurrentLanguage(culture.Name == "it-IT" ? "it-IT" : "en-US");

            DataStoreSopralluoghi.GetInstance.Init();

            MainPage = new Root();
        }

        protected override void OnStart()
        {
            // After the activity's OnPostCreate, which reads the shared file a second time.
            Device.BeginInvokeOnMainThread(ImportExternalPDF);
        }

        protected override void OnResume()
        {
            // With no file pending, the call returns at once, so resuming without a share changes
            // nothing.
            ImportExternalPDF();
        }

        /// <summary>
        /// A PDF shared into the app (the report signed by the signature app) becomes the stored report
        /// of the inspection being signed, or of the one the user chooses.
        /// </summary>
        private async void ImportExternalPDF()
        {
            if (!ExchangeService.GetImportExternalPDFFile())
                return;
            // The bytes are read before the reset below, which passes null for the file.
            byte[] pdf = ExchangeService.GetImportedExternalPDFFIle();
            ExchangeService.SetImportExternalPDFFile(false, null);
            try
            {
                var sopralluoghi = DataStoreSopralluoghi.GetInstance.GetAllItems<Sopralluogo>().ToList();
                if (sopralluoghi.Count == 0)
                {
                    await MainPage.DisplayAlert(ManageTranslation.GetLocalizedMessage("Impossibile importare il documento"), ManageTranslation.GetLocalizedMessage("Nessun sopralluogo definito"), "OK");
                    return;
                }

                // An id that matches no inspection gives null, and the user picks the inspection
                // instead.
                Sopralluogo sopralluogo = sopralluoghi.FirstOrDefault(s => s.KeyId == ExchangeService.GetProcessDocumentID());
                ExchangeService.SetProcessDocumentID(0);
                if (sopralluogo == null)
                {
                    // Inspections of the same name are told apart as the export names them: "Casa", "Casa [1]", ...
                    var etichette = sopralluoghi.Select((s, i) => { int n = sopralluoghi.Take(i).Count(w => w.Nome == s.Nome); return n > 0 ? $"{s.Nome} [{n}]" : s.Nome; }).ToList();
                    string scelta = await MainPage.DisplayActionSheet(ManageTranslation.GetLocalizedMessage("Scegli il sopralluogo in cui importare il documento "),
                                                                      ManageTranslation.GetLocalizedMessage("Annulla"), null, etichette.ToArray());
                    // Example: labels "Casa", "Ufficio", "Casa [1]"; choosing "Casa [1]" gives
                    // index 2, the second Casa. Cancel, or null when the sheet is dismissed, is
                    // not in the list, so IndexOf gives -1. ElementAtOrDefault(-1) gives null and
                    // nothing is imported.
                    sopralluogo = sopralluoghi.ElementAtOrDefault(etichette.IndexOf(scelta));
                    if (sopralluogo == null)
                        return;
                }

                if (!await MainPage.DisplayAlert(ManageTranslation.GetLocalizedMessage("Conferma importazione documento"), sopralluogo.Nome,
                                                 ManageTranslation.GetLocalizedMessage("SI"), ManageTranslation.GetLocalizedMessage("NO")))
                    return;

                // Overwrites any report already stored on this inspection.
                sopralluogo.VerbaleBase64 = Convert.ToBase64String(pdf);
                // Where the report page writes the file that it opens.
                if (string.IsNullOrEmpty(sopralluogo.VerbaleFilePath))
                    sopralluogo.VerbaleFilePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), string.Format("{0}_{1}.pdf", sopralluogo.Nome, sopralluogo.KeyId));
                // Both fields are saved together. Until this call they changed only on the object
                // taken from the list.
                DataStoreSopralluoghi.GetInstance.UpdateModel<Sopralluogo>(sopralluogo);
                await MainPage.DisplayAlert(ManageTranslation.GetLocalizedMessage("Importazione completata"), ManageTranslation.GetLocalizedMessage("Documento importato e salvato correttamente"), "OK");
            }
            catch (Exception ex)
            {
                // The flag was already cleared, so after a failure the shared file is not kept for
                // another try.
                await MainPage.DisplayAlert(ManageTranslation.GetLocalizedMessage("Errore nell'importazione del documento"), ex.Message, "OK");
            }
        }
    }
}
