/*
 * Holds the fixed lookup data for heat generators: mostly read-only dictionaries that map integer
 * codes to Italian labels for selectable options, a few numeric tables of coefficients, and small
 * helpers that decode stored codes. The service code stored for a generator uses 1 for heating, 2
 * for hot water and 3 for both. HasHeating and HasAcs read that code, and
 * GetRapportoPotInstallataProgettoCombustione picks a set of ratio options from a generator type
 * code. The dictionaries and tables are static readonly, so their contents are built once when the
 * class is first used and shared by every caller.
 */
using System;
using System.Collections.Generic;
using AppSopralluoghi.Services;

namespace AppSopralluoghi.Statics
{
    #region Enums

    // Servizi del generatore termico
    public static class ConstsGeneratoreTermico
    {
        #region Funzioni dei servizi

        /// <summary>
        /// Returns true for 1 (heating only) and 3 (heating plus hot water), and false for any
        /// other value. For example, 3 gives true here and also in HasAcs, 2 gives false, and 4
        /// (cooling only, from the storage list) gives false in both helpers.
        /// </summary>
        public static bool HasHeating(int servizio) { return servizio == 1 || servizio == 3; }
        /// <summary>
        /// Returns true for 2 (hot water only) and 3 (both services), and false otherwise. Together
        /// with HasHeating it splits code 3 into both flags, so a generator with code 3 counts for
        /// each service.
        /// </summary>
        public static bool HasAcs(int servizio) { return servizio == 2 || servizio == 3; }

        #endregion

        // Ritorna il rapporto in base al generatore selezionato
        public static Dictionary<int, string> GetRapportoPotInstallataProgettoCombustione(int tipoGeneratore)
        {
            // D: Standard
            if (new List<int>() { 0, 1, 2, 3 }.Contains(tipoGeneratore))
                return new Dictionary<int, string>() { { 0, "1" }, { 1, "2" }, { 2, "4" } };
            // E: Condensazione o BT
            else if (new List<int>() { 4, 5, 6 }.Contains(tipoGeneratore))
                return new Dictionary<int, string>() { { 0, "1" }, { 1, "1,25" }, { 2, "1,5" } };
            // Any type code outside 0–6 gets an empty dictionary rather than null, so a caller
            // that loops over the result shows no options instead of failing. For example, type 2
            // falls in the first group and yields ratios 1, 2 and 4, while type 5 yields 1, 1,25
            // and 1,5, with the comma as the decimal separator in the stored strings. Each call
            // builds new lists and a new dictionary, so a caller can change the result without
            // affecting other calls.
            return new Dictionary<int, string>();
        }


        // Enums

        #region Servizio

        public static readonly Dictionary<int, string> ServiziGeneratoreTermico_IT = new Dictionary<int, string>()
        {
            { 1, "Solo riscaldamento"    },
            { 2, "Solo acqua calda"      },
            { 3, "Riscaldamento + acqua calda" }
        };
        /// <summary>
        /// Has the same keys 1–3 as the service list above plus key 4 for cooling only. Both
        /// HasHeating and HasAcs return false for 4, so code that relies only on those helpers
        /// treats a cooling-only entry as having neither heating nor hot water.
        /// </summary>
        public static readonly Dictionary<int, string> ServiziGeneratoreTermicoAccumuli_IT = new Dictionary<int, string>()
        {
            { 1, "Solo riscaldamento"    },
            { 2, "Solo acqua calda"      },
            { 3, "Riscaldamento + acqua calda" },
            { 4, "Solo raffrescamento"      }
        };

        #endregion

        #region Ubicazione

        // Ubicazioni per il generatore termico a combustione
        public static readonly Dictionary<int, string> UbicazioneGeneratoreTermicoCombustione_IT = new Dictionary<int, string>
        {
            { 0, "Generatore installato entro lo spazio riscaldato"      },
            { 1, "Generatore di tipo B installato entro lo spazio riscaldato"},
            { 2, "Centrale termica"                               },
            { 3, "Generatore all'esterno"                         }
        };

        #endregion

        #region Caldaia

        // Combustibile
        public static readonly Dictionary<int, string> Combustibile_IT = new Dictionary<int, string>
        {
            { 0, "Energia elettrica"},
            { 3, "Metano"},
            { 5, "GPL"},
            { 4, "Gasolio"},
            { 6, "Olio combustibile"},
            { 7, "Aria propanata"},
            { 9, "Biomasse liquide"},
            { 10, "Biomasse solide"}
        };

