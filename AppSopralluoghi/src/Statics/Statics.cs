/*
 * Declares ServizioGeneratoreTermico, numbered 1 to 4, and a three-state MinMaxValidate result in
 * the root namespace.
 */
namespace AppSopralluoghi.Statics
{
    public enum ServizioGeneratoreTermico
    {
        SoloRiscaldamento=1,SoloAcquaCalda,RiscaldamentoAcquaCalda,SoloRaffrescamento
    }
}

namespace AppSopralluoghi
{
    public enum MinMaxValidate
    {
        Valid,InvalidMin,InvalidMax
    }
}
