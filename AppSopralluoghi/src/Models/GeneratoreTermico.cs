/*
 * Holds one heat generator of a survey as a flat record that is stored as a row of a SQLite table
 * and exchanged as JSON, with the fields for every generator family (combustion, heat pump,
 * cogeneration, district heating, gas water heater, solar thermal) side by side. The constructor
 * with arguments links the record to its survey through the base class and to its central plant
 * through IDCentrale, and derives posizione from the generator kind. IDCentrale stays out of JSON;
 * the read-only centraleTermica property wraps it in a ParentItem, which is kept out of the table
 * but not out of JSON. Every settable property except IDCentrale reads and writes its private
 * backing field through the inherited SetProperty, and apart from centraleTermica no property
 * reads another, so fields can be filled in any order. Attributes decide where each value goes:
 * JsonProperty sets the JSON key, JsonIgnore keeps a value out of JSON, and Ignore keeps it out of
 * the table.
 */
using Newtonsoft.Json;
using SQLite;


namespace AppSopralluoghi.Models
{
    /// <summary>
    /// The sqlite-net Table attribute fixes the table name, so renaming the class keeps it on the
    /// same table, while changing this string points it at a different table.
    /// </summary>
    [Table("GeneratoriTermici")]
    public class GeneratoreTermico : ItemDetail
    {

        /// <summary>
        /// Key of the owning central plant, kept as a table column but excluded from JSON, where it
        /// appears only through centraleTermica; it stays 0 after the parameterless constructor
        /// until something assigns it.
        /// </summary>
        [JsonIgnore]
        public int IDCentrale { get; set; } = 0;

        /// <summary>
        /// Ignore keeps this out of the table, but with no JsonIgnore it remains visible to the
        /// JSON serializer, which is how the plant key travels in JSON.
        /// </summary>
        [Ignore]
        public ParentItem centraleTermica
        {
            // Each read builds a new ParentItem from the current IDCentrale, so nothing is cached:
            // with IDCentrale = 7 the result has localKey 7, and after IDCentrale is set to 9 the
            // next read gives 9. The int is copied, so changing the returned object does not
            // change IDCentrale.
            get { return new ParentItem() { localKey = IDCentrale }; }
        }

        /// <summary>
        /// Leaves every field at its initializer and runs the base class's parameterless
        /// constructor rather than the one taking a survey id; sqlite-net needs a constructor like
        /// this to build rows returned by queries.
        /// </summary>
        public GeneratoreTermico() { }

        /// <summary>
        /// The survey id goes to the base constructor, which runs before this body, so the base
        /// part is already set up when the three fields below are assigned.
        /// </summary>
        public GeneratoreTermico(int idSopralluogo, int idCentrale, TipoGeneratoreTermico tipo) :
            base(idSopralluogo) {
            this.IDCentrale = idCentrale;
            // The enum is stored as its int value because the property is an int; any later change
            // to the enum's numbering would change what stored rows and JSON mean.
            this.TipoGeneratoreTermico = (int)tipo;
            // Solar thermal gets posizione 0 and every other kind gets 1, so sorting by posizione
            // puts solar thermal generators first. The enum is written fully qualified because
            // inside this class the bare name TipoGeneratoreTermico resolves to the int property
            // below, not to the enum type.
            this.posizione = tipo == AppSopralluoghi.Models.TipoGeneratoreTermico.SolareTermico ? 0 : 1;
        }

        /// <summary>
        /// Generator kind, sent in JSON as tipo; the setter accepts any int, and nothing here
        /// checks that it matches a member of the enum.
        /// </summary>
        [JsonProperty("tipo")]
        public int TipoGeneratoreTermico
        {
            get { return tipoGeneratoreTermico; }
            // The backing field is passed by ref so the inherited SetProperty can write it itself;
            // every property below follows the same pattern, and a new field should do so too to
            // behave like its neighbours.
            set { SetProperty(ref tipoGeneratoreTermico, value); }
        }

        private int tipoGeneratoreTermico = 0;

        [JsonProperty("combustibile")]
        public int Combustibile
        {
            get { return combustibile; }
            set { SetProperty(ref combustibile, value); }
        }

        private int combustibile = 0;


        /// <summary>
        /// Unlike Combustibile, this and combustibileTipologia have no JSON attribute, so whether
        /// and under what name they appear in JSON is left to the serializer's defaults rather than
        /// to an explicit key.
        /// </summary>
        public int combustibileStato
        {
            get { return _combustibileStato; }
            set { SetProperty(ref _combustibileStato, value); }
        }

        private int _combustibileStato = 0;

        public int combustibileTipologia
        {
            get { return _combustibileTipologia; }
            set { SetProperty(ref _combustibileTipologia, value); }
        }

        private int _combustibileTipologia = 0;

