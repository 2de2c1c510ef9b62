/*
 * Declares seven modes, numbered 0 to 6 in listed order.
 */
namespace AppSopralluoghi.Views
{
    public enum ModeZona
    {
        Involucro, Impianto, Riscaldamento, AcquaCalda, Raffreddamento, Illuminazione, CentraleEGruppiDiTrasporto
    }
}
