/*
 * Contract for distribution settings kept as two parallel groups of nine properties, one suffixed
 * Risc and one Raffr, with matching names and types.
 */
using Xamarin.Forms;

namespace AppSopralluoghi.Models
{
    public interface IDistribuzione
    {
        int FluidoTermovettoreRisc { get; set; }
        int MetodoCalcoloTemperatureMandRitRisc { get; set; }
        int MetodoCalcoloPerditeRisc { get; set; }
        int PotenzaAusiliariRisc { get; set; }
        double TemperaturaMandataRisc { get; set; }
        double TemperaturaRitornoRisc { get; set; }
        int PortataDistrRisc { get; set; }
        int PotenzaAusiliariPerditeRisc { get; set; }
        bool ArrestoDellaPompaDistrRisc { get; set; }
        /// <summary>
        /// Mirrors the Risc group in the same order: the temperatures are double, the pump-stop
        /// flag is bool and the rest are int.
        /// </summary>
        int FluidoTermovettoreRaffr { get; set; }
        int MetodoCalcoloTemperatureMandRitRaffr { get; set; }
        int MetodoCalcoloPerditeRaffr { get; set; }
        int PotenzaAusiliariRaffr { get; set; }
        double TemperaturaMandataRaffr { get; set; }
        double TemperaturaRitornoRaffr { get; set; }
        int PortataDistrRaffr { get; set; }
        int PotenzaAusiliariPerditeRaffr { get; set; }
        bool ArrestoDellaPompaDistrRaffr { get; set; }

    }
}