        [JsonProperty("modello")]
        public string Modello
        {
            get { return modello; }
            set { SetProperty(ref modello, value); }
        }

        /// <summary>
        /// Modello, Marca and Note start as empty strings rather than null, so a newly created
        /// record can be read without null checks; the setters still accept null.
        /// </summary>
        private string modello = string.Empty;

        [JsonProperty("marca")]
        public string Marca
        {
            get { return marca; }
            set { SetProperty(ref marca, value); }
        }

        private string marca = string.Empty;

        /// <summary>
        /// A single int sent as servizi; nothing in this class breaks it into parts or restricts
        /// its values.
        /// </summary>
        [JsonProperty("servizi")]
        public int ServiziGeneratoreTermico
        {
            get { return serviziGeneratoreTermico; }
            set { SetProperty(ref serviziGeneratoreTermico, value); }
        }

        private int serviziGeneratoreTermico = 0;

        [JsonProperty("note")]
        public string Note
        {
            get { return note; }
            set { SetProperty(ref note, value); }
        }

        private string note = string.Empty;

        /// <summary>
        /// Ubicazione applies to the generator in general; district heating has its own
        /// UbicazioneTelerisc further down, and neither property is kept in step with the other.
        /// </summary>
        [JsonProperty("ubicazione")]
        public int Ubicazione
        {
            get { return ubicazione; }
            set { SetProperty(ref ubicazione, value); }
        }

        private int ubicazione = 0;

        /// <summary>
        /// Set by the argument constructor from the generator kind and freely writable afterwards;
        /// nothing recomputes it, so changing TipoGeneratoreTermico later leaves posizione at its
        /// old value.
        /// </summary>
        public int posizione
        {
            get { return _posizione; }
            set { SetProperty(ref _posizione, value); }
        }

        private int _posizione = 0;

        /// <summary>
        /// Method of calculation for the generator as a whole; cogeneration keeps its own
        /// MetodoCalcoloCogen, with no link between the two.
        /// </summary>
        [JsonProperty("metodoDiCalcolo")]
        public int MetodoDiCalcolo
        {
            get { return metodoDiCalcolo; }
            set { SetProperty(ref metodoDiCalcolo, value); }
        }

        private int metodoDiCalcolo = 0;

        /// <summary>
        /// The four combustion descriptors from here to TipologiaGeneratoreCombustione are
        /// independent ints defaulting to 0; no member checks that they agree with each other or
        /// with TipoGeneratoreTermico.
        /// </summary>
        [JsonProperty("tipoGeneratoreCombustione")]
        public int TipoGeneratoreCombustione
        {
            get { return tipoGeneratoreCombustione; }
            set { SetProperty(ref tipoGeneratoreCombustione, value); }
        }

        private int tipoGeneratoreCombustione = 0;

        [JsonProperty("stadioGeneratoreCombustione")]
        public int StadioGeneratoreCombustione
        {
            get { return stadioGeneratoreCombustione; }
            set { SetProperty(ref stadioGeneratoreCombustione, value); }
        }

        private int stadioGeneratoreCombustione = 0;

        [JsonProperty("tipoCaricamentoCombustione")]
        public int TipoCaricamentoCombustione
        {
            get { return tipoCaricamentoCombustione; }
            set { SetProperty(ref tipoCaricamentoCombustione, value); }
        }

        private int tipoCaricamentoCombustione = 0;

        [JsonProperty("tipologiaGeneratoreCombustione")]
        public int TipologiaGeneratoreCombustione
        {
            get { return tipologiaGeneratoreCombustione; }
            set { SetProperty(ref tipologiaGeneratoreCombustione, value); }
        }

        private int tipologiaGeneratoreCombustione = 0;


        [JsonProperty("fluidoTermovettore")]
        public int FluidoTermovettore
        {
            get { return fluidoTermovettore; }
            set { SetProperty(ref fluidoTermovettore, value); }
        }

        private int fluidoTermovettore = 0;

        [JsonProperty("ripartizioneCarico")]
        public int RipartizioneCarico
        {
            get { return ripartizioneCarico; }
            set { SetProperty(ref ripartizioneCarico, value); }
        }

        private int ripartizioneCarico = 0;

        /// <summary>
        /// Power and efficiency values are plain doubles defaulting to 0.0 with no unit, range or
        /// consistency check: for example, a useful power larger than the furnace power is stored
        /// as given.
        /// </summary>
        [JsonProperty("potenzaFocolareNominale")]
        public double PotenzaFocolareNominale
        {
            get { return potenzaFocolareNominale; }
            set { SetProperty(ref potenzaFocolareNominale, value); }
        }

        private double potenzaFocolareNominale = 0.0;

