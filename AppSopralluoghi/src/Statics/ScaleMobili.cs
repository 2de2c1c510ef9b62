/*
 * Declares two enums numbered from 0; TipologiaEdificioScaleMobili runs 0 to 9, ending with
 * StazioniMetropolitaneTrafficoAlto at 9.
 */
using AppSopralluoghi.Services;
using Xamarin.Forms;


namespace AppSopralluoghi.Statics
{
    public enum TipologiaImpiantoScaleMobili
    {
        /// <summary>
        /// Three members, from ScalaMobile at 0 to MarciapiedeMobileOrizzontale at 2.
        /// </summary>
        ScalaMobile = 0,MarciapiedeMobileInclinato,MarciapiedeMobileOrizzontale
    }
    public enum TipologiaEdificioScaleMobili
    {
        LuoghiDiRicreazione=0,CentriCommerciali,AeroportiMedi,StazioniTreniRegionali,StazioniMetropolitaneTrafficoBasso,PercorsiPedonaliMeccanizzati,AeroportiGrandi,StazioniTreniPrincipali,StazioniMetropolitaneTrafficoMedio,StazioniMetropolitaneTrafficoAlto
    }
    
    
}
