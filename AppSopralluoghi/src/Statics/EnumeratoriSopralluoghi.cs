/*
 * Declares seven option enums; every one except TipoImpiantoTrasporto numbers from 0.
 */
namespace AppSopralluoghi.Statics
{
    public enum TipoImpiantoTrasporto
    {
        /// <summary>
        /// Starts at 1, so Ascensore is 1 and MarciapiedeMobile is 5, while an unset field holds 0,
        /// which matches no member.
        /// </summary>
        Ascensore=1 ,Montascale,Montacarichi,ScalaMobile,MarciapiedeMobile
    }

    public enum PresenzaArganoMontascale
    {
        Presente = 0, Assente 
    }

    public enum PresenzaArganoAscensori
    {
        ConArganoSenzaInverter=0,ConArganoConInverter,GearlessConInverter1ms,GearlessConInverterOltre1ms
    }
    public enum TipologiaImpiantoAscensori
    {
        ImpiantiElettriciAFuneConContrappeso =0 ,ImpiantiElettriciAFuneConArgano ,ImpiantiIdraulici 
    }

    public enum TipologiaImpiantoMontascale
    {
        /// <summary>
        /// ImpiantiIdraulici is 3 here but 2 in TipologiaImpiantoAscensori, so the two enums cannot
        /// be cast into each other by number.
        /// </summary>
        ImpiantiElettriciAFuneConContrappeso=0, ImpiantiElettriciAFuneConArgano, ImpiantiElettriciConMotoriduttore, ImpiantiIdraulici
    }
    public enum TipologiaQuadro
    {
        Rele,Microprocessore
    }
    public enum TipologiaIlluminazione
    {
        LampadeIncandescenza=0,LampadeFluorescentiTradizionali,LampadeFluorescentiAltaEfficienza,LampadeAlogene,Led
    }
    public enum CollegamentoInGruppo
    {
        SenzaManovraCollettiva=0,ConManovraCollettiva
    }
}