        [JsonProperty("potenzaUtileNominale")]
        public double PotenzaUtileNominale
        {
            get { return potenzaUtileNominale; }
            set { SetProperty(ref potenzaUtileNominale, value); }
        }

        private double potenzaUtileNominale = 0.0;

        /// <summary>
        /// The efficiencies keyed 100 and 30 are stored separately, and RendimentoGenerazione below
        /// is not derived from either of them here.
        /// </summary>
        [JsonProperty("rendimentoTermico100")]
        public double RendimentoTermico100
        {
            get { return rendimentoTermico100; }
            set { SetProperty(ref rendimentoTermico100, value); }
        }

        private double rendimentoTermico100 = 0.0;

        [JsonProperty("rendimentoTermico30")]
        public double RendimentoTermico30
        {
            get { return rendimentoTermico30; }
            set { SetProperty(ref rendimentoTermico30, value); }
        }

        private double rendimentoTermico30 = 0.0;
        
        [JsonProperty("rendimentoGenerazione")] 
        public double RendimentoGenerazione
        {
            get { return rendimentoGenerazione; }
            set { SetProperty(ref rendimentoGenerazione, value); }
        }

        private double rendimentoGenerazione = 0.0;

        /**** dati per valutazione emissioni in atmosfera ****/

        [JsonProperty("tipoBruciatore")]
        public int TipoBruciatore
        {
            get { return tipoBruciatore; }
            set { SetProperty(ref tipoBruciatore, value); }
        }

        /// <summary>
        /// TipoBruciatore and the values that follow, up to SistemaEmissioneCombustione, make up
        /// the block for the emissions assessment.
        /// </summary>
        private int tipoBruciatore = 0;

        /// <summary>
        /// Sent as a plain JSON boolean; defaults to false, so a record that was never edited
        /// reports it as not set.
        /// </summary>
        [JsonProperty("acsIstantaneo")]
        public bool AcsIstantaneo
        {
            get { return acsIstantaneo; }
            set { SetProperty(ref acsIstantaneo, value); }
        }

        private bool acsIstantaneo = false;

        /// <summary>
        /// The Popup values from here to PopupTempRitornoCaldaia have JsonIgnore but no Ignore, so
        /// they are saved as table columns on the device and never written out by the JSON
        /// serializer.
        /// </summary>
        [JsonIgnore]
        public int PopupCategoriaGeneratore
        {
            get { return popupCategoriaGeneratore; }
            set { SetProperty(ref popupCategoriaGeneratore, value); }
        }

        private int popupCategoriaGeneratore = 0;

        [JsonIgnore]
        public int PopupTipoGeneratore
        {
            get { return popupTipoGeneratore; }
            set { SetProperty(ref popupTipoGeneratore, value); }
        }

        private int popupTipoGeneratore = 0;

        [JsonIgnore]
        public int PopupDifferenzaFumi
        {
            get { return popupDifferenzaFumi; }
            set { SetProperty(ref popupDifferenzaFumi, value); }
        }

        private int popupDifferenzaFumi = 0;

        [JsonIgnore]
        public int PopupRapportoPotInstallataProgetto
        {
            get { return popupRapportoPotInstallataProgetto; }
            set { SetProperty(ref popupRapportoPotInstallataProgetto, value); }
        }

        private int popupRapportoPotInstallataProgetto = 0;

        /// <summary>
        /// The boolean popups default to false and the int popups to 0, so an untouched record
        /// reads as all answers off or at the first choice.
        /// </summary>
        [JsonIgnore]
        public bool PopupInstallazioneEsterno
        {
            get { return popupInstallazioneEsterno; }
            set { SetProperty(ref popupInstallazioneEsterno, value); }
        }

        private bool popupInstallazioneEsterno = false;

        [JsonIgnore]
        public bool PopupCaminoMaggiore10m
        {
            get { return popupCaminoMaggiore10m; }
            set { SetProperty(ref popupCaminoMaggiore10m, value); }
        }

        private bool popupCaminoMaggiore10m = false;

        [JsonIgnore]
        public bool PopupTempMediaMaggiore65
        {
            get { return popupTempMediaMaggiore65; }
            set { SetProperty(ref popupTempMediaMaggiore65, value); }
        }

        private bool popupTempMediaMaggiore65 = false;

        [JsonIgnore]
        public int PopupTempRitornoCaldaia
        {
            get { return popupTempRitornoCaldaia; }
            set { SetProperty(ref popupTempRitornoCaldaia, value); }
        }

        private int popupTempRitornoCaldaia = 0;

        /// <summary>
        /// The only string in the emissions block, starting empty rather than null, so it is always
        /// included in JSON with a value.
        /// </summary>
        [JsonProperty("sistemaEmissioneCombustione")]
        public string SistemaEmissioneCombustione
        {
            get { return sistemaEmissioneCombustione; }
            set { SetProperty(ref sistemaEmissioneCombustione, value); }
        }

