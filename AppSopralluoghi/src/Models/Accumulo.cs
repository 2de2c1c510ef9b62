/*
 * Accumulo is a storage-tank record for one survey. Its columns in the "Accumuli" table and its
 * JSON fields come from one set of properties: every setter goes through the inherited
 * SetProperty, and JSON names come from JsonProperty where given or from the property names
 * otherwise. It links to its parent in two ways. IDCentrale holds the parent key as a plain
 * column, and centraleTermica wraps that key in a ParentItem for serialization. The survey key and
 * constructors come from ItemDetail.
 */
using Newtonsoft.Json;

namespace AppSopralluoghi.Models
{
    [SQLite.Table("Accumuli")]
    public class Accumulo : ItemDetail
    {
        /// <summary>
        /// Backing fields for the serialized properties. The ones with no initializer still start
        /// at 0, or false for the bool, because these are value types, so a new Accumulo never
        /// holds unset numbers.
        /// </summary>
        private int tipoServizio = 0;
        private string note = string.Empty;
        private double temperature = 0;
        private int tipoZonaInstallazione;
        private int idZonaInstallazione;
        private bool _accumuloSolare = false;
        private double _volumeBackup = 0;
        private int _tipoIntegrazione = 0;
        private double _superficieDisperdente = 0;
        private double _spessoreIsolante = 0;
        private double _conduttivitaIsolante;
        private double _Volume;

        /// <summary>
        /// This is the parent key in the local database. It has no JsonIgnore, so it is written to
        /// JSON alongside centraleTermica.
        /// </summary>
        public int IDCentrale { get; set; }

        /// <summary>
        /// The getter builds a new ParentItem on every read, with only localKey taken from
        /// IDCentrale and guid left at 0. For example, IDCentrale 7 gives {localKey: 7, guid: 0}.
        /// SQLite.Ignore keeps it out of the table, so changing it is only possible through
        /// IDCentrale.
        /// </summary>
        [SQLite.Ignore]
        public ParentItem centraleTermica
        {
            get
            {
                return new ParentItem {
                    localKey = this.IDCentrale
                };
            }
        }
        #region Attributi serializzati
        /// <summary>
        /// The parameterless constructor lets sqlite-net and Json.NET create instances. The other
        /// constructor sets IDSopralluogo through ItemDetail.
        /// </summary>
        public Accumulo() : base()
        {
        }
        public Accumulo(int idSopralluogo) : base(idSopralluogo)
        {            
        }
        public int TipoServizio
        {
            get
            {
                return tipoServizio;
            }
            set
            {
                SetProperty(ref tipoServizio, value);
            }
        }
        public string Note
        {
            get
            {
                return note;
            }

            set
            {
                SetProperty(ref note, value);
            }
        }
        public double Temperature
        {
            get
            {
                return temperature;
            }
            set
            {
                SetProperty(ref temperature, value);
            }
        }
        /// <summary>
        /// JsonProperty fixes the JSON key to the lowercase name, whatever the C# property is
        /// called. Properties without it, such as TipoServizio, keep their exact property name.
        /// </summary>
        [JsonProperty("tipoZonaInstallazione")]
        public int TipoZonaInstallazione
        {
            get
            {
                return tipoZonaInstallazione;
            }

            set
            {
                SetProperty(ref tipoZonaInstallazione, value);
            }
        }

        [JsonProperty("idZonaInstallazione")]
        public int IDZonaInstallazione
        {
            get
            {
                return idZonaInstallazione;
            }

            set
            {
                SetProperty(ref idZonaInstallazione, value);
            }
        }
        /// <summary>
        /// The properties from here on use lowercase names, so with default settings their JSON
        /// keys match these names exactly.
        /// </summary>
        public bool accumuloSolare
        {
            get
            {
                return _accumuloSolare;
            }
            set
            {
                SetProperty(ref _accumuloSolare, value);
            }
        }

        public double volumeBackup
        {
            get
            {
                return _volumeBackup;
            }

            set
            {
                SetProperty(ref _volumeBackup, value);
            }
        }

        public int tipoIntegrazione
        {
            get
            {
                return _tipoIntegrazione;
            }
            set
            {
                SetProperty(ref _tipoIntegrazione, value);
            }
        }

        public double superficieDisperdente
        {
            get
            {
                return _superficieDisperdente;
            }
            set
            {
                SetProperty(ref _superficieDisperdente, value);
            }
        }

        public double spessoreIsolante
        {
            get
            {
                return _spessoreIsolante;
            }

            set
            {
                SetProperty(ref _spessoreIsolante, value);
            }
        }

        public double conduttivitaIsolante
        {
            get
            {
                return _conduttivitaIsolante;
            }

            set
            {
                SetProperty(ref _conduttivitaIsolante, value);
            }
        }

        /// <summary>
        /// The value is stored in the column as Volume but serialized as "volume".
        /// </summary>
        [JsonProperty("volume")]
        public double Volume
        {
            get
            {
                return _Volume;
            }
            set
            {
                SetProperty(ref _Volume, value);
            }
        }
        #endregion
    }
}
