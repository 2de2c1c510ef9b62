/*
 * ImpiantoDiTrasporto is a transport-installation record in the "ImpiantiTrasporto" table,
 * belonging to a group through IDGruppo and to a survey through ItemDetail. It holds two sets of
 * values: descriptive parameters in the Parsing region and per-installation values in the
 * datasheet region. Every one goes through a backing field and the inherited SetProperty. Most
 * properties are both table columns and JSON fields. IDGruppo, strtipologiaEdificio and the twelve
 * monthly giorniFunz values are stored locally but left out of JSON. The group link reaches JSON
 * only as the gruppoTrasporto ParentItem.
 */
using AppSopralluoghi.Statics;
using Newtonsoft.Json;

namespace AppSopralluoghi.Models
{
    [SQLite.Table("ImpiantiTrasporto")]
    public class ImpiantoDiTrasporto : ItemDetail
    {
        int _tipologia;
        double _h;
        int _tipologiaEdificio;
        string _strtipologiaEdificio;

        double _portata;
        double _numeroFermate;
        int _tipologiaImpianto;
        int _massaBilanciamento;
        int _presenzaArganoInverter;
        int _tipologiaQuadro;
        int _tipologiaIlluminazione;
        double _numeroAscensoriCollegati;
        int _collegamentoGruppo;

        //Datasheet
        double _cd;
        double _tattesad;
        double _tautod;
        double _tbvd;
        double _tavd;
        double _alpha;
        double _wcsc;
        double _giorniFunzGen;
        double _giorniFunzFeb;
        double _giorniFunzMar;
        double _giorniFunzApr;
        double _giorniFunzMag;
        double _giorniFunzGiu;
        double _giorniFunzLug;
        double _giorniFunzAgo;
        double _giorniFunzSet;
        double _giorniFunzOtt;
        double _giorniFunzNov;
        double _giorniFunzDic;
        double _v;
        double _eAltriD;
        double _annoInstallazione;
        double _potenza;

        
        /// <summary>
        /// An auto-property that starts as "" rather than null. It is both a column and a JSON
        /// field, and it does not go through SetProperty.
        /// </summary>
        public string d { get; set; } = "";

        /// <summary>
        /// This is the parent group key. It is stored in the table and excluded from JSON.
        /// </summary>
        [JsonIgnore] public int IDGruppo { get; set; }        
        /// <summary>
        /// The getter returns a new ParentItem on each read, with localKey from IDGruppo and guid
        /// at 0. For example, IDGruppo 3 serializes as {localKey: 3, guid: 0}. SQLite.Ignore keeps
        /// it out of the table.
        /// </summary>
        [SQLite.Ignore] public ParentItem gruppoTrasporto { get { return new ParentItem { localKey = this.IDGruppo }; } }
        #region Parsing
        /// <summary>
        /// The constructor sets tipologia from a TipoImpiantoTrasporto value cast to int. Any int
        /// can still be assigned here directly.
        /// </summary>
        public int tipologia { get => _tipologia; set => SetProperty(ref _tipologia, value); }

        public double h { get => _h; set => SetProperty(ref _h, value); }

        public int tipologiaEdificio { get => _tipologiaEdificio; set => SetProperty(ref _tipologiaEdificio, value); }
        /// <summary>
        /// Stored as a column but never sent in JSON. It is independent of tipologiaEdificio and is
        /// not derived from it in this class.
        /// </summary>
        [JsonIgnore]
        public string strtipologiaEdificio { get => _strtipologiaEdificio; set => SetProperty(ref _strtipologiaEdificio, value); }

        /// <summary>
        /// The values in this region are plain stored-and-serialized properties. Some counts, such
        /// as numeroFermate and numeroAscensoriCollegati, are typed as double rather than int, so
        /// fractional values are accepted.
        /// </summary>
        public double portata { get => _portata; set => SetProperty(ref _portata, value); }
        public double numeroFermate { get => _numeroFermate; set => SetProperty(ref _numeroFermate, value); }
        public int tipologiaImpianto { get => _tipologiaImpianto; set => SetProperty(ref _tipologiaImpianto, value); }
        public int massaBilanciamento { get => _massaBilanciamento; set => SetProperty(ref _massaBilanciamento, value); }
        public int presenzaArganoInverter { get => _presenzaArganoInverter; set => SetProperty(ref _presenzaArganoInverter, value); }
        public int tipologiaQuadro { get => _tipologiaQuadro; set => SetProperty(ref _tipologiaQuadro, value); }
        public int tipologiaIlluminazione { get => _tipologiaIlluminazione; set => SetProperty(ref _tipologiaIlluminazione, value); }
        public double numeroAscensoriCollegati { get => _numeroAscensoriCollegati; set => SetProperty(ref _numeroAscensoriCollegati, value); }
        public int collegamentoGruppo { get => _collegamentoGruppo; set => SetProperty(ref _collegamentoGruppo, value); }
        #endregion

        #region DatasheetCorrectFactors
        /// <summary>
        /// The datasheet properties from cd to wcsc are serialized under their own names and also
        /// stored as columns.
        /// </summary>
        public double cd
        {
            get
            {
                return _cd;
            }
            set
            {
                SetProperty(ref _cd, value);
            }
        }
        public double tattesad
        {
            get
            {
                return _tattesad;
            }

            set
            {
                SetProperty(ref _tattesad, value);
            }
        }