        /// <summary>
        /// Maps each fuel key of Combustibile_IT to a second integer code, using exactly the same
        /// set of keys. The mapping is not one to one: liquid biomass (9) and solid biomass (10)
        /// both map to 6, so the fuel cannot be recovered from the result. Propane-air (7) maps to
        /// -1, the only negative value, so any lookup that uses the result as an index or key needs
        /// to handle it.
        /// </summary>
        public static readonly Dictionary<int, int> CombustibileTipologia_IT = new Dictionary<int, int>
        {
            { 0, 0 },
            { 3, 1 },
            { 5, 2 },
            { 4, 4 },
            { 6, 5 },
            { 7, -1 },
            { 9, 6 },
            { 10, 6 }
        };

        /// <summary>
        /// Gives each fuel key of Combustibile_IT one of three classes, 0, 1 or 2. Going by the
        /// labels, electricity and the gaseous fuels (metano, GPL, propane-air) get 0, the liquid
        /// fuels (gasolio, fuel oil, liquid biomass) get 1, and solid biomass (10) alone gets 2.
        /// For example, key 4 gives 1.
        /// </summary>
        public static readonly Dictionary<int, int> CombustibileStato_IT = new Dictionary<int, int>
        {
            { 0, 0 },
            { 3, 0 },
            { 5, 0 },
            { 4, 1 },
            { 6, 1 },
            { 7, 0 },
            { 9, 1 },
            { 10, 2 }
        };

        // Metodo di calcolo del generatore
        public static readonly Dictionary<int, string> MetodoCalcoloGeneratoreTermicoCombustione_IT = new Dictionary<int, string>
        {
            { 0, "UNI/TS 11300-2 - Metodo B1 - Direttiva 92/42/CEE" },
            { 1, "UNI/TS 11300-2 - Metodo B2 - Analitico" },
            { 2, "UNI/TS 11300-2 - Semplificato"}
        };

        /// <summary>
        /// Has only keys 0–2: standard, condensing and low temperature. These are fewer values than
        /// the type codes 0–6 accepted by GetRapportoPotInstallataProgettoCombustione.
        /// </summary>
        public static readonly Dictionary<int, string> TipoGeneratoreCombustione_IT = new Dictionary<int, string>
        {
            { 0, "Standard"},
            { 1, "A condensazione"},
            { 2, "A bassa temperatura"}
        };

        /// <summary>
        /// Two states: single-stage (0) and multi-stage (1).
        /// </summary>
        public static readonly Dictionary<int, string> StadioGeneratoreCombustione_IT = new Dictionary<int, string>
        {
            { 0, "Monostadio"},
            { 1, "Multistadio"}
        };

        /// <summary>
        /// Three loading modes, running from fully manual (0) to automatic loading (2).
        /// </summary>
        public static readonly Dictionary<int, string> TipoCaricamentoCombustione_IT = new Dictionary<int, string>
        {
            { 0, "Caricamento manuale controllo manuale" },
            { 1, "Caricamento manuale controllo automatico"},
            { 2, "Caricamento automatico"}
        };

        /// <summary>
        /// Three body types, keyed 0–2 by construction material.
        /// </summary>
        public static readonly Dictionary<int, string> TipologiaCombustione_IT = new Dictionary<int, string>
        {
            { 0, "Generatore a parete, generatore in alluminio"},
            { 1, "Generatore in acciaio"},
            { 2, "Generatore in ghisa"}
        };

        // Fluido del generatore
        public static readonly Dictionary<int, string> FluidoGeneratoreCombustione_IT = new Dictionary<int, string>
        {
            { 0, "Acqua"},
            { 1, "Aria"}
        };

        // Ripartizione carico
        public static readonly Dictionary<int, string> RipartizioneCaricoCombustione_IT = new Dictionary<int, string>
        {
            { 0, "Con regolazione di cascata e ripartizione del carico con priorità"},
            { 1, "Uniforme (senza priorità)"}
        };

        // Tipo bruciatore
        public static readonly Dictionary<int, string> TipoBruciatore_IT = new Dictionary<int, string>
        {
            { 0, "Bruciatore atmosferico"},
            { 1, "Bruciatore ad aria soffiata"}
        };

        #endregion

        #region Rendimento del generatore

        // Categoria rendimento generatore
        public static readonly Dictionary<int, string> CategoriaGeneratoreRendGenCombustione_IT = new Dictionary<int, string>
        {
            { 0, "Generatore di calore"},
            { 1, "Generatore di aria calda"}
        };

