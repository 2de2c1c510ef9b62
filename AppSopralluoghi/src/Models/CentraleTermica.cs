/*
 * Holds the survey data for one thermal plant as a bindable model that is stored in the SQLite
 * table CentraliTermiche and exchanged as JSON. Each value sits in a private field and is written
 * through SetProperty. Some setters then fire one of four Action callbacks, so a listener can
 * react to changes of service type, fluids, supply/return temperature method or loss-calculation
 * method. Attributes decide where each member goes: JsonProperty members go to both the store and
 * JSON, JsonIgnore members stay in SQLite only, and Ignore members stay out of SQLite. The child
 * generator and storage collections are neither stored nor serialized here.
 */
using System;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using Newtonsoft.Json;
using SQLite;
using AppSopralluoghi.Helpers;

namespace AppSopralluoghi.Models
{
    /// <summary>
    /// SQLite-net maps the class to the CentraliTermiche table, and each public property without
    /// Ignore becomes a column there.
    /// </summary>
    [Table("CentraliTermiche")]
    public class CentraleTermica : ItemDetail, IDistribuzione
    {

        #region TIPO SERVIZIO
        /// <summary>
        /// Starts at 0 for a new plant, and the setter accepts any int without checking it.
        /// </summary>
        private int tipoServizio = 0;

        /// <summary>
        /// Tipo servizio al quale è associata la centrale termica
        /// </summary>
        [JsonProperty("tipoServizio")]
        public int TipoServizio
        {
            get => tipoServizio;
            // The callback runs after the value is stored, so a handler already reads the new
            // TipoServizio. It runs on every assignment, even when the value is unchanged, because
            // the call does not depend on what SetProperty did. While SQLite or JSON fill a fresh
            // instance, no handler is attached yet, so ?. skips the call.
            set
            {
                SetProperty(ref tipoServizio, value);
                OnTipoServizioUpdate?.Invoke();
            }
        }
        #endregion

        #region FKs
        /// <summary>
        /// Key of the owning plant record. It is kept as a SQLite column but left out of JSON,
        /// where centraleElettrica carries it instead.
        /// </summary>
        [JsonIgnore]
        public int IDCentrale { get; set; }

        /// <summary>
        /// Not stored in SQLite, but still serialized to JSON because it has no JsonIgnore. Each
        /// read builds a new ParentItem from IDCentrale, so edits to the returned object are lost,
        /// and the key can only be changed through IDCentrale. Example: with IDCentrale = 12, the
        /// JSON carries a parent whose localKey is 12.
        /// </summary>
        [Ignore]
        public ParentItem centraleElettrica
        {
            get
            {
                return new ParentItem
                {
                    localKey = IDCentrale
                };
            }
        }
        #endregion

        #region TIPO IMPIANTO
        private int tipoImpianto = 0;

        /// <summary>
        /// Tipo di impianto  - Centrale Termica
        /// </summary>
        [JsonProperty("tipoImpianto")]
        public int TipoImpianto
        {
            get => tipoImpianto;
            set => SetProperty(ref tipoImpianto, value);
        }


        /// <summary>
        /// Starts as an empty string rather than null, so bindings and JSON see "" for a new plant.
        /// Nothing here clears or requires it when TipoImpianto changes.
        /// </summary>
        private string descrizioneImpianto = string.Empty;

        /// <summary>
        /// Descrizione dell'impianto termico definito con il valore Altro nella scelta del tipo di impianto
        /// </summary>
        [JsonProperty("descrizioneImpianto")]
        public string DescrizioneImpianto
        {
            get => descrizioneImpianto;
            set => SetProperty(ref descrizioneImpianto, value);
        }
        #endregion

        #region CONTAB CALORE, FREDDO, ACS
        /// <summary>
        /// Each accounting kind has a general flag and a "diretta" flag. Only the three general
        /// flags fire OnTipoServizioUpdate; the diretta flags just store their value.
        /// </summary>
        private bool contabilizzazioneDelCalore = false;
        private bool contabilizzazioneDirettaDelCalore = false;