        public double tautod
        {
            get
            {
                return _tautod;
            }

            set
            {
                SetProperty(ref _tautod, value);
            }
        }
        public double tbvd
        {
            get
            {
                return _tbvd;
            }
            set
            {
                SetProperty(ref _tbvd, value);
            }
        }

        public double tavd
        {
            get
            {
                return _tavd;
            }
            set
            {
                SetProperty(ref _tavd, value);
            }
        }

        public double alpha
        {
            get
            {
                return _alpha;
            }

            set
            {
                SetProperty(ref _alpha, value);
            }
        }

        public double wcsc
        {
            get
            {
                return _wcsc;
            }

            set
            {
                SetProperty(ref _wcsc, value);
            }
        }

        /// <summary>
        /// There are twelve monthly properties, giorniFunzGen through giorniFunzDic, one per month.
        /// All are JsonIgnore, so they live only in the local table and are never sent in the JSON
        /// payload.
        /// </summary>
        [JsonIgnore]
        public double giorniFunzGen
        {
            get
            {
                return _giorniFunzGen;
            }
            set
            {
                SetProperty(ref _giorniFunzGen, value);
            }
        }


        [JsonIgnore]
        public double giorniFunzFeb
        {
            get
            {
                return _giorniFunzFeb;
            }
            set
            {
                SetProperty(ref _giorniFunzFeb, value);
            }
        }

        [JsonIgnore]
        public double giorniFunzMar
        {
            get
            {
                return _giorniFunzMar;
            }
            set
            {
                SetProperty(ref _giorniFunzMar, value);
            }
        }

        [JsonIgnore]
        public double giorniFunzApr
        {
            get
            {
                return _giorniFunzApr;
            }
            set
            {
                SetProperty(ref _giorniFunzApr, value);
            }
        }

        [JsonIgnore]
        public double giorniFunzMag
        {
            get
            {
                return _giorniFunzMag;
            }
            set
            {
                SetProperty(ref _giorniFunzMag, value);
            }
        }

        [JsonIgnore]
        public double giorniFunzGiu
        {
            get
            {
                return _giorniFunzGiu;
            }
            set
            {
                SetProperty(ref _giorniFunzGiu, value);
            }
        }

        [JsonIgnore]
        public double giorniFunzLug
        {
            get
            {
                return _giorniFunzLug;
            }
            set
            {
                SetProperty(ref _giorniFunzLug, value);
            }
        }

        [JsonIgnore]
        public double giorniFunzAgo
        {
            get
            {
                return _giorniFunzAgo;
            }
            set
            {
                SetProperty(ref _giorniFunzAgo, value);
            }
        }

        [JsonIgnore]    
        public double giorniFunzSet
        {
            get
            {
                return _giorniFunzSet;
            }
            set
            {
                SetProperty(ref _giorniFunzSet, value);
            }
        }

        [JsonIgnore]
        public double giorniFunzOtt
        {
            get
            {
                return _giorniFunzOtt;
            }
            set
            {
                SetProperty(ref _giorniFunzOtt, value);
            }
        }

        [JsonIgnore]
        public double giorniFunzNov
        {
            get
            {
                return _giorniFunzNov;
            }
            set
            {
                SetProperty(ref _giorniFunzNov, value);
            }
        }

        [JsonIgnore]
        public double giorniFunzDic
        {
            get
            {
                return _giorniFunzDic;
            }
            set
            {
                SetProperty(ref _giorniFunzDic, value);
            }
        }
        /// <summary>
        /// v, eAltriD, annoInstallazione and potenza are serialized and stored again, unlike the
        /// monthly values above.
        /// </summary>
        public double v
        {
            get
            {
                return _v;
            }
            set
            {
                SetProperty(ref _v, value);
            }
        }
        public double eAltriD
        {
            get
            {
                return _eAltriD;
            }

            set
            {
                SetProperty(ref _eAltriD, value);
            }
        }
        /// <summary>
        /// annoInstallazione is a double, so any numeric value is accepted without rounding.
        /// </summary>
        public double annoInstallazione
        {
            get
            {
                return _annoInstallazione;
            }

            set
            {
                SetProperty(ref _annoInstallazione, value);
            }
        }
        public double potenza
        {
            get
            {
                return _potenza;
            }
            set
            {
                SetProperty(ref _potenza, value);
            }
        }

        #endregion

        /// <summary>
        /// Parameterless constructor used when sqlite-net or Json.NET materializes the object.
        /// </summary>
        public ImpiantoDiTrasporto() : base() { }
        /// <summary>
        /// Links the new installation to its survey through ItemDetail and to its group through
        /// IDGruppo. The enum type is stored as its int value in tipologia.
        /// </summary>
        public ImpiantoDiTrasporto(int idSopralluogo, int idGruppo, TipoImpiantoTrasporto tipo) : base(idSopralluogo)
        {
            this.tipologia = (int)tipo;
            IDGruppo = idGruppo;
        }
    }
}