        private string sistemaEmissioneCombustione = string.Empty;

        /**** fine dati per valutazione emissioni in atmosfera ****/

        /**** dati per valutazione pompa di calore ****/

        [JsonProperty("tipoPompaPDC")]
        public int TipoPompaPDC
        {
            get { return tipoPompaPDC; }
            set { SetProperty(ref tipoPompaPDC, value); }
        }

        /// <summary>
        /// TipoPompaPDC and the PDC values that follow, down to pdcFattoreCorrettivoEndo, make up
        /// the heat pump block; they keep their defaults for other generator kinds, since nothing
        /// clears them when the kind changes.
        /// </summary>
        private int tipoPompaPDC = 0;

        [JsonProperty("tipoMacchinaPDC")]
        public int TipoMacchinaPDC
        {
            get { return tipoMacchinaPDC; }
            set { SetProperty(ref tipoMacchinaPDC, value); }
        }

        private int tipoMacchinaPDC = 0;

        [JsonProperty("funzionamentoPDC")]
        public int FunzionamentoPDC
        {
            get { return funzionamentoPDC; }
            set { SetProperty(ref funzionamentoPDC, value); }
        }

        private int funzionamentoPDC = 0;

        /// <summary>
        /// Stored as a bare double with no range check, so whether it means a fraction or a
        /// percentage is up to the code that fills and reads it.
        /// </summary>
        [JsonProperty("caricoMinimoModulazionePDC")]
        public double CaricoMinimoModulazionePDC
        {
            get { return caricoMinimoModulazionePDC; }
            set { SetProperty(ref caricoMinimoModulazionePDC, value); }
        }

        private double caricoMinimoModulazionePDC = 0.0;

        [JsonProperty("modalitaPDC")]
        public int ModalitaPDC
        {
            get { return modalitaPDC; }
            set { SetProperty(ref modalitaPDC, value); }
        }

        private int modalitaPDC = 0;

        /// <summary>
        /// The C# name is upper case but the JSON key is tolPDC, so when matching JSON by hand use
        /// the key, not the property name.
        /// </summary>
        [JsonProperty("tolPDC")]
        public double TOLPDC
        {
            get { return tolPDC; }
            set { SetProperty(ref tolPDC, value); }
        }

        private double tolPDC = 0.0;

        [JsonProperty("tempBivalentePDC")]
        public double TempBivalentePDC
        {
            get { return tempBivalentePDC; }
            set { SetProperty(ref tempBivalentePDC, value); }
        }
        
        private double tempBivalentePDC = 0.0;

        /// <summary>
        /// TOffPDC, TCutOffPDC and TCutOffWaterPDC are stored separately, and nothing enforces any
        /// ordering among them or with TempBivalentePDC.
        /// </summary>
        [JsonProperty("tOffPDC")]
        public double TOffPDC
        {
            get { return tOffPDC; }
            set { SetProperty(ref tOffPDC, value); }
        }
        
        private double tOffPDC = 0.0;

        [JsonProperty("tCutOffPDC")]
        public double TCutOffPDC 
        {
            get { return tCutOffPDC; }
            set { SetProperty(ref tCutOffPDC, value); }
        }
        
        private double tCutOffPDC = 0.0;

        [JsonProperty("tCutOffWaterPDC")]
        public double TCutOffWaterPDC
        {
            get { return tCutOffWaterPDC; }
            set { SetProperty(ref tCutOffWaterPDC, value); }
        }

        private double tCutOffWaterPDC = 0.0;


        [JsonProperty("potenzaElettricaAusiliariPDC")]
        public double PotenzaElettricaAusiliariPDC
        {
            get { return potenzaElettricaAusiliariPDC; }
            set { SetProperty(ref potenzaElettricaAusiliariPDC, value); }
        }

        private double potenzaElettricaAusiliariPDC = 0.0;
      
        [JsonProperty("tipoSorgenteFreddaPDC")] 
        public int TipoSorgenteFreddaPDC
        {
            get { return tipoSorgenteFreddaPDC; }
            set { SetProperty(ref tipoSorgenteFreddaPDC, value); }
        }

        private int tipoSorgenteFreddaPDC = 0;

        [JsonProperty("zonaPrelievoAriaPDC")]
        public int ZonaPrelievoAriaPDC 
        {
            get { return zonaPrelievoAriaPDC; }
            set { SetProperty(ref zonaPrelievoAriaPDC, value); }
        }

        private int zonaPrelievoAriaPDC = 0;

        /// <summary>
        /// Twelve properties suffixed Gen through Dic, one double each with its own JSON key; there
        /// is no array or loop behind them, so any code that handles all twelve must list each
        /// property.
        /// </summary>
        [JsonProperty("tempSorgenteFreddaPDCGen")]
        public double TempSorgenteFreddaPDCGen
        {
            get { return tempSorgenteFreddaPDCGen; }
            set { SetProperty(ref tempSorgenteFreddaPDCGen, value); }
        }

