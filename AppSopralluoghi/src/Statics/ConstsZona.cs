/*
 * Holds the Italian display labels and a few numeric tables used for a zone's classification,
 * ventilation, heating, cooling and hot-water settings, each keyed by int, together with the enums
 * whose underlying values those keys follow. Most dictionaries build their keys by casting an enum
 * member, so a value saved as an int can be turned back into its label; the others use literal
 * keys that repeat a matching enum's numbering. Several pairs of dictionaries split one enum's
 * values between them, so a stored number means the same thing whichever list offered it. Keys
 * that start at 1 or skip values differ from picker positions, so StaticUtils' picker helpers
 * translate between them through the key list.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using System;
using System.Collections.Generic;

namespace AppSopralluoghi.Statics
{
    public static class ConstsZona
    {
        /// <summary>
        /// Keys 0 to 14 are the ClassificazioneZona values in declaration order, so
        /// (int)ClassificazioneZona.E2 is 4 and finds the E.2 label; ClassificazioneZonaShort_IT
        /// and ClassificazioneTemperature use the same fifteen keys, so a new key needs an entry in
        /// all three for a lookup by one int to succeed everywhere.
        /// </summary>
        public static readonly Dictionary<int, String> ClassificazioneZona_IT = new Dictionary<int, string>
        {
            { 0, "E.1 (1) Edificio adibito a residenza con carattere continuativo"},
            { 1, "E.1 (1) bis Edificio adibito a collegio, convento, casa di pena, caserma"},
            { 2, "E.1 (2) Edificio adibito a residenza con occupazione saltuaria"},
            { 3, "E.1 (3) Edificio adibito ad albergo, pensione ed attività simili"},
            { 4, "E.2 Edificio adibito ad ufficio ed assimilabili"},
            { 5, "E.3 Edificio adibito ad ospedale, clinica o casa di cura ed assimilabili"},
            { 6, "E.4 (1) Edificio adibito ad attività ricreative (cinema, teatri, sale riunioni per congressi)"},
            { 7, "E.4 (2) Edificio adibito ad attività ricreative (mostre, musei, biblioteche, luoghi di culto)"},
            { 8, "E.4 (3) Edificio adibito ad attività ricreative (bar, ristoranti, sale da ballo)"},
            { 9, "E.5 Edificio adibito ad attività commerciali ed assimilabili"},
            { 10, "E.6 (1) Edificio adibito a piscina, sauna ed assimilabili"},
            { 11, "E.6 (2) Edificio adibito a palestra ed assimilabili"},
            { 12, "E.6 (3) Edificio adibito a servizio di supporto alle attività sportive"},
            { 13, "E.7 Edificio adibito ad attività scolastiche a tutti i livelli ed assimilabili"},
            { 14, "E.8 Edificio adibito ad attività industriali ed artigianali ed assimilabili"},
        };

        /// <summary>
        /// Holds only the code prefix of each ClassificazioneZona_IT label under the same key, so
        /// key 1 gives "E.1 (1) bis" here and the full bis description there.
        /// </summary>
        public static readonly Dictionary<int, String> ClassificazioneZonaShort_IT = new Dictionary<int, string>
        {
            { 0, "E.1 (1)"},
            { 1, "E.1 (1) bis"},
            { 2, "E.1 (2)"},
            { 3, "E.1 (3)"},
            { 4, "E.2"},
            { 5, "E.3"},
            { 6, "E.4 (1)"},
            { 7, "E.4 (2)"},
            { 8, "E.4 (3)"},
            { 9, "E.5"},
            { 10, "E.6 (1)"},
            { 11, "E.6 (2)"},
            { 12, "E.6 (3)"},
            { 13, "E.7"},
            { 14, "E.8"},
        };

        /// <summary>
        /// Each value is a two-element array under the zone keys; in every entry the first number
        /// does not exceed the second, and key 10 is the only one where they are equal (28 and 28).
        /// </summary>
        public static readonly Dictionary<int, double[]> ClassificazioneTemperature = new Dictionary<int, double[]>
        {
            { 0, new double[] {20, 26 }},
            { 1, new double[] {20, 26 }},
            { 2, new double[] {20, 26 }},
            { 3, new double[] {20, 26 }},
            { 4, new double[] {20, 26 }},
            { 5, new double[] {20, 26 }},
            { 6, new double[] {20, 26 }},
            { 7, new double[] {20, 26 }},
            { 8, new double[] {20, 26 }},
            { 9, new double[] {20, 26 }},
            { 10, new double[] {28, 28 }},
            { 11, new double[] {18, 24 }},
            { 12, new double[] {20, 26 }},
            { 13, new double[] {20, 26 }},
            { 14, new double[] {18, 26 }},
        };

        /// <summary>
        /// Key -1 comes from TipoSensoreFCve.Assente, so the no-sensor choice is a real entry
        /// rather than the -1 a Picker uses for no selection; SetPickerToDictionary finds a stored
        /// -1 at position 0.
        /// </summary>
        public static readonly Dictionary<int, string> TipoSensoreFCve_IT = new Dictionary<int, string>
        {
            { -1, "Assente"  },
            { 0, "Presenza"  },
            { 1, "Movimento"  },
            { 2, "CO2"  },
            { 3, "Umidità relativa"  },
        };

        public static readonly Dictionary<Int32, String> TipoImpiantoFCveConBocchetta_IT = new Dictionary<Int32, String>()
        {
            { 0, "Bocchetta con rilevatore di presenza integrato" },
            { 1, "Modulo di regolazione della portata" },
            { 2, "Ventilatore a velocità variabile" },
        };

        /// <summary>
        /// The same labels without key 0, so key 1 sits at picker position 0 and key 2 at position
        /// 1; a stored 0 is not a key and leaves a picker filled by SetPickerToDictionary
        /// unselected.
        /// </summary>
        public static readonly Dictionary<Int32, String> TipoImpiantoFCveSenzaBocchetta_IT = new Dictionary<Int32, String>()
        {
            { 1, "Modulo di regolazione della portata" },
            { 2, "Ventilatore a velocità variabile" },
        };


        /// <summary>
        /// Keys 0 to 2 are the first three TipoLocaleFCve values and TipoLocaleFCveE7_IT continues
        /// with 3 and 4, so the two dictionaries share no key and a stored value names one room
        /// type whichever list supplied it.
        /// </summary>
        public static readonly Dictionary<Int32, String> TipoLocaleFCveE2_IT = new Dictionary<Int32, String>()
        {
            { 0, "Uffici singoli" },
            { 1, "Open space" },
            { 2, "Sala riunioni" },
        };

        /// <summary>
        /// Starts at 3 to match EdificioScolasticoPrimario and EdificioScolasticoSecondario; a
        /// value taken from TipoLocaleFCveE2_IT (0 to 2) is not found here.
        /// </summary>
        public static readonly Dictionary<Int32, String> TipoLocaleFCveE7_IT = new Dictionary<Int32, String>()
        {
            { 3, "Edificio scolastico primario" },
            { 4, "Edificio scolastico secondario" },
        };

        public static readonly Dictionary<Int32, String> DirezioneFlusso_IT = new Dictionary<Int32, String>
        {
            { 0, "Ventilazione meccanica per immissione" },
            { 1, "Ventilazione meccanica per estrazione" },
            { 2, "Ventilazione meccanica bilanciata" },
        };

        /// <summary>
        /// Keys 0 to 3 match both AltezzaLocali and TipoAltezzaLocali, whose members run in the
        /// same order, so a value cast from either enum finds the same label.
        /// </summary>
        public static readonly Dictionary<int, String> AltezzaLocali_IT = new Dictionary<int, string>
        {
            { 0, "fino a 4 m" },
            { 1, "da 4 m a 6 m" },
            { 2, "da 6 m a 10 m" },
            { 3, "oltre 10 m" },
        };

        /// <summary>
        /// Keys come from TipoTerminaliRiscaldamento and are not contiguous (0 to 5, then 10, 11,
        /// 13, 14), so RiscaldatoreInfrarossi, key 10, sits at picker position 6.
        /// </summary>
        public static readonly Dictionary<int, string> TipoTerminaliRiscaldamentoH1_IT = new Dictionary<int, string>()
        {
            { (int)TipoTerminaliRiscaldamento.DefinitoDallUtente, "<Definito dall'utente>" },
            { (int)TipoTerminaliRiscaldamento.RadiatoriPareteEsternaIsolata, "Radiatori su parete esterna isolata" },
            { (int)TipoTerminaliRiscaldamento.RadiatoriPareteInterna, "Radiatori su parete interna" },
            { (int)TipoTerminaliRiscaldamento.Ventilconvettori, "Ventilconvettori" },
            { (int)TipoTerminaliRiscaldamento.Termoconvettori, "Termoconvettori" },
            { (int)TipoTerminaliRiscaldamento.BocchetteAriaCalda, "Bocchette in sistemi ad aria calda" },
            { (int)TipoTerminaliRiscaldamento.RiscaldatoreInfrarossi, "Riscaldatore ad infrarossi" },
            { (int)TipoTerminaliRiscaldamento.PannelliAnnegatiPavimento, "Pannelli annegati a pavimento" },
            { (int)TipoTerminaliRiscaldamento.PannelliAnnegatiSoffitto, "Pannelli annegati a soffitto" },
            { (int)TipoTerminaliRiscaldamento.PannelliParete, "Pannelli a parete" },
        };

        /// <summary>
        /// Twelve entries against the ten of the H1 list; shared members keep their key, so
        /// RiscaldatoreInfrarossi is still 10 but sits at position 9, and Termoconvettori (4),
        /// offered by H1, is not a key here.
        /// </summary>
        public static readonly Dictionary<int, string> TipoTerminaliRiscaldamentoH2_IT = new Dictionary<int, string>()
        {
            { (int)TipoTerminaliRiscaldamento.DefinitoDallUtente, "<Definito dall'utente>" },
            { (int)TipoTerminaliRiscaldamento.RadiatoriPareteEsternaIsolata, "Radiatori su parete esterna isolata" },
            { (int)TipoTerminaliRiscaldamento.RadiatoriPareteInterna, "Radiatori su parete interna" },
            { (int)TipoTerminaliRiscaldamento.Ventilconvettori, "Ventilconvettori" },
            { (int)TipoTerminaliRiscaldamento.BocchetteAriaCalda, "Bocchette in sistemi ad aria calda" },
            { (int)TipoTerminaliRiscaldamento.GeneratoreAriaCaldaSingoloBasamento, "Generatore d'aria calda singolo a basamento o pensile" },
            { (int)TipoTerminaliRiscaldamento.GeneratoreAriaCaldaSingoloPensileCondensazione, "Generatore d'aria calda singolo pensile a condensazione" },
            { (int)TipoTerminaliRiscaldamento.AerotermiAcqua, "Aerotermi ad acqua" },
            { (int)TipoTerminaliRiscaldamento.StrisceRadiantiAcquaVaporeFuoco, "Strisce radianti ad acqua, a vapore, a fuoco diretto" },
            { (int)TipoTerminaliRiscaldamento.RiscaldatoreInfrarossi, "Riscaldatore ad infrarossi" },
            { (int)TipoTerminaliRiscaldamento.PannelliAnnegatiPavimento, "Pannelli annegati a pavimento" },
            { (int)TipoTerminaliRiscaldamento.PannelliAnnegatiPavimentoIsolati, "Pannelli annegati a pavimento (isolati)" },
        };


        /// <summary>
        /// RegolazioneRiscaldamento starts at 1, so keys run 1 to 5 and an int left at 0 matches
        /// nothing: SetPickerToDictionary then leaves the picker unselected, while
        /// RefreshPickerDictionary selects position 0, SoloClimatica.
        /// </summary>
        public static readonly Dictionary<int, string> RegolazioneRiscaldamento_IT = new Dictionary<int, string>()
        {
            { (int)RegolazioneRiscaldamento.SoloClimatica, "Solo climatica (compensazione con sonda esterna)" },
            { (int)RegolazioneRiscaldamento.SoloDiZona, "Solo di zona" },
            { (int)RegolazioneRiscaldamento.SoloPerSingoloAmbiente, "Solo per singolo ambiente" },
            { (int)RegolazioneRiscaldamento.ZonaPiuClimatica, "Zona + climatica" },
            { (int)RegolazioneRiscaldamento.PerSingoloAmbientePiuClimatica, "Per singolo ambiente + climatica" },
        };
           
        /// <summary>
        /// Holds only key 1 while ImpiantoDiRiscaldamentoSiPannelli_IT holds 2 and 3, splitting
        /// ImpiantoDiRiscaldamento without overlap.
        /// </summary>
        public static readonly Dictionary<int, string> ImpiantoDiRiscaldamentoNoPannelli_IT = new Dictionary<int, string>()
        {
            { (int)ImpiantoDiRiscaldamento.RadiatoriConvettoriStrisce, "Radiatori, convettori, ventilconvettori, strisce radianti" },
        };

        public static readonly Dictionary<int, string> ImpiantoDiRiscaldamentoSiPannelli_IT = new Dictionary<int, string>()
        {
            { (int)ImpiantoDiRiscaldamento.PannelliIntegratiDisaccoppiati, "Pannelli integrati nelle strutture e disaccoppiati termicamente" },
            { (int)ImpiantoDiRiscaldamento.PannelliAnnegatiNonDisaccoppiati, "Pannelli annegati nelle strutture e non disaccoppiati termicamente" },
        };

        public static readonly Dictionary<int, string> FluidoTermovettoreACS_IT = new Dictionary<int, string>()
        {
            { (int)FluidoTermovettoreACS.Nessuno, "Nessuno" },
            { (int)FluidoTermovettoreACS.Acqua, "Acqua" }
        };

        /// <summary>
        /// Keys 0 to 2 follow TipologiaSistemaACS in declaration order.
        /// </summary>
        public static readonly Dictionary<int, string> TipologiaSistemaACS_IT = new Dictionary<int, string>()
        {
            { (int)TipologiaSistemaACS.Prima373_76, "Sistemi installati prima della 373/76" }, 
            { (int)TipologiaSistemaACS.Dopo373_76ParzialmenteClimatizzato, "Sistemi installati dopo la 373/76 con rete corrente parzialmente in ambiente climatizzato" }, 
            { (int)TipologiaSistemaACS.Dopo373_76TotalmenteClimatizzato, "Sistemi installati dopo la 373/76 con rete corrente totalmente in ambiente climatizzato" }
        };

        /// <summary>
        /// The implicit values 0 to 14 are the keys of the three zone dictionaries above; inserting
        /// or reordering a member shifts every later value and pairs stored ints with different
        /// labels.
        /// </summary>
        public enum ClassificazioneZona
        {
            E1_1,
            E1_1_bis,
            E1_2,
            E1_3,
            E2,
            E3,
            E4_1,
            E4_2,
            E4_3,
            E5,
            E6_1,
            E6_2,
            E6_3,
            E7,
            E8
        }

        public enum TipoControlloIlluminazione
        {
            Manuale,
            AutomaticoConSensore
        }

        public enum AltezzaLocali
        {
            fino4M,
            da4Ma6M,
            da6Ma10M,
            oltre10M,
        }

        public enum TipoSistemaIlluminazione
        {
            ManualeOnOff,
            ManualeOnOffAutomaticoSpegnimentoNotte,
            AutoOnVariatoreLuce,
            AutoOnAutoOff,
            ManualeOnVariatoreLuce,
            ManualeOnAutoOff,
        }

        public enum TipoImpiantoFCve
        {
            Bocchetta,
            Modulo,
            Ventilatore,
        }

        public enum TipoSensoreFCve
        {
            /// <summary>
            /// The explicit -1 makes the members after it 0, 1, 2 and 3, the keys
            /// TipoSensoreFCve_IT uses.
            /// </summary>
            Assente = -1,
            Presenza,
            Movimento,
            CO2,
            UmiditaRelativa,
        }

        public enum TipoLocaleFCve
        {
            UfficiSingoli,
            OpenSpace,
            SalaRiunioni,
            EdificioScolasticoPrimario,
            EdificioScolasticoSecondario
        }

        public enum DirezioneFlusso
        {
            MeccanicaImmissione,
            MeccanicaEstrazione,
            MeccanicaBilanciata,
        }

        public enum Portata
        {
            Variabile,
            Fissa,
        }

        public enum Flusso
        {
            Semplice,
            Doppio,
        }

        public enum ServiziVentilazione
        {
            SoloRiscaldamento,
            SoloRaffrescamento,
            RiscaldamentoERaffrescamento,
        }

        public enum VentilazioneZona
        {
            Naturale,
            Meccanica,
            Ibrida,
        }

        public enum TipologiaSistemaACS
        {
            Prima373_76, Dopo373_76ParzialmenteClimatizzato, Dopo373_76TotalmenteClimatizzato
        }

        public enum FluidoTermovettoreACS
        {
            Nessuno, Acqua
        }

        public enum TipoAltezzaLocali
        {
            Fino4m,
            Da4a6m,
            Da6a10m,
            oltre10m
        }

        public enum TipoRegolazioneTemperatura
        {
            InBaseATemperaturaEsterna, ConValvole, InBaseATemperaturaAmbiente
        }

        public enum RegolazioneRiscaldamento
        {
            /// <summary>
            /// Starting at 1 makes the members 1 to 5; TipoRegolazioneRiscaldamento below has the
            /// same numbers, with its last member named SingoloAmbientePiuClimatica.
            /// </summary>
            SoloClimatica = 1, SoloDiZona, SoloPerSingoloAmbiente, ZonaPiuClimatica, PerSingoloAmbientePiuClimatica
        }

        public enum TipoRegolazioneRiscaldamento
        {
            SoloClimatica =1 , SoloDiZona, SoloPerSingoloAmbiente, ZonaPiuClimatica, SingoloAmbientePiuClimatica
        }

        public enum TipoTerminaliRiscaldamento
        {
            /// <summary>
            /// Implicit values run 0 to 14 in this order; both TipoTerminaliRiscaldamento
            /// dictionaries cast these members for their keys, so moving one changes which stored
            /// int each label belongs to.
            /// </summary>
            DefinitoDallUtente, RadiatoriPareteEsternaIsolata, RadiatoriPareteInterna, Ventilconvettori, Termoconvettori, BocchetteAriaCalda, GeneratoreAriaCaldaSingoloBasamento, GeneratoreAriaCaldaSingoloPensileCondensazione, AerotermiAcqua, StrisceRadiantiAcquaVaporeFuoco, RiscaldatoreInfrarossi, PannelliAnnegatiPavimento, PannelliAnnegatiPavimentoIsolati, PannelliAnnegatiSoffitto, PannelliParete
        }

        public enum ImpiantoDiRiscaldamento
        {
            /// <summary>
            /// Values 1, 2 and 3, split between the two ImpiantoDiRiscaldamento dictionaries as 1
            /// and 2-3.
            /// </summary>
            RadiatoriConvettoriStrisce = 1, PannelliIntegratiDisaccoppiati, PannelliAnnegatiNonDisaccoppiati
        }

        public enum CaratteristicheRegolazioneRiscaldamento
        {
            OnOff, PIProporzionale2, PIProporzionale1, PIProporzionale05, PIoPID
        }

        public enum AnnoInstallazioneImpianto
        {
            Dopo93, Tra77E93, Tra61E77, Prima61
        }

        public enum TipoDistribuzione
        {
            Automatico, CentralizzatoOrizzontale, CentralizzatoVerticaleDopo93, CentralizzatoVerticaleTra77E93, CentralizzatoVericalePre77
        }

        public enum TipoRegolazioneRaffreddamento
        {
            /// <summary>
            /// Its members carry 1 to 3, the same numbers as the matching members of
            /// TipoRegolazioneRaffr, which adds DefinitoUtente at 0.
            /// </summary>
            Centralizzata = 1, ControlloreZona, SingoloAmbiente
        }

        public enum TipoRegolazioneRaffr
        {
            DefinitoUtente, RegolazioneCentralizzata, ControlloreDiZona, ControlloSingoloAmbiente
        }

        public enum CaratteristicheRegolazioneRaffreddamento
        {
            OnOff, Modulare2, Modulare1
        }

        public enum CaratteristicheRegolazioneRaffr
        {
            /// <summary>
            /// OnOff is 0, Modulante 1, ModulanteBanda2 2 and ModulanteBanda1 3; the two
            /// CaratteristicheRegolazioneRaffr dictionaries share only OnOff.
            /// </summary>
            OnOff, Modulante, ModulanteBanda2, ModulanteBanda1
        }

        public enum TipoTerminaliRaffreddamento
        {
            /// <summary>
            /// The explicit 1 makes the members run 1 to 12.
            /// </summary>
            VentilconvettoriIdronici = 1, TerminaliEspansione, UnitaInterne, ArmadiAutonomi, VentilconvettoriIndustriali, TraviFredde, BocchetteAriaCanalizzata, Anemostati, DiffusoriLineariSoffitto, TerminaliSistemiDislocamento, PannelliIsolatiAnnegatiPavimento, PannelliIsolatiAnnegatiSoffitto 
        }

        public enum TipoDistribuzioneAcquaRaffrescamento
        {
            ReteAdAnello, ReteADistribuzione
        }

        /// <summary>
        /// Keys 0 to 3 follow TipoRegolazioneRaffr, including DefinitoUtente at 0.
        /// </summary>
        public static readonly Dictionary<int, string> TipoRegolazioneRaffr_IT = new Dictionary<int, string>()
        {
            { (int)TipoRegolazioneRaffr.DefinitoUtente, "<Definito dall'utente>" },
            { (int)TipoRegolazioneRaffr.RegolazioneCentralizzata, "Regolazione centralizzata"  },
            { (int)TipoRegolazioneRaffr.ControlloreDiZona, "Controllore di zona"  },
            { (int)TipoRegolazioneRaffr.ControlloSingoloAmbiente, "Controllo singolo ambiente"  },
        };

        /// <summary>
        /// Keys 0 and 1; a stored 1 moved onto the non-centralized list is not a key there, so
        /// RefreshPickerDictionary falls back to position 0, OnOff.
        /// </summary>
        public static readonly Dictionary<int, String> CaratteristicheRegolazioneRaffrRegCentralizzata_IT = new Dictionary<int, String>() {
            { (Int32)CaratteristicheRegolazioneRaffr.OnOff, "Regolazione ON-OFF"},
            { (Int32)CaratteristicheRegolazioneRaffr.Modulante, "Regolazione modulante"}
        };

        /// <summary>
        /// Keys 0, 2 and 3, so positions 1 and 2 hold keys 2 and 3; OnOff is the only value valid
        /// in both lists.
        /// </summary>
        public static readonly Dictionary<int, string> CaratteristicheRegolazioneRaffrRegNOCentralizzata_IT = new Dictionary<int, String>() {
            { (Int32)CaratteristicheRegolazioneRaffr.OnOff, "Regolazione ON-OFF"},
            { (Int32)CaratteristicheRegolazioneRaffr.ModulanteBanda2, "Regolazione modulante (banda 2 °C)"},
            { (Int32)CaratteristicheRegolazioneRaffr.ModulanteBanda1, "Regolazione modulante (banda 1 °C)"}
        };
    }
}