        // Tipo rendimento generatore
        public static readonly Dictionary<int, string> TipoGeneratoreRendGenCombustione_IT = new Dictionary<int, string>
        {
            { 0, "atmosferico tipo B classificato ** antecedente al 1996"},
            { 1, "atmosferico tipo B classificato *" },
            { 2, "atmosferico tipo B classificato ** posteriore al 1996"},
            { 3, "a camera stagna tipo C classificato ***"},
            { 4, "a gas o gasolio, bruciatore ad aria soffiata o premiscelato, classificato ** antecedente al 1996"},
            { 5, "a gas o gasolio, bruciatore ad aria soffiata o premiscelato, classificato *"},
            { 6, "a gas o gasolio, bruciatore ad aria soffiata o premiscelato, classificato ** posteriore al 1996"},
            { 7, "a gas a condensazione classificato ****"},
            { 8, "a gas o gasolio, funzionamento on-off"},
            { 9, "a gas o gasolio, funzionamento bistadio o modulante"},
            { 10, "a gas a condensazione regolazione modulante aria gas"}
        };

        // Condensazione
        public static readonly Dictionary<int, string> CondensazioneRendGenCombustione_IT = new Dictionary<int, string>
        {
            { 0, "< 12 °C" },
            { 1, "da 12 °C a 24 °C" },
            { 2, "> 24 °C"}
        };

        // GEN 1
        public static readonly double[,] RendimentiGenerazioneCombustibile = new double[,]
        {
            // Gas naturale
            { 84, -9, -2, -2, 0, 0 },
            // GPL
            { 88, -9, -2, -2, 0, 0 },
            // Aria Propanata
            { 90, -9, -2, -2, 0, 0 },
            // Gasolio
            { 93, -4, 0, -1, 0, 0 },
            // Olio compustibile
            { 86, -1, 0, -1, -1, -2 },
            // E
            { 88, -1, 0, -1, -1, -2 },
            // G
            { 90, -1, 0, -1, -1, -2 },
            // Carbone, Coke
            { 0, 0, 0, 0, 0, 0 },
            // Biomassa solida
            { 90, -3, 0, 0, 0, 0 },
            // Biomassa liquida
            { 93, -2, 0, 0, 0, 0 },
            // Altro 
            { 100, -1, 0, 0, 0, 0 }
        };

        // GEN 7 F1
        public static readonly double[,] RendGenF1Combustibile = new double[,]
        {
            // Gas naturale
            { 0, -2, -6 },
            // GPL
            { 0, -2, -6 },
            // Aria Propanata
            { 0, -2, -6 },
            // Gasolio
            { 0, -2, -5 },
            // Olio compustibile
            { 0, -1, -2 },
            // Kerosene
            { 0, -1, -2 },
            // E
            { 0, -1, -2 }
        };

        // GEN 7 F7
        public static readonly double[,] RendGenF7Combustibile = new double[,]
        {
            // Gas naturale
            { 104, -1, -3, -4,  -6,  -7 },
            // GPL
            { 101, -1, -3, -2,  -3,  -4 },
            // Aria Propanata
            {  99, -1, -2, -1,  -2,  -3 }
        };

        #endregion

        #region PDC

        // Temperatura di ritorno al mese più freddo
        public static readonly Dictionary<int, string> TemperaturaRitornoCaldaiaMesePiuFreddo_IT = new Dictionary<int, string>()
        {
            { 0, "40 °C" },
            { 1, "50 °C" },
            { 2, "60 °C" },
            { 3, "> 60 °C" }
        };

        // Tipo pompa
        public static readonly Dictionary<int, string> TipoPompaPDC_IT = new Dictionary<int, string>()
        {
            { 0, "aria/aria" },
            { 1, "aria/acqua" },
            { 2, "terreno/aria" },
            { 3, "terreno/acqua" },
            { 4, "acqua/aria" },
            { 5, "acqua/acqua" }
        };

        // Tipo macchina
        public static readonly Dictionary<int, string> TipoMacchinaPDC_IT = new Dictionary<int, string>()
        {
            { 0, "a compressione di gas con motore elettrico" },
            { 1, "a compressione di gas con motore endotermico" },
            { 2, "ad assorbimento" }
        };

        // Funzionamento
        public static readonly Dictionary<int, string> FunzionamentoPDC_IT = new Dictionary<int, string>()
        {
            { 0, "ON/OFF" },
            { 1, "Modulante" }
        };

        // Modalità
        public static readonly Dictionary<int, string> ModalitaPDC_IT = new Dictionary<int, string>()
        {
            { 0, "Parallelo" },
            { 1, "Alternato" }
        };

        // Tipo sorgente fredda
        public static readonly Dictionary<int, string> TipoSorgenteFreddaPDC_IT = new Dictionary<int, string>()
        {
            { 0, "Aria esterna" },
            { 1, "Aria interna a temperatura costante" },
            { 2, "Aria interna a temperatura variabile" }
        };