        private double tempSorgenteFreddaPDCGen = 0.0;

        [JsonProperty("tempSorgenteFreddaPDCFeb")]
        public double TempSorgenteFreddaPDCFeb
        {
            get { return tempSorgenteFreddaPDCFeb; }
            set { SetProperty(ref tempSorgenteFreddaPDCFeb, value); }
        }

        private double tempSorgenteFreddaPDCFeb = 0.0;

        [JsonProperty("tempSorgenteFreddaPDCMar")]
        public double TempSorgenteFreddaPDCMar
        {
            get { return tempSorgenteFreddaPDCMar; }
            set { SetProperty(ref tempSorgenteFreddaPDCMar, value); }
        }

        private double tempSorgenteFreddaPDCMar = 0.0;

        [JsonProperty("tempSorgenteFreddaPDCApr")]
        public double TempSorgenteFreddaPDCApr
        {
            get { return tempSorgenteFreddaPDCApr; }
            set { SetProperty(ref tempSorgenteFreddaPDCApr, value); }
        }

        private double tempSorgenteFreddaPDCApr = 0.0;

        [JsonProperty("tempSorgenteFreddaPDCMag")]
        public double TempSorgenteFreddaPDCMag
        {
            get { return tempSorgenteFreddaPDCMag; }
            set { SetProperty(ref tempSorgenteFreddaPDCMag, value); }
        }

        private double tempSorgenteFreddaPDCMag = 0.0;

        [JsonProperty("tempSorgenteFreddaPDCGiu")]
        public double TempSorgenteFreddaPDCGiu
        {
            get { return tempSorgenteFreddaPDCGiu; }
            set { SetProperty(ref tempSorgenteFreddaPDCGiu, value); }
        }

        private double tempSorgenteFreddaPDCGiu = 0.0;

        [JsonProperty("tempSorgenteFreddaPDCLug")]
        public double TempSorgenteFreddaPDCLug
        {
            get { return tempSorgenteFreddaPDCLug; }
            set { SetProperty(ref tempSorgenteFreddaPDCLug, value); }
        }

        private double tempSorgenteFreddaPDCLug = 0.0;

        [JsonProperty("tempSorgenteFreddaPDCAgo")]
        public double TempSorgenteFreddaPDCAgo
        {
            get { return tempSorgenteFreddaPDCAgo; }
            set { SetProperty(ref tempSorgenteFreddaPDCAgo, value); }
        }

        private double tempSorgenteFreddaPDCAgo = 0.0;

        [JsonProperty("tempSorgenteFreddaPDCSet")]
        public double TempSorgenteFreddaPDCSet
        {
            get { return tempSorgenteFreddaPDCSet; }
            set { SetProperty(ref tempSorgenteFreddaPDCSet, value); }
        }

        private double tempSorgenteFreddaPDCSet = 0.0;

        [JsonProperty("tempSorgenteFreddaPDCOtt")]
        public double TempSorgenteFreddaPDCOtt
        {
            get { return tempSorgenteFreddaPDCOtt; }
            set { SetProperty(ref tempSorgenteFreddaPDCOtt, value); }
        }

        private double tempSorgenteFreddaPDCOtt = 0.0;

        [JsonProperty("tempSorgenteFreddaPDCNov")]
        public double TempSorgenteFreddaPDCNov
        {
            get { return tempSorgenteFreddaPDCNov; }
            set { SetProperty(ref tempSorgenteFreddaPDCNov, value); }
        }

        private double tempSorgenteFreddaPDCNov = 0.0;

        [JsonProperty("tempSorgenteFreddaPDCDic")]
        public double TempSorgenteFreddaPDCDic
        {
            get { return tempSorgenteFreddaPDCDic; }
            set { SetProperty(ref tempSorgenteFreddaPDCDic, value); }
        }

        private double tempSorgenteFreddaPDCDic = 0.0;

        /// <summary>
        /// Four separate EER values keyed 100, 75, 50 and 25, defaulting to 0.0; none is derived
        /// from another, and a zero means the value was never set rather than a computed result.
        /// </summary>
        [JsonProperty("eer100PDC")]
        public double Eer100PDC
        {
            get { return eer100PDC; }
            set { SetProperty(ref eer100PDC, value); }
        }

        private double eer100PDC = 0.0;

        [JsonProperty("eer75PDC")]
        public double Eer75PDC
        {
            get { return eer75PDC; }
            set { SetProperty(ref eer75PDC, value); }
        }

        private double eer75PDC = 0.0;

