/*
 * Represents a person attached to a survey in one of the roles listed below, stored in table
 * Soggetti. Tipo holds the role as an int, which GetTipoSoggettoLabel maps to a localized label.
 * Titolo and Ordine hold codes whose Italian text TitoloJSON and OrdineJSON expose for export. The
 * surname, title and order values are excluded from JSON, and JSONResult reads them directly when
 * it builds the survey row.
 */
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AppSopralluoghi.Models
{
    /*
    Architettonico
    Progettazione Impianti
    Costruttore
    Direttore dei lavori
    Tecnico Abilitato 
    Altri
     */

    [SQLite.Table("Soggetti")]
    public class Soggetto : ItemDetail
    {
        /// <summary>
        /// String fields start empty, so readers and exports get "" rather than null until a value
        /// is set. tipodescr has no such default.
        /// </summary>
        private string cognome =  string.Empty;
        private string indirizzo = string.Empty;
        private string telefono = string.Empty;
        private string email = string.Empty;
        private string numeroIscrizione = string.Empty;
        private string informazioniAggiuntive = string.Empty;
        private int tipo;
        private string tipodescr;
        private int titolo;
        private int ordine;
        /// <summary>
        /// Serialized as "tipo". The value must match a TipoSoggetto member for
        /// GetTipoSoggettoLabel to return a label.
        /// </summary>
        [JsonProperty("tipo")]
        public int Tipo { get => tipo; set => SetProperty(ref tipo, value); }
        [JsonIgnore]
        public string TipoDescr { get => tipodescr; set => SetProperty(ref tipodescr, value); }

        [JsonIgnore]
        public string Cognome { get => cognome; set => SetProperty(ref cognome, value); }

        [JsonIgnore]
        public int Titolo { get => titolo; set => SetProperty(ref titolo, value); }

        [JsonIgnore]
        public string TitoloJSON
        {
            get
            {
                // An unmapped Titolo yields an empty string instead of indexing a missing key.
                if (!ConstsSoggetti.TitoloTecnico_IT.Keys.ToList().Contains(Titolo))
                {
                    return "";
                }
                return ConstsSoggetti.TitoloTecnico_IT[Titolo];
            }
        }

        [JsonProperty("indirizzo")]
        public string Indirizzo { get => indirizzo; set => SetProperty(ref indirizzo, value); }

        [JsonProperty("telefono")]
        public string Telefono { get => telefono; set => SetProperty(ref telefono, value); }

        [JsonProperty("email")]
        public string Email { get => email; set => SetProperty(ref email, value); }





        [JsonIgnore]
        public int Ordine { get => ordine; set => SetProperty(ref ordine, value); }

        [JsonIgnore]
        public string OrdineJSON
        {
            get
            {
                // Same guard as in TitoloJSON, applied to OrdineTecnico_IT.
                if (!ConstsSoggetti.OrdineTecnico_IT.Keys.ToList().Contains(Ordine))
                {
                    return "";
                }
                return ConstsSoggetti.OrdineTecnico_IT[Ordine];
            }
        }


        [JsonProperty("numeroIscrizione")]
        public string NumeroIscrizione { get => numeroIscrizione; set => SetProperty(ref numeroIscrizione, value); }


        [JsonProperty("informazioniAggiuntive")]
        public string InformazioniAggiuntive { get => informazioniAggiuntive; set => SetProperty(ref informazioniAggiuntive, value); }

        /// <summary>
        /// Required by the new() constraint of JSONResult.Prepare&lt;T&gt;.
        /// </summary>
        public Soggetto()
        { }

        /// <summary>
        /// Passes the survey id to the base constructor.
        /// </summary>
        public Soggetto(int idSopralluogo) : base(idSopralluogo)
        { }

        /// <summary>
        /// Casts Tipo to TipoSoggetto and returns the matching localized text. Altri has its own
        /// label, and any value outside the six roles gives an empty string.
        /// </summary>
        public string GetTipoSoggettoLabel()
        {
            switch ((TipoSoggetto)Tipo)
            {
                case TipoSoggetto.ProgettistaArchitettonico:
                    return Localization.SubjectType01ArchDesigner;
                case TipoSoggetto.ProgettistaImpianti:
                    return Localization.SubjectType02DesignerEquipment;
                case TipoSoggetto.Costruttore:
                    return Localization.SubjectType03Builder;
                case TipoSoggetto.DirettoreLavori:
                    return Localization.SubjectType04WorkManager;
                case TipoSoggetto.TecnicoAbilitato:
                    return Localization.SubjectType05TechEnabled;
                case TipoSoggetto.Altri:
                    return Localization.SubjectType06Others;
                default:
                    return "";
            }
        }
    }
}
