/*
 * Supplies thermal-plant lookup data: Italian labels keyed by int, coefficient tables keyed by
 * display text, and small predicates that decode stored codes. Service codes behave as sums of 1,
 * 2 and 4. HasHeating, HasCooling and HasAcs each test one of those parts by listing the codes
 * that contain it, and HasAir and HasWater do the same for the fluid code. The coefficient tables
 * map a text key to a fixed-length double array. ConvertPianiToProspetto23Index clamps a count
 * into 0–3, the four row positions of the Prospetto 23 tables. Enums at the end give names to the
 * int keys.
 */
using System;
using System.Collections.Generic;

namespace AppSopralluoghi.Statics
{
    public static class ConstsCentraleTermica
    {
        /// <summary>
        /// Codes are sums of 1 (riscaldamento), 2 (ACS) and 4 (raffrescamento): 3 = 1+2, 5 = 1+4, 6
        /// = 2+4, and 7 is all three. Entries are not written in numeric order, and there is no key
        /// 0.
        /// </summary>
        public static readonly Dictionary<int, string> TipoServizio_IT = new Dictionary<int, string>
        {
            { 1, "Solo riscaldamento" },
            { 3, "Riscaldamento + ACS" },
            { 5, "Riscaldamento + raffrescamento"},
            { 7, "Riscaldamento + ACS + raffrescamento"},
            { 4, "Solo raffrescamento"},
            { 6, "Raffrescamento + ACS"},
            { 2, "Solo ACS"}
        };

        /// <summary>
        /// Keys match the FluidoTermovettore enum; 3 (Misto) counts as both water and air in
        /// HasWater and HasAir.
        /// </summary>
        public static readonly Dictionary<int, string> FluidoTermovettore_IT = new Dictionary<int, string>
        {
            { 0, "Nessuno" },
            { 1, "Acqua" },
            { 2, "Aria" },
            { 3, "Misto" }
        };

        public static readonly Dictionary<int, string> MetodoCalcoloTemperatureMandRit_IT = new Dictionary<int, string>
        {
            { 0, "Temperatura di mandata variabile e portata costante" },
            { 1, "Temperatura di mandata costante e portata variabile" },
            { 2, "Circuiti di tipo ON/OFF" },
            { 3, "Circuiti con regolazione dello scambio termico" }
        };

        /// <summary>
        /// Three numbers per system type, and the third is the mean of the first two: (70 + 55) / 2
        /// = 62.5 and (35 + 30) / 2 = 32.5. Editing either of the first two means updating the
        /// third as well.
        /// </summary>
        public static readonly Dictionary<string, double[]> TemperaturaMediaFluidoRisc_IT = new Dictionary<string, double[]>
        {
            { "Impianto a radiatori", new double[]{70, 55, 62.5 } },
            { "Impianto a ventilconvettori", new double[]{55, 45, 50 } },
            { "Impianto a pannelli radianti", new double[]{35, 30, 32.5} }
        };

        /// <summary>
        /// Keys 1 and 2 match MetodoCalcoloPerdite (Analitico, Semplificato).
        /// </summary>
        public static readonly Dictionary<int, string> MetodoCalcoloPerditeRisc_IT = new Dictionary<int, string>
        {
            { 1, "UNI/TS 11300-2 Appendice A - Analitico" },
            { 2, "UNI/TS 11300-2 - Prospetti 21/22/23 - Semplificato" }
        };
        /// <summary>
        /// Both fields refer to the same dictionary instance as MetodoCalcoloPerditeRisc_IT, so a
        /// change made through any of the three shows in all of them.
        /// </summary>
        public static readonly Dictionary<int, string> MetodoCalcoloPerditeAcs_IT = MetodoCalcoloPerditeRisc_IT;
        public static readonly Dictionary<int, string> MetodoCalcoloPerditeRaffr_IT = MetodoCalcoloPerditeRisc_IT;

