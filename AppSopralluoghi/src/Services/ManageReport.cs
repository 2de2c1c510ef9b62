/*
 * Builds the data object for an inspection report in Italian or English, ready for a separate
 * renderer. The constructor fixes the language once and fills every caption. SetData,
 * SetInstestazione, SetBody and AddDatiCatastaliItem then store the values, and GenerateVerbale
 * composes the declaration sentences from the stored date and address. Call SetData and SetBody
 * before GenerateVerbale; otherwise those sentences contain blanks, because a null string
 * concatenates as empty.
 */
using System;
using System.Collections.Generic;

namespace AppSopralluoghi.Services
{
    /// <summary>
    /// One entry holding the four identifiers as free strings. A report holds a list of these, one
    /// entry per AddDatiCatastaliItem call.
    /// </summary>
    public class DatiCatastali
    {
        public String Sezione { get; set; }

        public String Foglio { get; set; }

        public String Particella { get; set; }

        public String Subalterni { get; set; }
    }

    /// <summary>
    /// Flat holder with two kinds of fields: Label fields are captions set by the ManageReport
    /// constructor, and the other fields hold values from the setters. The three TestoDichiarazione
    /// fields are filled only by GenerateVerbale.
    /// </summary>
    public class VerbaleTemplate
    {
        public String Instestazione { get; set; }
        public String LabelSottoScritto { get; set; }
        public String LabelvalueSottoScritto { get; set; }
        public String LabelTitolo { get; set; }
        public String LabelvalueTitolo { get; set; }
        public String LabelOrdineIscrizione { get; set; }
        public String LabelvalueOrdineIscrizione { get; set; }
        public String OggettoDichiarazione { get; set; }
        public String TestoDichiarazione_Riga1 { get; set; }
        public String TestoDichiarazione_Riga2 { get; set; }
        /// <summary>
        /// Equals TestoDichiarazione_Riga1 and TestoDichiarazione_Riga2 joined by a single space,
        /// in both languages.
        /// </summary>
        public String TestoDichiarazioneFullLine { get; set; }
        public String LabelSezione { get; set; }
        public String LabelFoglio { get; set; }
        public String LabelParticella { get; set; }
        public String LabelSubalterni { get; set; }
        public String Data { get; set; }
        public String LabelData { get; set; }
        public String Indirizzo { get; set; }
        public List<DatiCatastali> DatiCatastali { get; set; }
        
        public String TestoPresenza { get; set; }
        /// <summary>
        /// SetBody always sets this and PresenzaDelegato to opposite values. Before SetBody runs,
        /// both keep the default false.
        /// </summary>
        public Boolean PresenzaProprietario { get; set; }
        public String DenomProprietario { get; set; }
        public String LabelProprietario { get; set; }
        public Boolean PresenzaDelegato { get; set; }
        public String DenomDelegato { get; set; }
        public String LabelDelegato { get; set; }
        public String Note { get; set; }
        public String LabelNote { get; set; }
        public String LabelFirma1 { get; set; }
        public String LabelFirma2 { get; set; }

    }


    public class ManageReport
    {
        private VerbaleTemplate _item;
        /// <summary>
        /// Chosen once in the constructor and never changed. It selects the language for both the
        /// captions and the sentences built in GenerateVerbale.
        /// </summary>
        private Boolean _lang_it;