        private bool contabilizzazioneDelFreddo = false;
        private bool contabilizzazioneDirettaDelFreddo = false;

        private bool contabilizzazioneAcs = false;
        private bool contabilizzazioneDirettaAcs = false;

        /// <summary>
        /// Contabilizzazione del calore
        /// </summary>
        [JsonProperty("contabilizzazioneDelCalore")]
        public bool ContabilizzazioneDelCalore
        {
            get => contabilizzazioneDelCalore;
            set
            {
                SetProperty(ref contabilizzazioneDelCalore, value);
                // Shares the TipoServizio callback, so one handler is told about both service-type
                // and accounting changes and has to reread all of them.
                OnTipoServizioUpdate?.Invoke();
            }
        }

        /// <summary>
        /// Contabilizzazione diretta del calore
        /// </summary>
        [JsonProperty("contabilizzazioneDirettaDelCalore")]
        public bool ContabilizzazioneDirettaDelCalore
        {
            get => contabilizzazioneDirettaDelCalore;
            // Stores the value only; toggling it fires no callback, so listeners are not told.
            set => SetProperty(ref contabilizzazioneDirettaDelCalore, value);
        }

        /// <summary>
        /// Contabilizzazione del freddo
        /// </summary>
        [JsonProperty("contabilizzazioneDelFreddo")]
        public bool ContabilizzazioneDelFreddo
        {
            get => contabilizzazioneDelFreddo;
            set
            {
                SetProperty(ref contabilizzazioneDelFreddo, value);
                OnTipoServizioUpdate?.Invoke();
            }
        }

        /// <summary>
        /// Contabilizzazione diretta del Freddo
        /// </summary>
        [JsonProperty("contabilizzazioneDirettaDelFreddo")]
        public bool ContabilizzazioneDirettaDelFreddo
        {
            get => contabilizzazioneDirettaDelFreddo;
            set => SetProperty(ref contabilizzazioneDirettaDelFreddo, value);
        }

        /// <summary>
        /// Contabilizzazione dell'ACS
        /// </summary>
        [JsonProperty("contabilizzazioneAcs")]
        public bool ContabilizzazioneAcs
        {
            get => contabilizzazioneAcs;
            set
            {
                SetProperty(ref contabilizzazioneAcs, value);
                OnTipoServizioUpdate?.Invoke();
            }
        }

        /// <summary>
        /// Contabilizzazione diretta dell'ACS
        /// </summary>
        [JsonProperty("contabilizzazioneDirettaAcs")]
        public bool ContabilizzazioneDirettaAcs
        {
            get => contabilizzazioneDirettaAcs;
            set => SetProperty(ref contabilizzazioneDirettaAcs, value);
        }
        #endregion

        #region RISCALDAMENTO
        /// <summary>
        /// Heating distribution fields. Those without an initializer (fluid, temperature method,
        /// temperatures, loss method, efficiency) start at 0 from the language default.
        /// </summary>
        private int fluidoTermovettoreRisc;
        private int potenzaAusiliariRisc = 0;
        private bool usaValoriImpostatiPerUtenzaRisc = false;
        private int metodoCalcoloTemperatureMandRitRisc;
        private double temperaturaMandataRisc;
        private double temperaturaRitornoRisc;
        private int portataDistrRisc = 0;
        private int metodoCalcoloPerditeRisc;
        private double rendimentoDistribuzioneRisc;
        /// <summary>
        /// The four Prospetti selectors are JsonIgnore, so they persist in SQLite only, and an
        /// instance built from JSON has them at 0.
        /// </summary>
        private int rendimentoRiscProspettiTipoDistrA = 0;
        private int rendimentoRiscProspettiTipoDistrB = 0;
        private int rendimentoRiscProspettiTipoMontanti = 0;
        private int rendimentoRiscProspettiTipoIsolamento = 0;
        private int potenzaAusiliariPerditeRisc = 0;
        private bool arrestoDellaPompaDistrRisc = false;