        public static readonly Dictionary<int, string> TipoAttivazionePerditeAcs_IT = new Dictionary<int, string>
        {
            { 0, "Attivazione continua" },
            { 1, "Presenza di dispositivi a tempo" },
            { 2, "Presenza di dispositivi basati sulla lettura delle temperature" }
        };
        
        /// <summary>
        /// Keys 0–4 come from LivelliIsolamento; the coefficient rows below hold five numbers each,
        /// the same count as these levels.
        /// </summary>
        public static readonly Dictionary<int, string> LivelliIsolamento_IT = new Dictionary<int, string>
        {
            { (int)LivelliIsolamento.A_ConformeDPR412_93, "Isolamento conforme al DPR 412/93" },
            { (int)LivelliIsolamento.B_DiscretoNonSoloConformeDPR412_93, "Isolamento discreto" },
            { (int)LivelliIsolamento.C_Medio, "Isolamento medio" },
            { (int)LivelliIsolamento.D_Insufficiente, "Isolamento insufficiente" },
            { (int)LivelliIsolamento.E_Inesistente, "Isolamento scadente o inesistente" }
        };

        public static readonly Dictionary<int, string> Prospetto21Autonomi_IT = new Dictionary<int, string>
        {
            { (int)Prospetto21Autonomi.GeneratoreUnifamiInCondominio, "Impianti autonomi con generatore unifamiliare in edificio condominiale" },
            { (int)Prospetto21Autonomi.InEdificioSingolo, "Impianti autonomi in edificio singolo (1 piano)" }
        };

        /// <summary>
        /// Rows of five coefficients. Here only the first and last positions are nonzero, and the
        /// numbers repeat row for row in IsolPerditeRisc_22UnifamiliariAZone_IT.
        /// </summary>
        public static readonly Dictionary<string, double[]> IsolPerditeRisc_21AutonomiGeneratoreUnifamCondominio_IT = new Dictionary<string, double[]>
        {
            { "Impianto autonomo a piano intermedio", new double[] { 0.99, 0, 0, 0, 0.99 } },
            { "Impianto autonomo a piano terreno con distribuzione monotubo", new double[] { 0.96, 0, 0, 0, 0.95 }},
            { "Impianto autonomo a piano terreno con distribuzione a collettori", new double[] { 0.94, 0, 0, 0, 0.93 }}
        };

        /// <summary>
        /// Here the first four positions decrease along each row and the fifth is 0.
        /// </summary>
        public static readonly Dictionary<string, double[]> IsolPerditeRisc_21AutonomiEdificioSingolo_IT = new Dictionary<string, double[]>
        {
            { "Tubazioni correnti nel cantinato", new double[] { 0.964, 0.95, 0.92, 0.873, 0 } },
            { "Tubazioni incassate a pavimento con distribuzione monotubo", new double[] { 0.975, 0.965, 0.955, 0.935, 0 } },
            { "Tubazioni incassate a pavimento con distribuzione a collettori", new double[] { 0.970, 0.960, 0.940, 0.920, 0 } }
        };

        /// <summary>
        /// Keys 0 and 1 come from the Prospetto22_23 enum.
        /// </summary>
        public static readonly Dictionary<int, string> Prospetto22_23_IT = new Dictionary<int, string>
        {
            { (int)Prospetto22_23.ImpiantiUnifamiliariAZone, "Impianti unifamiliari a zone in edificio condominiale" },
            { (int)Prospetto22_23.ImpiantiCentralizzatiAMontanti, "Impianti centralizzati a montanti a distribuzione orizzontale\tnel piano cantinato" }
        };

        public static readonly Dictionary<string, double[]> IsolPerditeRisc_22UnifamiliariAZone_IT = new Dictionary<string, double[]>
        {
            { "Impianto a zone al piano intermedio", new double[] { 0.99, 0, 0, 0, 0.99 } },
            { "Impianto a zone al piano terreno con distribuzione monotubo", new double[] { 0.96, 0, 0, 0, 0.95 } },
            { "Impianto a zone al piano intermedio con distribuzione a collettori", new double[] { 0.94, 0, 0, 0, 0.93 } },
        };

