using AppSopralluoghi.Services;
using System.Collections.Generic;

namespace AppSopralluoghi.Statics
{
    #region Enums

    // Enums per il gruppo di trasporto
    public static class ConstsGruppoTrasporto
    {
        // Tipologie di impianti di trasporto
        #region Tipo Impianto

        public static readonly Dictionary<int, string> TipoImpiantoTrasporto_IT = new Dictionary<int, string>
        {
            { 1, "Ascensore" },
            { 2, "Montascale" },
            { 3, "Montacarichi" },
            { 4, "Scala mobile" },
            { 5, "Marciapiede mobile" }
        };

        #endregion

        // Ascensori
        #region Ascensori

        // 4.1.1 - Tipologia di impianto di ascensore
        public static readonly Dictionary<int, string> TipologiaImpiantoAscensori_IT = new Dictionary<int, string>
        {
            { 0, "Impianti elettrici a fune con contrappeso" },
            { 1, "Impianti elettrici a fune ad argano agganciato" },
            { 2, "Impianti idraulici" }
        };

        // 4.1.2 - Tipologia Quadro di comando
        public static readonly Dictionary<int, string> TipologiaQuadro_IT = new Dictionary<int, string>
        {
            { 0, "A relè" },
            { 1, "A microprocessore" }
        };

        // 4.1.3 - Tipologia di Illuminazione
        public static readonly Dictionary<int, string> TipologiaIlluminazione_IT = new Dictionary<int, string>
        {
            { 0, "Lampade a incandescenza tradizionali" },
            { 1, "Lampade fluorescenti tradizionali" },
            { 2, "Lampade fluorescenti ad alta efficienza" },
            { 3, "Lampade alogene" },
            { 4, "Led" }
        };

        #endregion

        // Montascale 
        #region Montascale

        // 4.2.1 - Tipologia di impianto di montascale
        public static readonly Dictionary<int, string> TipologiaImpiantoMontascale_IT = new Dictionary<int, string>
        {
            { 0, "Impianti elettrici a fune con contrappeso" },
            { 1, "Impianti elettrici a fune ad argano agganciato" },
            { 2, "Impianti elettrici con gruppo motoriduttore a bordo" },
            { 3, "Impianti idraulici" }
        };

        // 4.2.2 - Presenza di un argano
        public static readonly Dictionary<int, string> PresenzaArganoMontascale_IT = new Dictionary<int, string>
        {
            { 0, "Presente" },
            { 1, "Assente" }
        };

        #endregion

        // Sistemi a Fune con contrappeso
        #region Sistemi a Fune con contrappeso

        // 4.3 - Presenza di argano
        public static readonly Dictionary<int, string> PresenzaArganoAFuneConContrappeso_IT = new Dictionary<int, string>
        {
            { 0, "Con argano senza inverter e velocità fino a 1 m/s" },
            { 1, "Con argano con inverter e velocità fino a 1 m/s" },
            { 2, "Gearless con inverter e velocità fino a 1 m/s" },
            { 3, "Gearless con inverter e velocità oltre 1 m/s" }
        };

        // 4.4 - Massa di bilanciamento
        public static readonly Dictionary<int, string> MassaDiBilanciamento_IT = new Dictionary<int, string>
        {
            { 0, "Con massa di bilanciamento" },
            { 1, "Senza massa di bilanciamento" }
        };

        #endregion

        // Sistemi a Fune con argano agganciato
        #region Sistemi a Fune argano agganciato

        // 4.5 - Presenza di argano 
        public static readonly Dictionary<int, string> PresenzaArganoAFuneConArganoAgganciato_IT = new Dictionary<int, string>
        {
            { 0, "Con argano senza inverter e velocità fino a 1 m/s" },
            { 1, "Con argano con inverter e velocità fino a 1 m/s" }
        };

        #endregion

        // Collegamento impianti in gruppo
        #region Collegamento gruppo

        // 5.1 - Collegamento gruppo impianti con modalità di collegamento in gruppo
        public static readonly Dictionary<int, string> CollegamentoInGruppo_IT = new Dictionary<int, string>
        {
            { 0, "Senza manovra collettiva" },
            { 1, "Con manovra collettiva " }
        };

        #endregion

        // Impianti di Scale mobili e marciapiedi mobili
        #region Scale mobili e Marciapiedi mobili

        // 4.10.1 - Tipologia dell'edificio nel caso di scale mobili
        public static readonly Dictionary<int, string> TipologiaEdificioScaleMobili_IT= new Dictionary<int, string>
        {
            { 0, "Negozi, musei, biblioteche, luoghi di ricreazione" },
            { 1, "Grandi magazzini, centri commerciali" },
            { 2, "Aeroporti di media dimensione" },
            { 3, "Stazioni per treni regionali" },
            { 4, "Stazioni metropolitane con traffico basso" },
            { 5, "Percorsi pedonali meccanizzati" },
            { 6, "Aeroporti di grande dimensione" },
            { 7, "Stazioni ferroviarie principali" },
            { 8, "Stazioni metropolitane con traffico medio" },
            { 9, "Stazioni metropolitane con traffico intenso" }
        };

        // 4.10.2 - Tipologia d'impianto per scale mobili
        public static readonly Dictionary<int, string> TipologiaImpiantoScaleMobili_IT = new Dictionary<int, string>
        {
            { 0, "Scala mobile" },
            { 1, "Marciapiede mobile inclinato" },
            { 2, "Marciapiede mobile orizzontale" }
        };

        #endregion

        #endregion

    }
}
