using AppSopralluoghi.Services;
using System.Collections.Generic;

namespace AppSopralluoghi.Statics
{
    #region Enums

    // Enums dei soggetti
    public static class ConstsSoggetti
    {
        #region Enums Soggetto

        // Tipo Soggetto
        public static readonly Dictionary<int, string> TipoSoggetto_IT = new Dictionary<int, string>()
        {
            { 1000, ManageTranslation.GetLocalizedMessage("PROPRIETARIO") },
            { 2000, ManageTranslation.GetLocalizedMessage("DELEGATO")     },
            { 3000, ManageTranslation.GetLocalizedMessage("ALTRO")        }
        };

        // Titolo Tecnico
        public static readonly Dictionary<int, string> TitoloTecnico_IT = new Dictionary<int, string>()
        {
            { 1, "Laurea magistrale in ingegneria" },
            { 2, "Diploma di laurea in ingegneria" },
            { 3, "Laurea magistrale in scienze ambientali" },
            { 4, "Diploma di geometra" },
            { 5, "Laurea magistrale in architettura" },
            { 6, "Diploma di laurea in architettura" },
            { 7, "Laurea magistrale in scienze chimiche" },
            { 8, "Diploma di perito industriale" },
            { 9, "Laurea magistrale in scienze e tecnologie agrarie" },
            { 10, "Laurea magistrale in scienze e teconlogie forestali e ambientali" },
            { 11, "Diploma di perito agrario" },
            { 12, "Diploma di laurea in scienze e tecniche dell'edilizia" },
            { 13, "Diploma di laurea in scienze e tecnologie fisiche" },
            { 14, "Diploma di laurea in scienze geologiche" },
            { 15, "Laurea magistrale in fisica" },
            { 16, "Laurea magistrale in pianificazione territoriale ed urbanistica" },
            { 17, "Laurea magistrale in scienze della natura" },
            { 18, "Laurea magistrale in scienze e tecnologie geologiche" },
            { 19, "Diploma di laurea in scienze della pianificazione territoriale, urbanistica, paesaggistica e ambientale" },
            { 20, "Diploma di laurea in scienze e tecnologie agrarie e forestali" },
            { 21, "Diploma di laurea in scienze e tecnologie per l'ambiente e la natura" },
            { 22, "Diploma di laurea in scienze matematiche" },
            { 23, "Laurea magistrale in matematica" },
            { 25, "Laurea magistrale in scienze geofisiche" },
            { 26, "Diploma di laurea in scienze e tecnologie chimiche" },
            { 27, "Agrotecnico" },
            { 28, "Altro" }
        };

        // Ordine Tecnico
        public static readonly Dictionary<int, string> OrdineTecnico_IT = new Dictionary<int, string>()
        {
            { 1, "Ordine degli ingegneri" },
            { 2, "Ordine degli architetti" },
            { 3, "Associazione italiana scienze ambientali" },
            { 4, "Ordine dei chimici" },
            { 5, "Collegio dei geometri" },
            { 6, "Collegio dei periti industriali" },
            { 7, "Ordine degli agronomi" },
            { 8, "Collegio dei periti agrari" },
            { 9, "Altro" }
        };

        #endregion
    }

    #endregion
}