        [JsonProperty("eer50PDC")]
        public double Eer50PDC
        {
            get { return eer50PDC; }
            set { SetProperty(ref eer50PDC, value); }
        }

        private double eer50PDC = 0.0;

        [JsonProperty("eer25PDC")]
        public double Eer25PDC
        {
            get { return eer25PDC; }
            set { SetProperty(ref eer25PDC, value); }
        }

        private double eer25PDC = 0.0;

        /// <summary>
        /// Text stored under the JSON key pdcDati, which differs from the property name; unlike
        /// most strings in this class it has no initializer, so it is null until assigned.
        /// </summary>
        [JsonProperty("pdcDati")]
        public string CopGuePDC { 
            get { return _CopGuePDC; }
            set { SetProperty(ref _CopGuePDC, value); }
        }

        private string _CopGuePDC;

        [JsonProperty("potenzaTermicaNominalePDC")]
        public double PotenzaTermicaNominalePDC
        {
            get { return potenzaTermicaNominalePDC; }
            set { SetProperty(ref potenzaTermicaNominalePDC, value); }
        }

        private double potenzaTermicaNominalePDC = 0.0;

        [JsonProperty("tempIngressoAcquaCondensatorePDC")]
        public double TempIngressoAcquaCondensatorePDC
        {
            get { return tempIngressoAcquaCondensatorePDC; }
            set { SetProperty(ref tempIngressoAcquaCondensatorePDC, value); }
        }
        
        private double tempIngressoAcquaCondensatorePDC = 0.0;

        [JsonProperty("tempUscitaAcquaEvaporatorePDC")]
        public double TempUscitaAcquaEvaporatorePDC
        {
            get { return tempUscitaAcquaEvaporatorePDC; }
            set { SetProperty(ref tempUscitaAcquaEvaporatorePDC, value); }
        }

        private double tempUscitaAcquaEvaporatorePDC = 0.0;

        /// <summary>
        /// FattoreCorrettivo70PDC and FattoreCorrettivo50PDC are excluded from JSON but, lacking
        /// Ignore, are still saved as table columns.
        /// </summary>
        [JsonIgnore]
        public double FattoreCorrettivo70PDC
        {
            get { return fattoreCorrettivo70PDC; }
            set { SetProperty(ref fattoreCorrettivo70PDC, value); }
        }

        private double fattoreCorrettivo70PDC = 0.0;

        [JsonIgnore]
        public double FattoreCorrettivo50PDC
        {
            get { return fattoreCorrettivo50PDC; }
            set { SetProperty(ref fattoreCorrettivo50PDC, value); }
        }

        private double fattoreCorrettivo50PDC = 0.0;

        /// <summary>
        /// No JSON attribute and no initializer, so it starts as null and is serialized under the
        /// serializer's default naming.
        /// </summary>
        public string pdcFattoreCorrettivoEndo
        {
            get { return _pdcFattoreCorrettivoEndo; }
            set { SetProperty(ref _pdcFattoreCorrettivoEndo, value); }
        }

        private string _pdcFattoreCorrettivoEndo;

        /**** fine dati per valutazione pompa di calore ****/

        /**** dati per valutazione Cogen ****/

        [JsonProperty("potenzaTermicaNominaleCogen")]
        public double PotenzaTermicaNominaleCogen
        {
            // The cogeneration block starts here; the thermal and electrical sides each have their
            // own nominal power, efficiency and load factor, and none of them is computed from the
            // others.
            get { return potenzaTermicaNominaleCogen; }
            set { SetProperty(ref potenzaTermicaNominaleCogen, value); }
        }

        private double potenzaTermicaNominaleCogen = 0.0;

        [JsonProperty("potenzaElettricaErogataCogen")]
        public double PotenzaElettricaErogataCogen
        {
            get { return potenzaElettricaErogataCogen; }
            set { SetProperty(ref potenzaElettricaErogataCogen, value); }
        }

        private double potenzaElettricaErogataCogen = 0.0;

        [JsonProperty("tipoMotoreCogen")]
        public int TipoMotoreCogen
        {
            get { return tipoMotoreCogen; }
            set { SetProperty(ref tipoMotoreCogen, value); }
        }

        private int tipoMotoreCogen = 0;

        [JsonProperty("rendimentoTermicoCogen")]
        public double RendimentoTermicoCogen
        {
            get { return rendimentoTermicoCogen; }
            set { SetProperty(ref rendimentoTermicoCogen, value); }
        }

        private double rendimentoTermicoCogen = 0.0;

        [JsonProperty("rendimentoElettricoCogen")]
        public double RendimentoElettricoCogen
        {
            get { return rendimentoElettricoCogen; }
            set { SetProperty(ref rendimentoElettricoCogen, value); }
        }

        private double rendimentoElettricoCogen = 0.0;