        public static readonly Dictionary<int, string> Prospetto23_IT = new Dictionary<int, string>
        {
            { (int)Prospetto23.Intercapedine, "Montanti non isolati correnti nell'intercapedine dei muri esterni"},
            { (int)Prospetto23.InTracciaParetiEsterne, "Montanti non isolati correnti in traccia delle pareti esterne"},
            { (int)Prospetto23.InTracciaParetiInterne, "Montanti non isolati correnti in traccia nelle pareti interne"}
        };

        /// <summary>
        /// Row keys are the strings "1" to "4", while ConvertPianiToProspetto23Index returns 0–3,
        /// one less than these keys.
        /// </summary>
        public static readonly Dictionary<string, double[]> IsolPerditeRisc_23Intercapedine_IT = new Dictionary<string, double[]>
        {
            { "1", new double[] { 0.964, 0.95, 0.920, 0.873, 0 } },
            { "2", new double[] { 0.933, 0.924, 0.901, 0.866, 0 } },
            { "3", new double[] { 0.929, 0.923, 0.906, 0.879, 0 } },
            { "4", new double[] { 0.928, 0.923, 0.910, 0.890, 0 } },
        };

        public static readonly Dictionary<string, double[]> IsolPerditeRisc_23InTracciaPareteEsterna_IT = new Dictionary<string, double[]>
        {
            { "1", new double[] { 0.966, 0.952, 0.922, 0.875, 0 } },
            { "2", new double[] { 0.938, 0.929, 0.906, 0.871, 0 } },
            { "3", new double[] { 0.937, 0.931, 0.914, 0.887, 0 } },
            { "4", new double[] { 0.938, 0.933, 0.920, 0.900, 0 } },
        };

        /// <summary>
        /// Same layout as the two tables above: four string-keyed rows, each with four values and a
        /// trailing 0.
        /// </summary>
        public static readonly Dictionary<string, double[]> IsolPerditeRisc_23InTracciaPareteInterna_IT = new Dictionary<string, double[]>
        {
            { "1", new double[] { 0.970, 0.958, 0.932, 0.889, 0 } },
            { "2", new double[] { 0.985, 0.979, 0.966, 0.944, 0 } },
            { "3", new double[] { 0.990, 0.986, 0.977, 0.963, 0 } },
            { "4", new double[] { 0.990, 0.990, 0.983, 0.972, 0 } },
        };

        /// <summary>
        /// Values are near 100 (89.29, 92.59) rather than fractions below 1 as in the other tables,
        /// and the last two texts share 92.59.
        /// </summary>
        public static readonly Dictionary<string, double> RendimentoDistrACSTipologiaSistema_IT = new Dictionary<string, double>
        {
            { "Sistemi installati prima della 373/76", 89.29 },
            { "Sistemi installati dopo la 373/76 con rete corrente parzialmente in ambiente climatizzato" , 92.59},
            { "Sistemi installati dopo la 373/76 con rete corrente totalmente in ambiente climatizzato", 92.59},
        };

        /// <summary>
        /// Keys repeat the texts of Consts.TipoDistribuzioneAcquaRaffreddamentoZone_IT exactly, so
        /// a choice from that list finds its row only while the spelling matches. Each row holds
        /// four values.
        /// </summary>
        public static readonly Dictionary<string, double[]> RendimentoDistrRaffrTipologiaDistribuzione_IT = new Dictionary<string, double[]>
        {
            { "Rete ad anello nel piano terreno e montanti verticali", new double[]{ 0.975, 0.980, 0.985, 0.990 } },
            { "Rete a distribuzione orizzontale di piano", new double[]{ 0.980, 0.980, 0.980, 0.990 } },
        };

        /// <summary>
        /// Keys run from 1 to 7, with no entry for 0.
        /// </summary>
        public static readonly Dictionary<int, string> TipoGeneratoreTermico_IT = new Dictionary<int, string>
        {
            { 1, "A combustione" },
            { 2, "Pompa di calore" },
            { 3, "Cogeneratore" },
            { 4, "Teleriscaldamento" },
            { 5, "Scalda acqua" },
            { 6, "Generatore elettrico" },
            { 7, "Solare termico" }
        };