        /// <summary>
        /// Tipo Distribuzione - Prospetti ASA/ASE per RENDIMENTO DISTRIBUZIONE RISC
        /// </summary>
        [JsonIgnore]
        public int RendimentoRiscProspettiTipoDistrA
        {
            get => rendimentoRiscProspettiTipoDistrA;
            set => SetProperty(ref rendimentoRiscProspettiTipoDistrA, value);
        }

        /// <summary>
        /// Tipo Distribuzione - Prospetti SAA/SAE per RENDIMENTO DISTRIBUZIONE RISC
        /// </summary>
        [JsonIgnore]
        public int RendimentoRiscProspettiTipoDistrB
        {
            get => rendimentoRiscProspettiTipoDistrB;
            set => SetProperty(ref rendimentoRiscProspettiTipoDistrB, value);
        }

        /// <summary>
        /// Tipo Distribuzione - Prospetti 6A (Montanti) per RENDIMENTO DISTRIBUZIONE RISC
        /// </summary>
        [JsonIgnore]
        public int RendimentoRiscProspettiTipoMontanti
        {
            get => rendimentoRiscProspettiTipoMontanti;
            set => SetProperty(ref rendimentoRiscProspettiTipoMontanti, value);
        }

        /// <summary>
        /// Tipo Distribuzione - Prospetti 6F, 6H, 7B (Isolamento) per RENDIMENTO DISTRIBUZIONE RISC
        /// </summary>
        [JsonIgnore]
        public int RendimentoRiscProspettiTipoIsolamento
        {
            get => rendimentoRiscProspettiTipoIsolamento;
            set => SetProperty(ref rendimentoRiscProspettiTipoIsolamento, value);
        }

        /// <summary>
        /// Fires OnFluidiUpdate after storing. The cooling fluid setter fires the same callback, so
        /// a handler must read both fluids to know the current state.
        /// </summary>
        [JsonProperty("fluidoTermovettoreRisc")]
        public int FluidoTermovettoreRisc
        {
            get => fluidoTermovettoreRisc;
            set
            {
                SetProperty(ref fluidoTermovettoreRisc, value);
                OnFluidiUpdate?.Invoke();
            }
        }

        /// <summary>
        /// Potenza Ausiliari
        /// </summary>
        [JsonProperty("potenzaAusiliariRisc")]
        public int PotenzaAusiliariRisc
        {
            get => potenzaAusiliariRisc;
            set => SetProperty(ref potenzaAusiliariRisc, value);
        }

        /// <summary>
        /// Usa Valori Impostati Per Utenza
        /// </summary>
        [JsonProperty("usaValoriImpostatiPerUtenzaRisc")]
        public bool UsaValoriImpostatiPerUtenzaRisc
        {
            get => usaValoriImpostatiPerUtenzaRisc;
            set => SetProperty(ref usaValoriImpostatiPerUtenzaRisc, value);
        }

        /// <summary>
        /// Metodo Calcolo Temperatura Nominale Mandata e Ritorno
        /// </summary>
        [JsonProperty("metodoCalcoloTemperatureMandRitRisc")]
        public int MetodoCalcoloTemperatureMandRitRisc
        {
            get => metodoCalcoloTemperatureMandRitRisc;
            set
            {
                SetProperty(ref metodoCalcoloTemperatureMandRitRisc, value);
                // Shares OnMetodoTempMandRitUpdate with the cooling method setter, so the handler
                // should reread both methods.
                OnMetodoTempMandRitUpdate?.Invoke();
            }
        }

        /// <summary>
        /// Temperatura Nominale Mandata
        /// </summary>
        [JsonProperty("temperaturaMandataRisc")]
        public double TemperaturaMandataRisc
        {
            // Kept as a double, so fractional temperatures survive SQLite and JSON, unlike the int
            // flow and power fields.
            get => temperaturaMandataRisc;
            set => SetProperty(ref temperaturaMandataRisc, value);
        }

        /// <summary>
        /// Temperatura Nominale Ritorno
        /// </summary>
        [JsonProperty("temperaturaRitornoRisc")]
        public double TemperaturaRitornoRisc
        {
            get => temperaturaRitornoRisc;
            set => SetProperty(ref temperaturaRitornoRisc, value);
        }

