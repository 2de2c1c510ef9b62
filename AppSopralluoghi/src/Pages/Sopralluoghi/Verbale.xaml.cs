using System;
using System.Collections.Generic;
using AppSopralluoghi.Statics;
using AppSopralluoghi.Services;
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PdfSharpCore.Pdf;
using PdfSharpCore.Drawing;
using PdfSharp.Xamarin.Forms;
using System.IO;
using System.Linq;

namespace AppSopralluoghi.Pages.Sopralluoghi
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Verbale : ContentPage
	{
		/// <summary>
		/// RenderView starts at 1, so an unset CustomViewAction (0) matches no branch and an
		/// appearing page then only checks for a returned signature.
		/// </summary>
		public enum VerbaleAction
		{
			RenderView=1,
			RenderPDF,
			Generate,
			Done
		}
		public VerbaleAction CustomViewAction { get; set; }
		private int SopralluogoID;
        private string InternalFilepath;
        private Sopralluogo SopralluogoItem;
        /// <summary>
        /// CustomViewAction is set by the caller after construction and is acted on at the next
        /// OnAppearing.
        /// </summary>
        public Verbale(int idSopralluogo)
		{
			InitializeComponent();
            // An empty path means no export has been handed to the signing app yet.
            this.InternalFilepath = "";
            this.SopralluogoID = idSopralluogo;
			this.InitToolbarItems();
		}
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ManageViewAppearing();
        }
        /// <summary>
        /// Runs on every appearance, including the return from the external signing app.
        /// </summary>
        private void ManageViewAppearing()
		{
			try
			{
				this.waitingpanel.IsRunning = true;
				this.waitingpanel.IsVisible = true;
                this.pagecontainer.IsVisible = false;

                // A pending signed document takes precedence over the requested action, so a page
                // reopened after signing asks to store the signature instead of rebuilding the
                // report.
                if (ExchangeService.GetDocumentSignedByFirmaGrafocerta())
                {
                    ConfirmSignatureCompleted();
                }
                else if (this.CustomViewAction== VerbaleAction.RenderPDF)
				{
					// The action is set to Done before the work runs, so a later OnAppearing does
					// not render, open or save a second time.
					this.CustomViewAction = VerbaleAction.Done;
					this.OpenPdfDocument();
				}
                else if(this.CustomViewAction == VerbaleAction.RenderView)
				{
					this.CustomViewAction = VerbaleAction.Done;
					this.PopulateView();
				}
				else if (this.CustomViewAction == VerbaleAction.Generate)
				{
					this.CustomViewAction = VerbaleAction.Done;
					// PopulateView has no await before its catch, so the view is filled before
					// SaveDocument exports it to PDF; a failed fill leaves the container hidden and
					// nothing is exported.
					this.PopulateView();
					if (this.pagecontainer.IsVisible)
						this.SaveDocument();
				}

			}
			catch (Exception ex)
			{
				string message = ex.Message;
				if (ex.InnerException != null)
				{
					message += ex.InnerException.Message;
				}
				this.DisplayAlert(ManageTranslation.GetLocalizedMessage("Eccezione in fase di generazione verbale"), message, "OK");
			}
			finally
			{
				waitingpanel.IsRunning = false;
				waitingpanel.IsVisible = false;
				// The container is only revealed once the action is Done, and only when
				// PopulateView has not already shown it.
				if (this.CustomViewAction == VerbaleAction.Done && this.pagecontainer.IsVisible==false)
				{
                    this.pagecontainer.IsVisible = true;
				}
			}
        }
        /// <summary>
        /// Checks the same people, address and units that PopulateView reads, so that the report is
        /// not built without them.
        /// </summary>
        public bool CanShow(out string errorMessage,out string errorTitle)
        {
            errorMessage = "";
            errorTitle = ManageTranslation.GetLocalizedMessage("Errore generazione verbale: dati mancanti");
            Sopralluogo sopralluogo = DataStoreSopralluoghi.GetInstance.GetItemByID<Sopralluogo>(this.SopralluogoID);
            IEnumerable<Soggetto> listsoggetti = DataStoreSopralluoghi.GetInstance.GetAllSoggetti(this.SopralluogoID);
            // Tipo 4 is the technician. Both names must be non-empty, because they head the
            // report.
            Soggetto tecnico = listsoggetti.Where(soggetto => soggetto.Tipo == (int)TipoSoggetto.TecnicoAbilitato && soggetto.Nome.Length > 0 && soggetto.Cognome.Length > 0).FirstOrDefault();

            if (tecnico == null)
            {
                errorMessage = ManageTranslation.GetLocalizedMessage("Nessun soggetto di tipo Tecnico Abilitato trovato per il sopralluogo selezionato. Impossibile generare il verbale");
                return false;
            }

            string localizedProprietario = ManageTranslation.GetLocalizedMessage("PROPRIETARIO");
            string localizedDelegato = ManageTranslation.GetLocalizedMessage("DELEGATO");
            // Owner and delegate are matched by a localized word inside TipoDescr. One of the two
            // is enough.
            Soggetto proprietario = listsoggetti.Where(wh => wh.TipoDescr != null && wh.TipoDescr.Contains(localizedProprietario)).FirstOrDefault();
            Soggetto delegato = listsoggetti.Where(wh => wh.TipoDescr != null && wh.TipoDescr.Contains(localizedDelegato)).FirstOrDefault();

            if (proprietario == null && delegato==null)
            {
                errorMessage = ManageTranslation.GetLocalizedMessage("Nessun soggetto di tipo Proprietario oppure Delegato trovato per il sopralluogo selezionato. Impossibile generare il verbale");
                return false;
            }

            if (sopralluogo.Indirizzo.Length <=0)
            {
                errorMessage = ManageTranslation.GetLocalizedMessage("Indirizzo dello stabile non trovato. Impossibile generare il verbale");
                return false;
            }

            List<UnitaImmobiliare> unitaImmobiliares = DataStoreSopralluoghi.GetInstance.GetAllItems<UnitaImmobiliare>(this.SopralluogoID).ToList();
            if (unitaImmobiliares.Count<=0)
            {
                errorMessage = ManageTranslation.GetLocalizedMessage("Nessuna unità immobiliare definita. Impossibile generare il verbale");
                return false;
            }
            return true;
        }
        public bool DocumentGenerated()
		{
			Sopralluogo sopralluogo = DataStoreSopralluoghi.GetInstance.GetItemByID<Sopralluogo>(this.SopralluogoID);
            // A stored, non-empty Base64 string counts as a generated report, whether signed or
            // not.
            return sopralluogo.VerbaleBase64!=null && sopralluogo.VerbaleBase64 != "";
		}
		public bool DocumentSigned()
		{
			Sopralluogo sopralluogo = DataStoreSopralluoghi.GetInstance.GetItemByID<Sopralluogo>(this.SopralluogoID);
			return sopralluogo.VerbaleSigned;
		}
		private void InitToolbarItems()
		{
			ToolbarItem itemsign = StaticUtils.CreateToolbarItem(Localization.ButtonSignature, "");
			itemsign.Clicked += this.Btnfirma_Clicked;
			this.ToolbarItems.Add(itemsign);

			ToolbarItem itemsave = StaticUtils.CreateToolbarItem(Localization.ButtonSaveToDevice, "");
			itemsave.Clicked += this.BtnSalva_Clicked;
			this.ToolbarItems.Add(itemsave);
		}
        private void BtnSalva_Clicked(object sender, EventArgs e)
        {
			this.SaveDocument();
        }
		private void Btnfirma_Clicked(object sender, EventArgs e)
		{
			this.SignDocument();
		}
		private async void DisplayViewMessage(string title, string message, string cancelMessage)
		{
			await DisplayAlert(title, message, cancelMessage);
		}
		private async void ConfirmSignatureCompleted()
		{
			string title = ManageTranslation.GetLocalizedMessage("Firma completata");
			string message = ManageTranslation.GetLocalizedMessage("Confermi il salvataggio del documento ?");
			// The flag is cleared before the dialog is awaited, so an appearance while it is open
			// does not prompt again.
			ExchangeService.SetDocumentSigned(false);
			bool answer = await DisplayAlert(title, message,
								ManageTranslation.GetLocalizedMessage("Conferma"),
								ManageTranslation.GetLocalizedMessage("Annulla"));
			if (answer)
			{
				string filepathreaded = ExchangeService.GetDocumentSignedFilepath();
				// The stored bytes come from the signed file returned by the signing app.
				// VerbaleFilePath keeps the path of the exported file, and OpenPdfDocument later
				// rewrites the signed bytes to that path.
				byte[] sampleBytes = System.IO.File.ReadAllBytes(filepathreaded);
				string filebase64 = System.Convert.ToBase64String(sampleBytes);

				Sopralluogo sopralluogo = DataStoreSopralluoghi.GetInstance.GetItemByID<Sopralluogo>(this.SopralluogoID);
				sopralluogo.VerbaleSigned = true;
				sopralluogo.VerbaleFilePath = this.InternalFilepath;
				sopralluogo.VerbaleBase64 = filebase64;
				DataStoreSopralluoghi.GetInstance.UpdateModel<Sopralluogo>(sopralluogo);
				this.InternalFilepath = "";
				await DisplayAlert(ManageTranslation.GetLocalizedMessage("Salvataggio completato"),
								   ManageTranslation.GetLocalizedMessage("Documento salvato correttamente"), "OK");
				this.GoBack();
			}
			else
			{
				await DisplayAlert(ManageTranslation.GetLocalizedMessage("Salvataggio annullato"),
								   ManageTranslation.GetLocalizedMessage("Documento non salvato"), "OK");
			}
		}
        /// <summary>
        /// Builds the on-screen report. The page itself is later exported as the PDF, so every
        /// label set here ends up in the document.
        /// </summary>
        private async void PopulateView()
        {
            try
            {
                Sopralluogo sopralluogo = DataStoreSopralluoghi.GetInstance.GetItemByID<Sopralluogo>(this.SopralluogoID);
                this.SopralluogoItem = sopralluogo;
                // The report text is Italian only when the current language is exactly "it-IT".
                ManageReport managereport = new ManageReport(ExchangeService.GetCurrentLanguage() == "it-IT");

                IEnumerable<Soggetto> listsoggetti = DataStoreSopralluoghi.GetInstance.GetAllSoggetti(this.SopralluogoID);
                Soggetto tecnico = listsoggetti.Where(soggetto => soggetto.Tipo == (int)TipoSoggetto.TecnicoAbilitato && soggetto.Nome.Length > 0 && soggetto.Cognome.Length > 0).FirstOrDefault();

                string localizedProprietario = ManageTranslation.GetLocalizedMessage("PROPRIETARIO").ToUpper();
                string localizedDelegato = ManageTranslation.GetLocalizedMessage("DELEGATO").ToUpper();

                // Unlike CanShow, this match ignores case.
                Soggetto proprietario = listsoggetti.Where(wh => wh.TipoDescr != null && wh.TipoDescr.ToUpper().Contains(localizedProprietario)).FirstOrDefault();
                bool existProprietario = proprietario!=null;
                Soggetto delegato = listsoggetti.Where(wh => wh.TipoDescr != null && wh.TipoDescr.ToUpper().Contains(localizedDelegato)).FirstOrDefault();
                bool existDelegato = delegato != null;

                // Names are cut to 50 characters so they fit the report fields.
                string cognomenome = GetTruncated(tecnico.Cognome + " " + tecnico.Nome,50);
                managereport.SetInstestazione(cognomenome, tecnico.TitoloJSON, tecnico.OrdineJSON);
                

                managereport.SetData(DateTime.Now);

                //PROPRIETARIO E LUOGO VERBALE
                string nomecognomeproprietario="";
                string nomecognomedelegato = "";
                if (existProprietario)
                {
                    nomecognomeproprietario = proprietario.Cognome + " " + proprietario.Nome;
                }
                if (existDelegato)
                {
                    nomecognomedelegato = delegato.Cognome + " " + delegato.Nome;
                }
                string placement = sopralluogo.Indirizzo + " " + sopralluogo.Civico + " " + sopralluogo.Comune;
                managereport.SetBody(placement,
                                    GetTruncated(nomecognomeproprietario,50), 
                                    GetTruncated(nomecognomedelegato, 50), 
                                    sopralluogo.Note);

                //DATI CATASTALI
                List<UnitaImmobiliare> unitaImmobiliares = DataStoreSopralluoghi.GetInstance.GetAllItems<UnitaImmobiliare>(this.SopralluogoID).ToList();
                foreach (UnitaImmobiliare unita in unitaImmobiliares)
                {
                    managereport.AddDatiCatastaliItem(new DatiCatastali()
                    {
                        Foglio = GetTruncated(unita.Foglio, 10),
                        Sezione = GetTruncated(sopralluogo.sezione, 10),
                        Particella = GetTruncated(unita.Particella, 10),
                        Subalterni = GetTruncated(unita.Subalterno, 10)
                    });
                }

                VerbaleTemplate verbaletemplate = managereport.GenerateVerbale();
                this.intestazione.Text = verbaletemplate.Instestazione;
                //---------------------------------------------------
                this.sottoscritto_label.Text = verbaletemplate.LabelSottoScritto;
                this.sottoscritto.Text = verbaletemplate.LabelvalueSottoScritto;
                //---------------------------------------------------
                this.titolo_label.Text = verbaletemplate.LabelTitolo;
                this.titolo.Text = verbaletemplate.LabelvalueTitolo;
                //---------------------------------------------------
                this.ordine_label.Text = verbaletemplate.LabelOrdineIscrizione;
                this.ordine.Text = verbaletemplate.LabelvalueOrdineIscrizione;
                //---------------------------------------------------
                this.dichiarazione_label.Text = verbaletemplate.OggettoDichiarazione;
                // Removes the PLACEHOLDER label declared in the XAML.
                this.dichiarazione_stack.Children.Clear();
                string wrapped = verbaletemplate.TestoDichiarazioneFullLine;
                List<string> lines = this.GetWordwrapped(wrapped);
                foreach(string line in lines)
                {
                    this.dichiarazione_stack.Children.Add(new Label
                    {
                        Text = line,
                        HorizontalTextAlignment = TextAlignment.Center
                    });
                }                

                //---------------------------------------------------
                //DATI CATASTALI
                this.sezione.Text = verbaletemplate.LabelSezione;
                this.foglio.Text = verbaletemplate.LabelFoglio;
                this.particella.Text = verbaletemplate.LabelParticella;
                this.subalterni.Text = verbaletemplate.LabelSubalterni;
                // Row 0 holds the Sezione/Foglio/Particella/Subalterni headers, so data starts at
                // row 1 and the Grid adds rows as needed.
                int rowIndex = 1;
                int columnIndex = 0;
                foreach (DatiCatastali datiCatastali in verbaletemplate.DatiCatastali)
                {
                    columnIndex = 0;
                    this.daticatastali.Children.Add(new Label { Text = datiCatastali.Sezione, HorizontalTextAlignment = TextAlignment.Center }, columnIndex, rowIndex);
                    columnIndex = 1;
                    this.daticatastali.Children.Add(new Label { Text = datiCatastali.Foglio, HorizontalTextAlignment = TextAlignment.Center }, columnIndex, rowIndex);
                    columnIndex = 2;
                    this.daticatastali.Children.Add(new Label { Text = datiCatastali.Particella, HorizontalTextAlignment = TextAlignment.Center }, columnIndex, rowIndex);
                    columnIndex = 3;
                    this.daticatastali.Children.Add(new Label { Text = datiCatastali.Subalterni, HorizontalTextAlignment = TextAlignment.Center }, columnIndex, rowIndex);
                    rowIndex++;
                }
                //ALLA PRESENZA DI
                this.allapresenzadi.Text = verbaletemplate.TestoPresenza;
                // Exactly one of the two boxes is marked. If there is no owner, the delegate box
                // is ticked.
                if (verbaletemplate.PresenzaProprietario)
                {
                    this.ckProprietario.Text = "[X]";
                    this.ckDelegato.Text = "[ ]";
                }
                else
                {
                    this.ckProprietario.Text = "[ ]";
                    this.ckDelegato.Text = "[X]";
                }
                this.proprietario_label.Text = verbaletemplate.LabelProprietario + verbaletemplate.DenomProprietario;
                this.delegato_label.Text = verbaletemplate.LabelDelegato + verbaletemplate.DenomDelegato;
                //NOTE DEL SOPRALLUOGO
                this.note_label.Text = verbaletemplate.LabelNote;
                foreach (string line in this.GetWordwrapped(verbaletemplate.Note))
                {
                    this.note_stack.Children.Add(new Label
                    {
                        Text = line,
                        HorizontalTextAlignment = TextAlignment.Start
                    });
                }
                this.data_cell.Text = verbaletemplate.LabelData + ' ' + verbaletemplate.Data;
                this.firma_cell.Text = verbaletemplate.LabelFirma1;
                this.firma2_cell.Text = verbaletemplate.LabelFirma2;
                this.pagecontainer.IsVisible = true;
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                if (ex.InnerException != null)
                {
                    message += ex.InnerException.Message;
                }
                await DisplayAlert(ManageTranslation.GetLocalizedMessage("Eccezione in fase di generazione verbale"), message, "OK");
                // The page is left after a failure, so it never shows a half-filled report.
                await Navigation.PopAsync();
            }
        }
        /// <summary>
        /// Null or empty input is returned unchanged. For example, "123456789012" with maxChars 10
        /// becomes "1234567890".
        /// </summary>
        private string GetTruncated(string str, int maxChars)
        {
            if (string.IsNullOrEmpty(str))
                return str;
            return (str.Length < maxChars) ? str : str.Substring(0, maxChars);
        }
        /// <summary>
        /// Splits text into lines that fit the container width less 110 units of padding. The width
        /// of each line is measured with PdfSharp in Arial 12.
        /// </summary>
        private List<string> GetWordwrapped(string original)
        {
            List<string> returnvalue = new List<string>();
            double pagepadding=110;
            double consideredWidth = this.pagecontainer.Width-pagepadding;
            string testPhrase = string.Empty;

            // The document exists only to obtain an XGraphics for measuring, and it is disposed
            // afterwards.
            using (PdfDocument pdfDocument = new PdfDocument())
            {
                PdfPage page = pdfDocument.AddPage();
                XGraphics g = XGraphics.FromPdfPage(page);
                XFont font = new XFont("Arial", 12, XFontStyle.Regular);
                // An empty string gives an empty list.
                for (int index = 0; index < original.Length; index++)
                {
                    char currentchar = original[index];
                    testPhrase += currentchar.ToString();
                    XSize textSize = g.MeasureString(testPhrase, font);
                    if (textSize.Width > consideredWidth)
                    {
                        //devo tornare indietro per cercare un blank, quindi quanti caratteri devo contare?
                        int stepsback = 0;
                        // Walks back to the last space of the line. With "ab cd" overflowing at 'd',
                        // stepsback is 2 and the line is "ab " with its trailing space. The loop
                        // then resumes at 'c'.
                        while (currentchar != ' ' && stepsback < testPhrase.Length - 1)
                        {
                            stepsback++;
                            index--;
                            currentchar = original[index];
                        }
                        // A word longer than the line is broken before the overflowing character.
                        if (currentchar != ' ' && testPhrase.Length > 1)
                        {
                            index += stepsback - 1;
                            stepsback = 1;
                        }
                        string linetmp = testPhrase.Substring(0, testPhrase.Length - stepsback);
                        returnvalue.Add(linetmp);
                        testPhrase = string.Empty;
                    }
                    // The remainder is added only once the last character has been consumed.
                    if (index == original.Length - 1)
                    {
                        if (testPhrase != string.Empty)
                            returnvalue.Add(testPhrase);
                    }
                }
            }
            return returnvalue;
        }

        private string ExportViewAsPDFAndGetFilename()
        {
            try
            {
                // The name is built from Nome and KeyId, for example "Nome_12.pdf".
                // SopralluogoItem is set by PopulateView, which must have run first.
                string filename = string.Format("{0}_{1}.pdf", this.SopralluogoItem.Nome, this.SopralluogoItem.KeyId);
                
                    // The visible page container is rendered as an A4 portrait PDF.
                    var pdf = PDFManager.GeneratePDFFromView(this.pagecontainer, PdfSharpCore.PageOrientation.Portrait, PdfSharpCore.PageSize.A4);

                string filepath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), filename);
                pdf.Save(filepath);
                ExchangeService.AddFile(filepath);

                return filepath;
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                if (ex.InnerException != null)
                {
                    message = message + "," + ex.InnerException.Message;
                }
                this.DisplayViewMessage(ManageTranslation.GetLocalizedMessage("Errore in esportazione pdf"), message, "OK");
                // An empty path signals that the export failed. The error has already been shown
                // to the user.
                return "";
            }
        }
        private void OpenPdfDocument()
		{
			try
			{
				Sopralluogo sopralluogo = DataStoreSopralluoghi.GetInstance.GetItemByID<Sopralluogo>(this.SopralluogoID);
                if (sopralluogo.VerbaleBase64 != null && sopralluogo.VerbaleBase64 != "")
                {
                    // The file is rewritten from the stored Base64 each time, so what opens is the
                    // stored report, signed or not.
                    System.IO.File.WriteAllBytes(sopralluogo.VerbaleFilePath, Convert.FromBase64String(sopralluogo.VerbaleBase64));
                    ExchangeService.AddFile(sopralluogo.VerbaleFilePath);
                    IDocumentShare documentshare = DependencyService.Get<IDocumentShare>(DependencyFetchTarget.GlobalInstance);
                    documentshare.OpenPdfDocumentWithExternalApp(sopralluogo.VerbaleFilePath);
                    
                    this.GoBack();
                }
                else
				{
					this.DisplayViewMessage(ManageTranslation.GetLocalizedMessage("Errore nell'apertura del file pdf"),
						ManageTranslation.GetLocalizedMessage("Documento pdf non trovato."), "OK");
				}
			}
			catch (Exception ex)
			{
				string message = ex.Message;
				if (ex.InnerException != null)
				{
					message = message + "," + ex.InnerException.Message;
				}
				this.DisplayViewMessage("Error on loading document", message, "OK");
			}
		}
		private void SignDocument()
		{
			try
			{
				// Shown when the signing app is unavailable. Saving and exporting the PDF remain
				// possible.
				string notfoundmessage = ManageTranslation.GetLocalizedMessage("La firma in app del documento è possibile solo tramite l'app FirmaGrafocerta." +
					" Scaricare l'app FirmaGrafocerta dallo store e poi seguire le indicazioni per l'attivazione del certificato di firma.\n" +
					"E' possibile anche salvare il documento pdf ed esportarlo.");

				IDocumentShare documentshare = DependencyService.Get<IDocumentShare>(DependencyFetchTarget.GlobalInstance);
				if (!documentshare.CanSignWithAppFirmaCerta())
				{
					this.DisplayViewMessage(ManageTranslation.GetLocalizedMessage("Impossibile avviare la firma del documento"), notfoundmessage, "OK");
					return;
				}
                string filename = this.ExportViewAsPDFAndGetFilename();
                this.InternalFilepath = filename;
                // The flags are reset and this inspection's ID is recorded, so the signed file
                // returned later is attached to this inspection.
                ExchangeService.SetDocumentSigned(false);
                ExchangeService.SetDocumentSignedFilepath("");
                ExchangeService.SetProcessDocumentID(this.SopralluogoID);
                documentshare.SignDocumentWithFirmaGrafoCerta(filename);

                // On iOS the page is popped after the handoff. Elsewhere it stays, so its next
                // OnAppearing can pick up the signed flag.
                if (Device.RuntimePlatform == Device.iOS)
                    GoBack();
            }
            catch (Exception ex)
			{
				string message = ex.Message;
				if (ex.InnerException != null)
				{
					message = message + "," + ex.InnerException.Message;
				}
				this.DisplayViewMessage("Error on sign document", message, "OK");
			}
		}

		private void SaveDocument()
		{
			// A fresh export always replaces the stored report and marks it unsigned, discarding
			// any previously signed copy.
			string filepath = this.ExportViewAsPDFAndGetFilename();

            // An empty path means the export failed, so nothing is stored.
            if (filepath != "")
            {
                string filebase64 = Convert.ToBase64String(System.IO.File.ReadAllBytes(filepath));

                Sopralluogo sopralluogo = DataStoreSopralluoghi.GetInstance.GetItemByID<Sopralluogo>(this.SopralluogoID);
                sopralluogo.VerbaleSigned = false;
                sopralluogo.VerbaleFilePath = filepath;
                sopralluogo.VerbaleBase64 = filebase64;
                DataStoreSopralluoghi.GetInstance.UpdateModel<Sopralluogo>(sopralluogo);

                this.DisplayViewMessage(ManageTranslation.GetLocalizedMessage("Documento generato e salvato"), "", "OK");
            }
        }
        private async void GoBack()
        {
            await Navigation.PopAsync();
        }
    }
}