        [JsonProperty("fattoreCaricoTermicoCogen")]
        public double FattoreCaricoTermicoCogen
        {
            get { return fattoreCaricoTermicoCogen; }
            set { SetProperty(ref fattoreCaricoTermicoCogen, value); }
        }

        private double fattoreCaricoTermicoCogen = 0.0;

        [JsonProperty("fattoreCaricoElettricoCogen")]
        public double FattoreCaricoElettricoCogen
        {
            get { return fattoreCaricoElettricoCogen; }
            set { SetProperty(ref fattoreCaricoElettricoCogen, value); }
        }

        private double fattoreCaricoElettricoCogen = 0.0;

        [JsonProperty("temperaturaMassimaMandataCogen")]
        public double TemperaturaMassimaMandataCogen
        {
            get { return temperaturaMassimaMandataCogen; }
            set { SetProperty(ref temperaturaMassimaMandataCogen, value); }
        }

        private double temperaturaMassimaMandataCogen = 0.0;

        [JsonProperty("temperaturaMediaRitornoCogen")]
        public double TemperaturaMediaRitornoCogen
        {
            get { return temperaturaMediaRitornoCogen; }
            set { SetProperty(ref temperaturaMediaRitornoCogen, value); }
        }

        private double temperaturaMediaRitornoCogen = 0.0;

        /// <summary>
        /// Module count defaulting to 0; the powers above are not divided or multiplied by it
        /// anywhere in this class.
        /// </summary>
        [JsonProperty("numeroModuliCogen")]
        public int NumeroModuliCogen
        {
            get { return numeroModuliCogen; }
            set { SetProperty(ref numeroModuliCogen, value); }
        }

        private int numeroModuliCogen = 0;

        [JsonProperty("metodoCalcoloCogen")]
        public int MetodoCalcoloCogen
        {
            get { return metodoCalcoloCogen; }
            set { SetProperty(ref metodoCalcoloCogen, value); }
        }

        private int metodoCalcoloCogen = 0;

        /// <summary>
        /// Auxiliary electrical power of the cogeneration unit, stored apart from the heat pump
        /// value PotenzaElettricaAusiliariPDC even though both describe the same kind of quantity.
        /// </summary>
        [JsonProperty("potenzaElettricaAusiliariCogen")]
        public double PotenzaElettricaAusiliariCogen
        {
            get { return potenzaElettricaAusiliariCogen; }
            set { SetProperty(ref potenzaElettricaAusiliariCogen, value); }
        }

        private double potenzaElettricaAusiliariCogen = 0.0;

        /**** fine dati per valutazione Cogen ****/

        /**** dati per valutazione Teleriscaldamento ****/

        [JsonProperty("potenzaTermicaNominaleTelerisc")]
        public double PotenzaTermicaNominaleTelerisc
        {
            // The district heating block starts here; each value defaults to 0.0 or its type's
            // zero and is read and written on its own.
            get { return potenzaTermicaNominaleTelerisc; }
            set { SetProperty(ref potenzaTermicaNominaleTelerisc, value); }
        }

        private double potenzaTermicaNominaleTelerisc = 0.0;

        [JsonProperty("fattorePerditaKssTelerisc")]
        public double FattorePerditaKssTelerisc
        {
            get { return fattorePerditaKssTelerisc; }
            set { SetProperty(ref fattorePerditaKssTelerisc, value); }
        }

        private double fattorePerditaKssTelerisc = 0.0;

        [JsonProperty("temperaturaMediaFluidoTelerisc")]
        public double TemperaturaMediaFluidoTelerisc
        {
            get { return temperaturaMediaFluidoTelerisc; }
            set { SetProperty(ref temperaturaMediaFluidoTelerisc, value); }
        }

        private double temperaturaMediaFluidoTelerisc = 0.0;

        [JsonProperty("ubicazioneTelerisc")]
        public int UbicazioneTelerisc
        {
            get { return ubicazioneTelerisc; }
            set { SetProperty(ref ubicazioneTelerisc, value); }
        }

        private int ubicazioneTelerisc = 0;

        /// <summary>
        /// The certification flag and the protocol text are not linked: a true flag with a null
        /// protocol, or the reverse, is stored as given.
        /// </summary>
        [JsonProperty("certificazioneTelerisc")]
        public bool CertificazioneTelerisc
        {
            get { return certificazioneTelerisc; }
            set { SetProperty(ref certificazioneTelerisc, value); }
        }

        private bool certificazioneTelerisc = false;

        [JsonProperty("protocolloTelerisc")]
        public string ProtocolloTelerisc
        {
            get { return protocolloTelerisc; }
            set { SetProperty(ref protocolloTelerisc, value); }
        }

        /// <summary>
        /// No initializer, so the protocol text is null, not empty, until it is assigned.
        /// </summary>
        private string protocolloTelerisc;