        /// <summary>
        /// Portata Distribuzione
        /// </summary>
        [JsonProperty("portataDistrRisc")]
        public int PortataDistrRisc
        {
            get => portataDistrRisc;
            set => SetProperty(ref portataDistrRisc, value);
        }

        /// <summary>
        /// Metodo Calcolo Perdite
        /// </summary>
        [JsonProperty("metodoCalcoloPerditeRisc")]
        public int MetodoCalcoloPerditeRisc
        {
            get => metodoCalcoloPerditeRisc;
            set
            {
                SetProperty(ref metodoCalcoloPerditeRisc, value);
                // Shares OnMetodoCalcPerditeUpdate with the cooling and ACS loss-method setters,
                // so a single handler hears about all three.
                OnMetodoCalcPerditeUpdate?.Invoke();

            }
        }

        /// <summary>
        /// Rendimento Distribuzione
        /// </summary>
        [JsonProperty("rendimentoDistribuzioneRisc")]
        public double RendimentoDistribuzioneRisc
        {
            get => rendimentoDistribuzioneRisc;
            set => SetProperty(ref rendimentoDistribuzioneRisc, value);
        }

        /// <summary>
        /// Potenza Ausiliari Perdite
        /// </summary>
        [JsonProperty("potenzaAusiliariPerditeRisc")]
        public int PotenzaAusiliariPerditeRisc
        {
            get => potenzaAusiliariPerditeRisc;
            set => SetProperty(ref potenzaAusiliariPerditeRisc, value);
        }

        /// <summary>
        /// Arresto della Pompa di Distribuzione
        /// </summary>
        [JsonProperty("arrestoDellaPompaDistrRisc")]
        public bool ArrestoDellaPompaDistrRisc
        {
            get => arrestoDellaPompaDistrRisc;
            set => SetProperty(ref arrestoDellaPompaDistrRisc, value);
        }
        #endregion

        #region RAFFRESCAMENTO
        /// <summary>
        /// Cooling mirrors the heating fields one for one, except that the four Prospetti selectors
        /// are replaced by a single TipologiaDistribuzioneRaffr.
        /// </summary>
        private int fluidoTermovettoreRaffr;
        private int potenzaAusiliariRaffr = 0;
        private bool usaValoriImpostatiPerUtenzaRaffr = false;
        private int metodoCalcoloTemperatureMandRitRaffr;
        private double temperaturaMandataRaffr;
        private double temperaturaRitornoRaffr;
        private int portataDistrRaffr = 0;
        private int metodoCalcoloPerditeRaffr;
        private double rendimentoDistribuzioneRaffr;
        private int tipologiaDistribuzioneRaffr;
        private int potenzaAusiliariPerditeRaffr = 0;
        private bool arrestoDellaPompaDistrRaffr = false;

        [JsonProperty("fluidoTermovettoreRaffr")]
        public int FluidoTermovettoreRaffr
        {
            get => fluidoTermovettoreRaffr;
            set
            {
                SetProperty(ref fluidoTermovettoreRaffr, value);
                // Same callback as the heating fluid, fired after the value is stored.
                OnFluidiUpdate?.Invoke();

            }
        }

        /// <summary>
        /// Potenza Ausiliari
        /// </summary>
        [JsonProperty("potenzaAusiliariRaffr")]
        public int PotenzaAusiliariRaffr
        {
            get => potenzaAusiliariRaffr;
            set => SetProperty(ref potenzaAusiliariRaffr, value);
        }

        /// <summary>
        /// Usa Valori Impostati Per Utenza
        /// </summary>
        [JsonProperty("usaValoriImpostatiPerUtenzaRaffr")]
        public bool UsaValoriImpostatiPerUtenzaRaffr
        {
            get => usaValoriImpostatiPerUtenzaRaffr;
            set => SetProperty(ref usaValoriImpostatiPerUtenzaRaffr, value);
        }

