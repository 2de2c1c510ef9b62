/*
 * Declares TipoServizio, where each combined value equals the OR of its single services; for
 * example, RiscaldamentoAcs is 3 = 1|2.
 */
using AppSopralluoghi.Services;
using Xamarin.Forms;

namespace AppSopralluoghi.Statics
{
    public enum TipoServizio
    {
        SoloRiscaldamento = 1 , SoloAcs    = 2   ,      RiscaldamentoAcs = 3   ,      SoloRaffrescamento = 4 ,      RiscaldamentoRaffrescamento = 5, RaffrescamentoAcs = 6 ,   RiscaldamentoAcsRaffrescamento = 7
    }
}