        public ManageReport(Boolean it)
        {
            _item = new VerbaleTemplate();
            _lang_it = it;
            
            _item.DatiCatastali = new List<DatiCatastali>();
            _item.DatiCatastali.Clear();
            if (it)
            {
                _item.Instestazione = "VERBALE DI SOPRALLUOGO";                
                _item.LabelSottoScritto = "Il sottoscritto";                
                _item.LabelTitolo = "Titolo";                
                _item.LabelOrdineIscrizione = "Ordine/Iscrizione";                
                _item.OggettoDichiarazione = "DICHIARA";
                _item.LabelSezione = "Sezione";
                _item.LabelFoglio = "Foglio";
                _item.LabelParticella = "Particella";
                _item.LabelSubalterni = "Subalterni";
                _item.TestoPresenza = "Il verbale è stato redatto alla presenza di:";
                _item.LabelProprietario = "proprietario dell'edificio: ";
                _item.LabelDelegato = "delegato del proprietario dell'edificio: ";
                _item.LabelNote = "Note del sopralluogo";
                _item.LabelData = "Data";
                _item.LabelFirma1 = "Firma";
                _item.LabelFirma2 = "Firma del proprietario/delegato";

            }
            else {

                _item.Instestazione = "INSPECTION REPORT";
                _item.LabelSottoScritto = "The subscriber";
                _item.LabelTitolo = "Title";
                _item.LabelOrdineIscrizione = "Order number";
                _item.OggettoDichiarazione = "DECLARE";
                _item.LabelSezione = "Section";
                _item.LabelFoglio = "Sheet";
                _item.LabelParticella = "Particel";
                _item.LabelSubalterni = "Subparticel";
                _item.LabelProprietario = "build owner ";
                _item.LabelDelegato = "build delegate ";
                _item.TestoPresenza = "The inspection has been compiled at the presence of";
                _item.LabelNote = "Notes";
                _item.LabelData = "Date";
                _item.LabelFirma1 = "Signature";
                _item.LabelFirma2 = "Owner or delegate signature";

            }
        }        

        public void SetData(DateTime dtm)
        {
            // The "/" in a custom format string is the current culture's date separator. Under a
            // culture that uses "." or "-", the text uses that character instead of a slash.
            _item.Data = dtm.ToString("dd/MM/yyyy");
        }

        public void SetInstestazione(String sottoscritto, String titolo, String ordine)
        {
            // Values are stored as given, with no null or empty checks.
            _item.LabelvalueSottoScritto = sottoscritto;
            _item.LabelvalueTitolo = titolo;
            _item.LabelvalueOrdineIscrizione = ordine;
        }

        public void SetBody(String indirizzo, String proprietario, String delegato, String note)
        {
            _item.Indirizzo = indirizzo;
            // The owner takes precedence: a non-empty proprietario makes the method ignore
            // delegato. With proprietario empty, the delegate is marked present even if delegato
            // is null or empty. For example, ("", null) gives PresenzaDelegato true and
            // DenomDelegato null.
            if (!String.IsNullOrEmpty(proprietario))
            {
                _item.PresenzaProprietario = true;
                _item.PresenzaDelegato = false;
                _item.DenomProprietario = proprietario;
                _item.DenomDelegato = "";
            }
            else
            {
                _item.PresenzaProprietario = false;
                _item.PresenzaDelegato = true;
                _item.DenomProprietario = "";
                _item.DenomDelegato = delegato;
            }
            _item.Note = note;            
        }
                        
        public void AddDatiCatastaliItem( DatiCatastali item)
        {
            // The list keeps insertion order and has no duplicate or null check.
            _item.DatiCatastali.Add(item);
        }

        public VerbaleTemplate GenerateVerbale()
        {
            
            // The sentences are rebuilt on every call from the current Data and Indirizzo, so
            // calling again after SetData or SetBody refreshes them.
            if (_lang_it)
            {
                _item.TestoDichiarazione_Riga1 = "di aver svolto in data " + _item.Data + " il sopralluogo presso l'edificio oggetto di APE.";
                _item.TestoDichiarazione_Riga2 = "L'edificio ha sito in " + _item.Indirizzo + ", con i seguenti dati catastali:";

                _item.TestoDichiarazioneFullLine = "di aver svolto in data " + _item.Data + " il sopralluogo presso l'edificio oggetto di APE. L'edificio ha sito in " + _item.Indirizzo + ", con i seguenti dati catastali:";
            }
            else
            {
                _item.TestoDichiarazione_Riga1 = "that the inspection has been executed in date " + _item.Data + ".";
                _item.TestoDichiarazione_Riga2 = "The building is located at: " + _item.Indirizzo + ", with following datas:";

                _item.TestoDichiarazioneFullLine = "that the inspection has been executed in date " + _item.Data + ". The building is located at: " + _item.Indirizzo + ", with following datas:";
            }

            // Returns the internal instance rather than a copy. Later setter calls on this
            // ManageReport also change the object already returned.
            return _item;
        }

    }
}