        /// <summary>
        /// Metodo Calcolo Temperatura Nominale Mandata e Ritorno
        /// </summary>
        [JsonProperty("metodoCalcoloTemperatureMandRitRaffr")]
        public int MetodoCalcoloTemperatureMandRitRaffr
        {
            get => metodoCalcoloTemperatureMandRitRaffr;
            set
            {
                SetProperty(ref metodoCalcoloTemperatureMandRitRaffr, value);
                // Fires the callback shared with the heating temperature method.
                OnMetodoTempMandRitUpdate?.Invoke();

            }
        }

        /// <summary>
        /// Temperatura Nominale Mandata
        /// </summary>
        [JsonProperty("temperaturaMandataRaffr")]
        public double TemperaturaMandataRaffr
        {
            get => temperaturaMandataRaffr;
            set => SetProperty(ref temperaturaMandataRaffr, value);
        }

        /// <summary>
        /// Temperatura Nominale Ritorno
        /// </summary>
        [JsonProperty("temperaturaRitornoRaffr")]
        public double TemperaturaRitornoRaffr
        {
            get => temperaturaRitornoRaffr;
            set => SetProperty(ref temperaturaRitornoRaffr, value);
        }

        /// <summary>
        /// Portata Distribuzione
        /// </summary>
        [JsonProperty("portataDistrRaffr")]
        public int PortataDistrRaffr
        {
            get => portataDistrRaffr;
            set => SetProperty(ref portataDistrRaffr, value);
        }

        /// <summary>
        /// Metodo Calcolo Perdite
        /// </summary>
        [JsonProperty("metodoCalcoloPerditeRaffr")]
        public int MetodoCalcoloPerditeRaffr
        {
            get => metodoCalcoloPerditeRaffr;
            set
            {
                SetProperty(ref metodoCalcoloPerditeRaffr, value);
                // Fires the callback shared with the heating and ACS loss methods.
                OnMetodoCalcPerditeUpdate?.Invoke();
            }
        }

        /// <summary>
        /// Rendimento Distribuzione
        /// </summary>
        [JsonProperty("rendimentoDistribuzioneRaffr")]
        public double RendimentoDistribuzioneRaffr
        {
            get => rendimentoDistribuzioneRaffr;
            set => SetProperty(ref rendimentoDistribuzioneRaffr, value);
        }

        /// <summary>
        /// Tipologia Distribuzione
        /// </summary>
        [JsonIgnore]
        public int TipologiaDistribuzioneRaffr
        {
            // Like the heating Prospetti selectors, it is stored in SQLite but left out of JSON.
            get => tipologiaDistribuzioneRaffr;
            set => SetProperty(ref tipologiaDistribuzioneRaffr, value);
        }

        /// <summary>
        /// Potenza Ausiliari Perdite
        /// </summary>
        [JsonProperty("potenzaAusiliariPerditeRaffr")]
        public int PotenzaAusiliariPerditeRaffr
        {
            get => potenzaAusiliariPerditeRaffr;
            set => SetProperty(ref potenzaAusiliariPerditeRaffr, value);
        }

        /// <summary>
        /// Arresto della Pompa di Distribuzione
        /// </summary>
        [JsonProperty("arrestoDellaPompaDistrRaffr")]
        public bool ArrestoDellaPompaDistrRaffr
        {
            get => arrestoDellaPompaDistrRaffr;
            set => SetProperty(ref arrestoDellaPompaDistrRaffr, value);
        }
        #endregion

        #region ACS
        /// <summary>
        /// The ACS fluid starts at 1, while the heating and cooling fluids start at 0. Its setter
        /// fires no OnFluidiUpdate, so fluid listeners never hear of ACS changes.
        /// </summary>
        private int fluidoTermovettoreAcs = 1;
        private double rendimentoDistribuzioneAcs;
        private int metodoCalcoloPerditeAcs;
        /// <summary>
        /// TipologiaSistemaACS is JsonIgnore, so this value lives only in the local table.
        /// </summary>
        private int tipologiaSistemaACS;
        private int potenzaAusiliariPerditeAcs = 0;
        private int tipoAttivazionePerditeAcs = 0;