        #endregion

        #region Cogen

        // Tipo motore
        public static readonly Dictionary<int, string> TipoMotoreCogen_IT = new Dictionary<int, string>()
        {
            { 0, "Motore a combustione interna" },
            { 1, "Microturbina" },
            { 2, "Motore Stirling" }
        };

        // Metodo calcolo
        public static readonly Dictionary<int, string> MetodoCalcoloCogen_IT = new Dictionary<int, string>()
        {
            { 0, "Contributo frazionale mensile"  },
            { 1, "Profilo del giorno tipo mensile" }
        };

        #endregion

        #region Teleriscaldamento

        // Ubicazione
        public static readonly Dictionary<int, string> UbicazioneTelerisc_IT = new Dictionary<int, string>()
        {
            { 0, "Centrale termica" },
            { 1, "Esterno" },
            { 2, "Ambiente riscaldato" }
        };

        #endregion

        #region Scalda Acqua Sanitaria

        // Tipologia
        public static readonly Dictionary<int, string> TipoScaldaAcqua_IT = new Dictionary<int, string>()
        {
            { 0, "<Definito dall'utente>" },
            { 1, "Generatore a gas di tipo istantaneo" },
            { 2, "Generatore a gas ad accumulo" },
            { 3, "Bollitore elettrico ad accumulo" },
            { 4, "Bollitore ad accumulo a fuoco diretto" },
        };

        // Versioni
        public static readonly Dictionary<int, string> VersioneAGasScaldaAcqua_IT = new Dictionary<int, string>()
        {
            { 1, "Tipo B con pilota permanente" },
            { 2, "Tipo B senza pilota" },
            { 3, "Tipo C senza pilota" }
        };

        /// <summary>
        /// The keys continue at 4 and 5 after the 1–3 of VersioneAGasScaldaAcqua_IT. As a result,
        /// the two version lists together cover 1–5 with no key used twice, and a stored version
        /// code shows which of the two lists it came from.
        /// </summary>
        public static readonly Dictionary<int, string> VersioneFuocoDirettoScaldaAcqua_IT = new Dictionary<int, string>()
        {
            { 4, "A camera aperta" },
            { 5, "A condensazione" }
        };

        #endregion

        #region Solare Termico

        /// <summary>
        /// Key 4 is the custom collector entry; keys 0–3 are the fixed collector kinds.
        /// </summary>
        public static readonly Dictionary<int, string> TipoCollettoreST_IT = new Dictionary<int, string>()
        {
            { 0, "Non vetrato" },
            { 1, "Piano vetrato" },
            { 2, "Sottovuoto con assorbitore circolare" },
            { 3, "Sottovuoto con assorbitore piano" },
            { 4, "Personalizzato" },
        };

        /// <summary>
        /// Two system layouts: a system with storage (0) and a direct system (1).
        /// </summary>
        public static readonly Dictionary<int, string> TipologiaST_IT = new Dictionary<int, string>()
        {
            { 0, "Sistema ad accumulo" },
            { 1, "Sistema diretto" },
        };

        /// <summary>
        /// Pipe insulation: 0 for insulated and 1 for not insulated.
        /// </summary>
        public static readonly Dictionary<int, string> TipoTubazioniST_IT = new Dictionary<int, string>
        {
            { 0, "Isolate" },
            { 1, "Non isolate" },
        };

        /// <summary>
        /// Installation degree from integrated (0) to not integrated (2), with 3 for other.
        /// </summary>
        public static readonly Dictionary<int, string> TipoInstallazioneST_IT = new Dictionary<int, string>
        {
            { 0, "Integrati" },
            { 1, "Parzialmente integrati" },
            { 2, "Non integrati" },
            { 3, "Altro" },
        };

        /// <summary>
        /// Support kinds, with 3 as the catch-all for other.
        /// </summary>
        public static readonly Dictionary<int, string> TipoSupportoST_IT = new Dictionary<int, string>
        {
            { 0, "Supporto metallico" },
            { 1, "Su pensilina" },
            { 2, "Su parete esterna verticale" },
            { 3, "Altro" },
        };

        /// <summary>
        /// Three integration modes: permanent (0), night only (1) and emergency only (2).
        /// </summary>
        public static readonly Dictionary<int, string> TipoIntegrazione_IT = new Dictionary<int, string>
        {
            { 0, "Permanente" },
            { 1, "Solo durante la notte" },
            { 2, "Sola emergenza" },
        };

        #endregion

        #endregion
    }
}
