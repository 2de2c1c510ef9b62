/*
 * Translates Italian user-interface messages into English by exact text lookup. The language comes
 * from ExchangeService. When it is exactly "it-IT", the input is returned unchanged; any other
 * value, including the empty string held before SetCurrentLanguage runs, selects English. An
 * English lookup that finds no matching key returns the input as it came, so untranslated messages
 * stay in Italian.
 */
using System;

namespace AppSopralluoghi.Services
{
    /// <summary>
    /// Creare memoria con le parole chiave da tradurre - tenere a seguire la lista in inglese
    /// </summary>
    public sealed class ManageTranslation
    {
       
        /// <summary>
        /// A null argument passes the language check, matches no case and falls to default, so the
        /// method returns null.
        /// </summary>
        public static String GetLocalizedMessage(String sourcestring)
        {
            // String equality is ordinal and case-sensitive. "it", "it-it" or "it_IT" do not
            // match, and those values get English.
            if (ExchangeService.GetCurrentLanguage() == "it-IT")
                    return sourcestring;
           
            // lingua Inglese

            switch (sourcestring)
            {
                // Each key must match the caller's text character for character, including spacing
                // before "?" and any trailing space.
                case "Errore generazione verbale: dati mancanti":
                    return "Error on printing report: some data is missing";

                case "Nessun soggetto di tipo Tecnico Abilitato trovato per il sopralluogo selezionato. Impossibile generare il verbale":
                    return "Technician subject is missing. Cannot create report";

                case "Indirizzo dello stabile non trovato. Impossibile generare il verbale":
                    return "Address of building is missing. Cannot create report";

                case "Nessuna unità immobiliare definita. Impossibile generare il verbale":
                    return "No real estate unit founded. Cannot create report";

                case "Eccezione in fase di generazione verbale":
                    return "Exception found during generation report process";

                case "Nessun soggetto di tipo Proprietario oppure Delegato trovato per il sopralluogo selezionato. Impossibile generare il verbale":
                    return "Neither owner or delegate subject found";

                case "Firma completata":
                    return "Signature process completed";

                case "Errore in esportazione pdf":
                    return "One or more error occured on document export process";

                // This key contains an embedded newline, so the caller must pass the same "\n" at
                // that point for the lookup to succeed.
                case "La firma in app del documento è possibile solo tramite l'app FirmaGrafocerta. Scaricare l'app FirmaGrafocerta dallo store e poi seguire le indicazioni per l'attivazione del certificato di firma.\nE' possibile anche salvare il documento pdf ed esportarlo.":
                    return "The signature function in app is available only with app FirmaGrafocerta. Please download it first from store and then follow the instructions for activate the licence of signature.\nIt is also possible to save the document pdf and export. ";

                case "Impossibile avviare la firma del documento":
                    return "Cannot start signature process";

                case "Salvataggio completato":
                    return "Document saved";

                case "Documento generato e salvato":
                    return "Document created and saved";

                case "PROPRIETARIO":
                    return "Owner";

                case "DELEGATO":
                    return "Delegate";

                case "ALTRO":
                    return "Other";

                case "Confermi il salvataggio del documento ?":
                    return "Do you confirm to save the signed document ?";

                case "Documento salvato correttamente":
                    return "Document succesfully saved";

                case "Salvataggio annullato":
                    return "Saving canceled";

                case "Documento non salvato":
                    return "Document not saved";

                case "Conferma":
                    return "Confirm";

                case "Annulla":
                    return "Undo";

                case "Il verbale di sopralluogo è stato già firmato":
                    return "The inspection report has been already signed";

                case "Il verbale di sopralluogo è stato già salvato in formato PDF":
                    return "The inspection report has been already saved as PDF file";

                case "Apri verbale":
                    return "Open inspection";

                case "Apri il file":
                    return "Open file";

                case "Rigenera verbale":
                    return "Regenerate inspection";

                case "Rigenera file":
                    return "Recreate file";

                // Several different keys map to the same English text; this one and "Procedura
                // completata" both give "Signature process completed". The mapping therefore
                // cannot be reversed.
                case "Operazione annullata dall'utente":
                    return "Signature process canceled";

                case "Verbale di sopralluogo non firmato":
                    return "Document not signed";

                case "Procedura completata":
                    return "Signature process completed";

                case "Documento firmato correttamente":
                    return "Document digitally signed";

                case "Errore nella procuedura di recupero del file firmato":
                    return "Cannot retrieve signed document from app FirmaGrafocerta";

                case "Errore nella procedura di importazione del file":
                    return "Cannot import document";

                case "Nessun soprallugo trovato":
                    return "No ispection has been founded";

                case "Conferma importazione documento":
                    return "Confirm document import";

                // The key ends with a space, so the same text without that trailing space finds no
                // match and stays in Italian.
                case "Scegli il sopralluogo in cui importare il documento ":
                    return "Choose inspection where import the document";

                case "Importazione completata":
                    return "Import completed";

                case "Documento importato correttamente":
                    return "The document has been imported";

                case "Impossibile importare il documento":
                    return "Cannot import document";

                case "Nessun sopralluogo definito":
                    return "No inspection founded";

                case "Errore nell'importazione del documento":
                    return "Error during import procedure";

                case "Scegli il sopralluogo":
                    return "Choose inspection";

                case "Documento importato e salvato correttamente":
                    return "Document imported and saved successfully";

                // Both the key and the result end with a space. Only this exact text matches; if
                // further text is already appended, the lookup falls to default and returns the
                // string in Italian.
                case "Nessun sopralluogo trovato per ":
                    return "No inspection founded for ";

                case "Avviso":
                    return "Alert";

                case "Desideri uscire da appTermo ?":
                    return "Do you want to close appTermo ?";

                case "SI":
                    return "Yes";

                case "NO":
                    return "No";

                // The default case returns the input unchanged for any message without a case
                // above.
                default:
                    return sourcestring;
            }
        }

        #region Constructors
            /// <summary>
            /// Does nothing. The class's other member is static, so an instance is never needed to
            /// translate.
            /// </summary>
            public ManageTranslation()
        {

        }
        #endregion
    }
}