        [JsonProperty("fluidoTermovettoreAcs")]
        public int FluidoTermovettoreAcs
        {
            get => fluidoTermovettoreAcs;
            set => SetProperty(ref fluidoTermovettoreAcs, value);
        }

        /// <summary>
        /// Metodo Calcolo Perdite
        /// </summary>
        [JsonProperty("metodoCalcoloPerditeAcs")]
        public int MetodoCalcoloPerditeAcs
        {
            get => metodoCalcoloPerditeAcs;
            set
            {
                SetProperty(ref metodoCalcoloPerditeAcs, value);
                // Shared loss-method callback, the same one the heating and cooling setters fire.
                OnMetodoCalcPerditeUpdate?.Invoke();
            }
        }

        /// <summary>
        /// Rendimento Distribuzione
        /// </summary>
        [JsonProperty("rendimentoDistribuzioneAcs")]
        public double RendimentoDistribuzioneAcs
        {
            get => rendimentoDistribuzioneAcs;
            set => SetProperty(ref rendimentoDistribuzioneAcs, value);
        }

        /// <summary>
        /// Potenza Ausiliari Perdite
        /// </summary>
        [JsonProperty("potenzaAusiliariPerditeAcs")]
        public int PotenzaAusiliariPerditeAcs
        {
            get => potenzaAusiliariPerditeAcs;
            set => SetProperty(ref potenzaAusiliariPerditeAcs, value);
        }

        /// <summary>
        /// Tipo Attivazione Perdite
        /// </summary>
        [JsonProperty("tipoAttivazionePerditeAcs")]
        public int TipoAttivazionePerditeAcs
        {
            get => tipoAttivazionePerditeAcs;
            set => SetProperty(ref tipoAttivazionePerditeAcs, value);
        }

        /// <summary>
        /// Tipologia del Sistema di Accumulo
        /// </summary>
        [JsonIgnore]
        public int TipologiaSistemaACS
        {
            get => tipologiaSistemaACS;
            set => SetProperty(ref tipologiaSistemaACS, value);
        }
        #endregion

        #region VENTILAZIONE MECCANICA
        /// <summary>
        /// The ventilation flag and its four nominal values are independent fields. The values are
        /// kept and sent whatever the flag holds.
        /// </summary>
        private bool ventilazioneMeccanica = false;
        private double portataNominaleRipresa;
        private int assorbimentoElettricoRipresa;
        private double portataNominaleMandata;
        private int assorbimentoElettricoMandata;

        /// <summary>
        /// Ventilazione Meccanica
        /// </summary>
        [JsonProperty("ventilazioneMeccanica")]
        public bool VentilazioneMeccanica
        {
            get => ventilazioneMeccanica;
            set => SetProperty(ref ventilazioneMeccanica, value);
        }

        /// <summary>
        /// Portata Nominale Ripresa
        /// </summary>
        [JsonProperty("portataNominaleRipresa")]
        public double PortataNominaleRipresa
        {
            get => portataNominaleRipresa;
            set => SetProperty(ref portataNominaleRipresa, value);
        }

        /// <summary>
        /// Assorbimento Elettrico Ripresa
        /// </summary>
        [JsonProperty("assorbimentoElettricoRipresa")]
        public int AssorbimentoElettricoRipresa
        {
            get => assorbimentoElettricoRipresa;
            set => SetProperty(ref assorbimentoElettricoRipresa, value);
        }

        /// <summary>
        /// Portata Nominale Mandata
        /// </summary>
        [JsonProperty("portataNominaleMandata")]
        public double PortataNominaleMandata
        {
            get => portataNominaleMandata;
            set => SetProperty(ref portataNominaleMandata, value);
        }

        /// <summary>
        /// Assorbimento Elettrico Mandata
        /// </summary>
        [JsonProperty("assorbimentoElettricoMandata")]
        public int AssorbimentoElettricoMandata
        {
            get => assorbimentoElettricoMandata;
            set => SetProperty(ref assorbimentoElettricoMandata, value);
        }
        #endregion