        /// <summary>
        /// True for 1, 3, 5 and 7, the codes that include heating (1). It tests list membership
        /// rather than the bit, so 9 returns false even though it contains 1. A new list is built
        /// on every call.
        /// </summary>
        public static bool HasHeating(int servizio)
        {
            return new List<int> { 1, 3, 5, 7 }.Contains(servizio);
        }

        /// <summary>
        /// Cooling (4) is part of 4, 5, 6 and 7; any other value, including 0 and 12, returns
        /// false.
        /// </summary>
        public static bool HasCooling(int servizio)
        {
            return new List<int> { 5, 7, 4, 6 }.Contains(servizio);
        }

        /// <summary>
        /// ACS (2) is part of 2, 3, 6 and 7.
        /// </summary>
        public static bool HasAcs(int servizio)
        {
            return new List<int> { 3, 7, 6, 2 }.Contains(servizio);
        }

        /// <summary>
        /// True for Aria (2) and Misto (3); 0 and 1 return false.
        /// </summary>
        public static bool HasAir(int fluido)
        {
            return fluido == 2 || fluido == 3;

        }

        /// <summary>
        /// True for Acqua (1) and Misto (3).
        /// </summary>
        public static bool HasWater(int fluido)
        {
            return fluido == 1 || fluido == 3;

        }

        /// <summary>
        /// Clamps into row positions 0–3: 1, 2 and 3 map to 0, 1 and 2, anything below 1 maps to 0,
        /// and anything above 3 maps to 3. Example: 1 and -5 both give 0, while 4 and 20 both give
        /// 3.
        /// </summary>
        public static int ConvertPianiToProspetto23Index(int value)
        {
            if (new List<int> { 1, 2, 3 }.Contains(value))
                return value - 1;

            // Less than 1
            if (value < 1)
                return 0;

            // Greater than 3
            return 3;
        }

        /// <summary>
        /// Explicit values matching the FluidoTermovettore_IT keys and the numbers tested in HasAir
        /// and HasWater.
        /// </summary>
        public enum FluidoTermovettore
        {
            Nessuno = 0,
            Acqua = 1,
            Aria = 2,
            Misto = 3,
        }

        public enum LivelliIsolamento
        {
            A_ConformeDPR412_93 = 0,
            B_DiscretoNonSoloConformeDPR412_93 = 1,
            C_Medio = 2,
            D_Insufficiente = 3,
            E_Inesistente = 4,
        }

        /// <summary>
        /// Explicit 1 and 2 match the MetodoCalcoloPerditeRisc_IT keys; no member has the value 0.
        /// </summary>
        public enum MetodoCalcoloPerdite
        {
            Analitico = 1,
            Semplificato = 2,
        }

        public enum MetodoCalcoloTemperatureMandRit
        {
            TempMandataVariabilePortataCostante = 0,
            TempMandataCostantePortataVariabile = 1,
            CircuitiONOFF = 2,
            CircuitiRegolazioneScambioTermico = 3,
        }

        public enum Prospetto21Autonomi
        {
            GeneratoreUnifamiInCondominio = 0,
            InEdificioSingolo = 1,
        }

        public enum Prospetto22_23
        {
            ImpiantiUnifamiliariAZone = 0,
            ImpiantiCentralizzatiAMontanti = 1,
        }

        public enum Prospetto23
        {
            Intercapedine = 0,
            InTracciaParetiEsterne = 1,
            InTracciaParetiInterne = 2,
        }

        /// <summary>
        /// Values 0–2 match the TipoAttivazionePerditeAcs_IT keys.
        /// </summary>
        public enum TipoAttivazionePerditeAcs
        {
            Continua = 0,
            DispositiviATempo = 1,
            DispositiviBasatiSuTemperatura = 2,
        }
    }
}
