/*
 * Keeps process-wide shared state in static fields so that separate parts of the app can pass
 * values to each other without holding references. It stores a signature flag with the signed file
 * path and a process document id, the current language string that ManageTranslation reads, a list
 * of temporary file names, and an imported PDF byte array with its flag. It also holds a pending
 * document string and two registered callbacks. All three are meant for one-time hand-off: reading
 * or invoking them clears the stored value, so a new value must be set before each use.
 */
using System;
using System.Collections.Generic;
using Plugin.DradeVo.FileHelper;
using Plugin.DradeVo.FileHelper.Abstractions;
using Newtonsoft.Json;
using Xamarin.Forms;


namespace AppSopralluoghi.Services
{
    public sealed class ExchangeService
    {
        /// <summary>
        /// Stays null until SetDocument runs, and GetDocument resets it to null after reading. A
        /// second GetDocument therefore returns null until a new document is set.
        /// </summary>
        private static String DocumentReadyToExport = null;

        private static Boolean DocumentSignedFromFirmaGrafocerta = false;
        private static String DocumentSignedFilepath = "";
        private static int ProcessDocumentID = 0;

        private static String CurrentLanguage = "";

        /// <summary>
        /// GetTempFileList returns this same list instance, so a caller that adds to or clears the
        /// returned list changes the shared state directly.
        /// </summary>
        private static List<String> FilesTemp = new List<String>();

        private static Boolean ImportExternalFile = false;
        private static Byte[] ExternalFile = null;

        private static ResponseCreateSAF OnResponseCreateSAF = null;
        private static SimpleCallback OnCanceledCreateSAF = null;

        #region public methods

        // Firma grafocerta
        public static void SetDocumentSigned(Boolean bSigned)
        {
            DocumentSignedFromFirmaGrafocerta = bSigned;
        }

        public static Boolean GetDocumentSignedByFirmaGrafocerta()
        {
            return DocumentSignedFromFirmaGrafocerta;
        }

        public static void SetDocumentSignedFilepath(String filepath)
        {
            DocumentSignedFilepath = filepath;
        }

        public static String GetDocumentSignedFilepath()
        {
            return DocumentSignedFilepath;
        }

        public static void SetProcessDocumentID(int docid)
        {
            ProcessDocumentID = docid;
        }

        public static int GetProcessDocumentID()
        {
            return ProcessDocumentID;
        }

        //end firma grafocerta

        public static void SetCurrentLanguage(String language)
        {
            CurrentLanguage = language;
        }

        public static String GetCurrentLanguage()
        {
            return CurrentLanguage;
        }

        public static void AddFile(String filename)
        {
            FilesTemp.Add(filename);
        }

        public static void ClearFileList()
        {
            FilesTemp.Clear();
        }

        public static List<String> GetTempFileList()
        {
            return FilesTemp;
        }

        // Importazione
        public static void SetImportExternalPDFFile(Boolean imported, Byte[] filearray)
        {
            // The flag and the array are stored exactly as passed. The flag is not derived from
            // the array, so true with a null array is possible.
            ImportExternalFile = imported;
            ExternalFile = filearray;
        }

        public static Boolean GetImportExternalPDFFile()
        {
            return ImportExternalFile;
        }

        public static Byte[] GetImportedExternalPDFFIle()
        {
            return ExternalFile;
        }

        public static String DocumentFileName
        {
            get;
            set;
        }

        //Verbale di sopralluogo attuale
        public static String GetDocument()
        {
            String tmp = DocumentReadyToExport;
            DocumentReadyToExport = null;
            return tmp;             
        }

        public static void SetDocument(String value)
        {
            DocumentReadyToExport = value;
        }
       
        public static void ExecuteResponseCreateSAF(String args)
        {
            // If no callback is registered, the call does nothing. The callback is cleared after
            // it runs, so a repeated call is a no-op until SetResponseCreateSAF registers another
            // one.
            OnResponseCreateSAF?.Invoke(args);
            OnResponseCreateSAF = null;
        }

        public static void SetResponseCreateSAF(ResponseCreateSAF createSAFevent)
        {
            OnResponseCreateSAF = createSAFevent;
        }

        public static void CanceledResponseCreateSAF()
        {
            // The cancel callback is cleared only here. ExecuteResponseCreateSAF leaves it
            // registered, and a later cancel would still invoke it.
            OnCanceledCreateSAF?.Invoke();
            OnCanceledCreateSAF = null;
        }

        public static void SetCanceledResponseCreateSAF(SimpleCallback canceledSAF)
        {
            OnCanceledCreateSAF = canceledSAF;
        }
        #endregion
    }
}