        #region  UNITÀ DI TRATTAMENTO ARIA
        /// <summary>
        /// As with ventilation, the recovery values are stored and sent regardless of the
        /// UnitaTrattamentoAria flag.
        /// </summary>
        private bool unitaTrattamentoAria = false;
        private double portataNominaleRecuperatore;
        private double efficienzaNominaleRecuperatore;
        private bool batteriaRiscaldamentoUmidificazioneAria = false;

        /// <summary>
        /// Unità di Trattamento Aria
        /// </summary>
        [JsonProperty("unitaTrattamentoAria")]
        public bool UnitaTrattamentoAria
        {
            get => unitaTrattamentoAria;
            set => SetProperty(ref unitaTrattamentoAria, value);
        }

        /// <summary>
        /// Portata Nominale Recuperatore
        /// </summary>
        [JsonProperty("portataNominaleRecuperatore")]
        public double PortataNominaleRecuperatore
        {
            get => portataNominaleRecuperatore;
            set => SetProperty(ref portataNominaleRecuperatore, value);
        }

        /// <summary>
        /// Efficienza Nominale Recuperatore
        /// </summary>
        [JsonProperty("efficienzaNominaleRecuperatore")]
        public double EfficienzaNominaleRecuperatore
        {
            get => efficienzaNominaleRecuperatore;
            set => SetProperty(ref efficienzaNominaleRecuperatore, value);
        }

        /// <summary>
        /// Batteria Riscaldamento/Umidificazione Aria
        /// </summary>
        [JsonProperty("batteriaRiscaldamentoUmidificazioneAria")]
        public bool BatteriaRiscaldamentoUmidificazioneAria
        {
            get => batteriaRiscaldamentoUmidificazioneAria;
            set => SetProperty(ref batteriaRiscaldamentoUmidificazioneAria, value);
        }
        #endregion

        #region ACTIONS
        /// <summary>
        /// None of the four callbacks is a column or a JSON member, so they are null on every
        /// loaded or deserialized instance and must be attached again. Assigning with = replaces
        /// any earlier handler. This one is fired by TipoServizio and the three general accounting
        /// flags.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public Action OnTipoServizioUpdate { get; set; }

        /// <summary>
        /// Fired only by the heating and cooling fluid setters.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public Action OnFluidiUpdate { get; set; }

        /// <summary>
        /// Fired by both MetodoCalcoloTemperatureMandRit setters.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public Action OnMetodoTempMandRitUpdate { get; set; }

        /// <summary>
        /// Fired by the heating, cooling and ACS MetodoCalcoloPerdite setters.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public Action OnMetodoCalcPerditeUpdate { get; set; }
        #endregion

        #region RELATIONSHIPS
        /// <summary>
        /// Null until a caller assigns it. It is neither a column nor part of JSON, so code must
        /// check for null before enumerating.
        /// </summary>
        private ObservableRangeCollection<GeneratoreTermico> generatoriTermici;
        [Ignore]
        [JsonIgnore]
        public ObservableRangeCollection<GeneratoreTermico> GeneratoriTermici
        {
            get => generatoriTermici;
            set => SetProperty(ref generatoriTermici, value);
        }

        /// <summary>
        /// Follows the same rules as GeneratoriTermici: null until assigned, not stored and not
        /// serialized.
        /// </summary>
        private ObservableRangeCollection<Accumulo> accumuli;
        [Ignore]
        [JsonIgnore]
        public ObservableRangeCollection<Accumulo> Accumuli
        {
            get => accumuli;
            set => SetProperty(ref accumuli, value);
        }
        #endregion

        /// <summary>
        /// Used when SQLite-net or Json.NET create instances. It leaves every field at its
        /// initializer and attaches no callbacks.
        /// </summary>
        public CentraleTermica() { }

        /// <summary>
        /// Passes the survey id to the ItemDetail base constructor; the plant's own fields still
        /// start at their defaults.
        /// </summary>
        public CentraleTermica(int idSopralluogo)
            : base(idSopralluogo)
        { }
    }
}
