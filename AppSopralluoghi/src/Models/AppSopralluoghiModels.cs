/*
 * Declares enums for zones, plants, generators and calculation methods; some number from 0, others
 * from 1.
 */
using AppSopralluoghi.Statics;

using Xamarin.Forms;

namespace AppSopralluoghi.Models
{
    public enum TipoParentZona
    {
        ZonaRiscaldata,
        ZonaNonRiscaldata
    }
    /// <summary>
    /// ZonaRiscaldata is 2 here but 0 in TipoParentZona, so convert between the two enums by name,
    /// not by casting the number.
    /// </summary>
    public enum TipoZonaInstallazione
    {
        CentraleTermica = 0,
        AmbienteEsterno,
        ZonaRiscaldata,
        ZonaNonRiscaldata

    }

    /// <summary>
    /// The explicit values only restate the running count, so members run 1 to 11 with no gaps; for
    /// example, SottotettoNonIsolato follows 7 and is 8.
    /// </summary>
    public enum TipologiaZonaNonRiscaldata
    {
        AmbienteUnaPareteEsterna = 1,
        AmbienteSenzaSerramentiEsterni,
        AmbienteConSerramentiEsterni,
        AmbienteConTrePareti=4,
        PianoInterratoSenzaFinestre=5,
        PianoInterratoConFinestre, 
        SottotettoTassoVentilazioneElevato=7,
        SottotettoNonIsolato,
        SottotettoIsolato,
        AreeInterneDiCircolazione=10,
        AreeInterneDiCircolazioneLiberamenteVentilate

    }

    public enum TipoImpiantoTermico
    {
        Autonomo = 0,
        Centralizzato
    }
    /// <summary>
    /// Numbered 1 to 7, so an unset field holds 0, which matches no member; the same holds for
    /// TipoGeneratoreElettrico.
    /// </summary>
    public enum TipoGeneratoreTermico
    {
        Combustione = 1, PompaDiCalore, Cogeneratore, TeleRiscaldamento, ScaldaAcqua, GeneratoreElettrico, SolareTermico
    }

    public enum TipoGeneratoreElettrico
    {
        Fotovoltaico=1,Eolico,Idroelettrico
    }

    public enum TipoServizioAccumulo
    {
        Raffrescamento, ACS, RaffrescamentoACS,Raffreddamento
    }

    public enum UbicazioneGeneratoreTermico 
    {
        EntroSpazioRiscaldato, TipoBEntroSpazioRiscaldato, Esterno
    }

    public enum IntegrazioneModuli
    {
        NonVentilati = 0, ModeratamenteVentilati, MoltoVentilati
    }

    public enum MetodoDiCalcolo
    {
        UNITS_11300_4=0,Manuale
    }
}
