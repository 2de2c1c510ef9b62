/*
 * Declares option enums for generators and related plant settings. Most number implicitly from 0
 * in listed order, but a few start at 1 or assign values out of order. Integers that are read or
 * cast must therefore be matched to the declared values, not to member positions.
 */
using AppSopralluoghi.Services;
using Xamarin.Forms;

namespace AppSopralluoghi.Statics
{
    public enum TemperaturaRitornoCaldaiaMesePiuFreddo
    {
        Quaranta=0, Cinquanta, Sessanta,MaggioreDiSessanta
    }

    public enum TipoGeneratoreCombustione
    {
        Standard,ACondensazione,BassaTemperatura
    }

    public enum StadioGeneratoreCombustione
    {
        Monostadio,Multistadio
    }

    public enum TipologiaGeneratoreCombustione
    {
        AParete,Acciaio,Ghisa
    }

    public enum TipoCaricamentoCombustione
    {
        ManualeControlloManuale,ManualeControlloAutomatico,Automatico
    }

    public enum RipartizioneCaricoCombustione
    {
        ConPriorita,Uniforme
    }
    public enum CondensazioneRendGenCombustione
    {
        Minore12,Da12A24,Maggiore24
    }

    public enum TipoBruciatore
    {
        Atmosferico,AriaSoffiata
    }

    public enum FluidoGeneratoreTermicoCombustione
    {
        Acqua,Aria
    }
    /// <summary>
    /// The values do not follow declaration order and skip 1, 2 and 8. Gasolio is 4 though it is
    /// listed after GPL at 5, so casting 1 gives an undefined value and sorting by value differs
    /// from the listed order.
    /// </summary>
    public enum Combustibile
    {
        EnergiaElettrica=0,Metano=3,GPL=5,Gasolio=4,OlioCombustibile=6,AriaPropanata=7,BiomasseSolide=10,BiomasseLiquide=9
    }
    public enum TipoGeneratoreRendGenCombustione
    {
        /// <summary>
        /// Eleven members numbered 0 to 10; GasCondensazioneAriaGas, the last, is 10.
        /// </summary>
        AtmosfericoBClass2Pre96 = 0, AtmosfericoBClass1, AtmosfericoBClass2Post96, CameraStagnaCClass3, GasGasolioClass2Pre96, GasGasolioClass1, GasGasolioClass2Post96, GasCondensazioneClass4, GasGasolioOnOff, GasGasolioBistadio, GasCondensazioneAriaGas
    }
    public enum MetodoCalcoloGeneratoreTermicoCombustione
    {
        B1, B2Analitico, Semplificato
    }
    public enum UbicazioneGeneratoreTermicoCombustione
    {
        /// <summary>
        /// Esterno is 3 here but 2 in UbicazioneGeneratoreTermico, which has no CentraleTermica
        /// member, so convert between them by name.
        /// </summary>
        SpazioRiscaldato, TipoBSpazioRiscaldato, CentraleTermica, Esterno
    }
    public enum CategoriaGeneratoreRendGenCombustione
    {
        Calore,AriaCalda
    }
    public enum TipoMacchinaPDC
    {
        CompressioneElettrico,CompressioneEndotermico,Assorbimento
    }
    public enum TipoMotoreCogen
    {
        CombustioneInterna,Microturbina,Stirling
    }

    public enum FunzionamentoPDC
    {
        OnOff,Modulante
    }
    public enum ModalitaPDC
    {
        Parallelo,Alternato
    }
    public enum TipoPompaPDC
    {
        AriaAria,AriaAcqua,TerrenoAria,TerrenoAcqua,AcquaAria,AcquaAcqua
    }

    public enum TipoSorgenteFreddaPDC
    {
        AriaEsterna = 0,InternaTempCostante,InternaTempVariabile
    }
    

    public enum MetodoCalcoloCogen
    {
        ContributoFrazionale,ProfiloGiornoTipo
    }
    public enum TipoScaldaAcqua
    {
        DefinitoDallutente=0,GasIstantaneo,GasAccumulo,BollitoreElettricoAccumulo,BollitoreAccumuloFuocoDiretto
    }
    /// <summary>
    /// Starts at 1, unlike TipoScaldaAcqua beside it, so an unset field holds 0, which no member
    /// uses; Condensazione ends the list at 5.
    /// </summary>
    public enum VersioneScaldaAcqua
    {
        BConPilota=1,BSenzaPilota,CSenzaPilota,CameraAperta,Condensazione
    }
    public enum TipoCollettoreST
    {
        NonVetrato=0, PianoVetrato,SottovuotoAssorbitoreCircolare,SottovuotoAssorbitorePiano,Personalizzato
    }
    public enum TipoInstallazioneST
    {
        Integrati = 0,ParzialmenteIntegrati,NonIntegrati,Altro
    }
    public enum TipoSupportoST
    {
        SupportoMetallico = 0, Pensilina, PareteEsternaVerticale, Altro
    }
    public enum TipoTubazioniST
    {
        Isolate=0,NonIsolate
    }

    public enum TipologiaST
    {
        AdAccumulo=0,Diretto
    }

    public enum MassaDiBilanciamento
    {
        ConMassa = 0, SenzaMassa
    }

    public enum UbicazioneTelerisc
    {
        /// <summary>
        /// Orders its members differently again: CentraleTermica is 0 and Esterno is 1.
        /// </summary>
        CentraleTermica = 0, Esterno, AmbienteRiscaldato
    }

    public enum TipoIntegrazione
    {
        /// <summary>
        /// Permanente is 0, so it is also the value of any unset field.
        /// </summary>
        Permanente=0,DuranteLaNotte,SolaEmergenza
    }
}