        /**** fine dati per valutazione Teleriscaldamento ****/

        /**** dati per valutazione Scalda acqua a gas ****/

        [JsonProperty("tipoScaldaAcqua")]
        public int TipoScaldaAcqua
        {
            // The gas water heater block: two ints defaulting to 0, with no check that they fit
            // together.
            get { return tipoScaldaAcqua; }
            set { SetProperty(ref tipoScaldaAcqua, value); }
        }

        private int tipoScaldaAcqua = 0;

        [JsonProperty("versioneScaldaAcqua")]
        public int VersioneScaldaAcqua
        {
            get { return versioneScaldaAcqua; }
            set { SetProperty(ref versioneScaldaAcqua, value); }
        }

        private int versioneScaldaAcqua = 0;

        /**** fine dati per valutazione Scalda acqua a gas ****/


        /**** dati per valutazione Solare Termico ****/

        [JsonProperty("tipoCollettoreST")]
        public int TipoCollettoreST
        {
            // The solar thermal block starts here; it applies when TipoGeneratoreTermico is the
            // solar thermal kind, which the argument constructor also uses to set posizione to 0.
            get { return tipoCollettoreST; }
            set { SetProperty(ref tipoCollettoreST, value); }
        }

        private int tipoCollettoreST = 0;

        /// <summary>
        /// Orientation and inclination are doubles with no range or wrap-around, so a value such as
        /// 370 is stored unchanged.
        /// </summary>
        [JsonProperty("orientamentoST")]
        public double OrientamentoST
        {
            get { return orientamentoST; }
            set { SetProperty(ref orientamentoST, value); }
        }

        private double orientamentoST = 0.0;

        [JsonProperty("inclinazioneST")]
        public double InclinazioneST
        {
            get { return inclinazioneST; }
            set { SetProperty(ref inclinazioneST, value); }
        }

        private double inclinazioneST = 0.0;

        /// <summary>
        /// Collector surface as a double defaulting to 0.0; nothing here multiplies it by a count
        /// or checks that it is positive.
        /// </summary>
        [JsonProperty("superficieCaptanteST")]
        public double SuperficieCaptanteST
        {
            get { return superficieCaptanteST; }
            set { SetProperty(ref superficieCaptanteST, value); }
        }

        private double superficieCaptanteST = 0.0;

        [JsonProperty("tipologiaST")]
        public int TipologiaST
        {
            get { return tipologiaST; }
            set { SetProperty(ref tipologiaST, value); }
        }

        private int tipologiaST = 0;


        [JsonProperty("potenzaAusiliariST")]
        public double PotenzaAusiliariST
        {
            get { return potenzaAusiliariST; }
            set { SetProperty(ref potenzaAusiliariST, value); }
        }
        
        private double potenzaAusiliariST = 0.0;

        [JsonProperty("tipoTubazioniST")]
        public int TipoTubazioniST
        {
            get { return tipoTubazioniST; }
            set { SetProperty(ref tipoTubazioniST, value); }
        }

        private int tipoTubazioniST = 0;

        /// <summary>
        /// The only field with a non-zero default, 0.2, and it is excluded from JSON; the JSON key
        /// albedoMedioMensileST belongs to the string AlbedoMedioMensileExport below instead.
        /// </summary>
        [JsonIgnore]
        public double AlbedoMedioMensileST {
            get { return albedoMedioMensileST; }
            set { SetProperty(ref albedoMedioMensileST, value); }
        }

        private double albedoMedioMensileST = 0.2;

        [JsonProperty("tipoInstallazioneST")]
        public int TipoInstallazioneST
        {
            get { return tipoInstallazioneST; }
            set { SetProperty(ref tipoInstallazioneST, value); }
        }

        private int tipoInstallazioneST = 0;

        /// <summary>
        /// Carries the JSON key albedoMedioMensileST as text and starts as null; nothing in this
        /// class copies AlbedoMedioMensileST into it, so changing the double alone leaves the JSON
        /// value as it was.
        /// </summary>
        [JsonProperty("albedoMedioMensileST")]
        public string AlbedoMedioMensileExport
        {
            get { return _AlbedoMedioMensileExport; }
            set { SetProperty(ref _AlbedoMedioMensileExport, value); }
        }

        private string _AlbedoMedioMensileExport;

        /// <summary>
        /// Last of the solar thermal values, an int defaulting to 0 like the other kind codes in
        /// this block.
        /// </summary>
        [JsonProperty("tipoSupportoST")]
        public int TipoSupportoST
        {
            get { return tipoSupportoST; }
            set { SetProperty(ref tipoSupportoST, value); }
        }

        private int tipoSupportoST = 0;


        /**** fine dati per valutazione Solare Termico****/



    }
}
