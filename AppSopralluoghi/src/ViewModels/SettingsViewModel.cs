/*
 * Edits the user's profile settings, which are persisted in the Xamarin.Forms
 * Application.Current.Properties dictionary under one key per property. The constructor restores
 * each value whose key exists and turns stored nulls into an empty string or zero. SaveChanges
 * writes all nine values back and starts persisting them. Every property raises change
 * notifications through SetProperty, so bound form fields update.
 */
using AppSopralluoghi.Services;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace AppSopralluoghi.ViewModels
{
    public class SettingsViewModel:BaseViewModel
    {
        public string Nome
        {
            get { return nome; }
            set { SetProperty(ref nome, value); }
        }
        public string Cognome
        {
            get { return cognome; }
            set { SetProperty(ref cognome, value); }
        }
        private int titolo;
        public int Titolo
        {
            get { return titolo; }
            set { SetProperty(ref titolo, value); }
        }
        private string indirizzo;
        public string Indirizzo
        {
            get { return indirizzo; }
            set { SetProperty(ref indirizzo, value); }
        }
        private string telefono;
        public string Telefono
        {
            get { return telefono; }
            set { SetProperty(ref telefono, value); }
        }
        private string email;
        public string Email
        {
            get { return email; }
            set { SetProperty(ref email, value); }
        }
        private int ordine;
        public int Ordine
        {
            get { return ordine; }
            set { SetProperty(ref ordine, value); }
        }
        private string numeroIscrizione;
        public string NumeroIscrizione
        {
            get { return numeroIscrizione; }
            set { SetProperty(ref numeroIscrizione, value); }
        }
        private string informazioniAggiuntive;
        public string InformazioniAggiuntive
        {
            get { return informazioniAggiuntive; }
            set { SetProperty(ref informazioniAggiuntive, value); }
        }
        /// <summary>
        /// Only nome and cognome start as empty strings; the other string properties stay null when
        /// their key is absent from Properties.
        /// </summary>
        private string nome = string.Empty;
        private string cognome = string.Empty;
        /// <summary>
        /// Refers to the same dictionary as Application.Current.Properties, not a copy, so the
        /// restore below reads exactly what SaveChanges wrote.
        /// </summary>
        private IDictionary<string, object> Properties;
        public SettingsViewModel()
        {
            //restore properties
            Properties = Application.Current.Properties;
            // A missing key leaves the property at its field's initial value, so before any
            // SaveChanges the names are empty, the numbers zero and the other strings null.
            if (Properties.ContainsKey("Nome"))
            {
                Nome = Properties["Nome"]==null ? "" :Properties["Nome"].ToString();
            }
            if (Properties.ContainsKey("Cognome"))
            {
                Cognome = Properties["Cognome"] == null ? "" : Properties["Cognome"].ToString();
            }
            if (Properties.ContainsKey("Titolo"))
            {
                // Convert.ToInt32 handles the int that SaveChanges stores and also a numeric
                // string, e.g. "3" becomes 3; a non-numeric stored value throws here and aborts
                // construction.
                Titolo = Properties["Titolo"] == null ? 0 : Convert.ToInt32(Properties["Titolo"]);
            }
            if (Properties.ContainsKey("Indirizzo"))
            {
                Indirizzo = Properties["Indirizzo"] == null ? "" : Properties["Indirizzo"].ToString();
            }
            if (Properties.ContainsKey("Telefono"))
            {
                Telefono = Properties["Telefono"] == null ? "" : Properties["Telefono"].ToString();
            }
            if (Properties.ContainsKey("Email"))
            {
                Email = Properties["Email"] == null ? "" : Properties["Email"].ToString();
            }
            if (Properties.ContainsKey("Ordine"))
            {
                Ordine = Properties["Ordine"] == null ? 0 : Convert.ToInt32(Properties["Ordine"]);
            }
            if (Properties.ContainsKey("NumeroIscrizione"))
            {
                NumeroIscrizione = Properties["NumeroIscrizione"] == null ? "" : Properties["NumeroIscrizione"].ToString();
            }
            if (Properties.ContainsKey("InformazioniAggiuntive"))
            {
                InformazioniAggiuntive = Properties["InformazioniAggiuntive"] == null ? "" : Properties["InformazioniAggiuntive"].ToString();
            }
        }

        public void SaveChanges()
        {
            // Every key is overwritten, including with null for string properties that were never
            // set.
            Application.Current.Properties["Nome"] = Nome;
            Application.Current.Properties["Cognome"] = Cognome;
            Application.Current.Properties["Titolo"] = Titolo;
            Application.Current.Properties["Indirizzo"] = Indirizzo;
            Application.Current.Properties["Telefono"] = Telefono;
            Application.Current.Properties["Email"] = Email;
            Application.Current.Properties["Ordine"] = Ordine;
            Application.Current.Properties["NumeroIscrizione"] = NumeroIscrizione;
            Application.Current.Properties["InformazioniAggiuntive"] = InformazioniAggiuntive;
            // The returned task is not awaited, so SaveChanges returns before the dictionary is
            // written to storage.
            Application.Current.SavePropertiesAsync();
        }
    }
}
