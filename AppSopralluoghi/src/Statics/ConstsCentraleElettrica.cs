/*
 * Provides Italian lookup tables for electric generators: two label dictionaries keyed by int and
 * two tables keyed by display text. Each value array in the text-keyed tables holds exactly one
 * number, so that number sits at index 0. The text keys are the only link to the numbers, so their
 * spelling must be reproduced exactly in any lookup.
 */
using System.Collections.Generic;

namespace AppSopralluoghi.Statics
{
    public static class ConstsCentraleElettrica
    {
        /// <summary>
        /// Keys start at 0, while TipoGeneratoreElettrico_IT below starts at 1, so the two do not
        /// share an index-to-key rule.
        /// </summary>
        public static readonly Dictionary<int, string> IntegrazioneModuli_IT = new Dictionary<int, string>
        {
            {0, "Moduli non ventilati" },
            {1, "Moduli moderatamente ventilati" },
            {2, "Moduli molto ventilati" }
        };

        public static readonly Dictionary<int, string> TipoGeneratoreElettrico_IT = new Dictionary<int, string>
        {
            { 1, "Fotovoltaico"},
            { 2, "Eolico"},
            { 3, "Idroelettrico"}
        };
        
        /// <summary>
        /// Angles step by 45: Sud is 0, eastern directions are negative and western ones positive,
        /// e.g. Sud-Ovest 45 and Est -90.
        /// </summary>
        public static readonly Dictionary<string, double[]> OrientamentoGeneratoreElettrico_IT = new Dictionary<string, double[]>
        {
            { "Sud", new double[] { 0 } },
            { "Sud-Est", new double[] { -45 } },
            { "Sud-Ovest", new double[] { 45 } },
            { "Est", new double[] { -90 } },
            { "Ovest", new double[] { 90 } },
        };

        /// <summary>
        /// Albedo values for ground surfaces, all between 0.04 and 0.75. Several texts share a
        /// number (0.07, 0.20, 0.26), so the number alone cannot identify the surface.
        /// </summary>
        public static readonly Dictionary<string, double[]> AlbedoGeneratoreElettrico_IT = new Dictionary<string, double[]>
        {
            { "Neve (caduta di fresco o con film di ghiaccio)", new double[] { 0.75 } },
            { "Superfici acquose", new double[] { 0.07 } },
            { "Suolo (creta, marne)", new double[] { 0.14 } },
            { "Strade sterrate", new double[] { 0.04 } },
            { "Bosco di conifere d'inverno", new double[] { 0.07 } },
            { "Bosco in autunno / campi con raccolti maturi e piante", new double[] { 0.26 } },
            { "Asfalto invecchiato", new double[] { 0.10 } },
            { "Calcestruzzo invecchiato", new double[] { 0.22 } },
            { "Foglie morte", new double[] { 0.30 } },
            { "Erba secca", new double[] { 0.20 } },
            { "Erba verde", new double[] { 0.26 } },
            { "Tetti o terrazzi in bitume", new double[] { 0.13 } },
            { "Pietrisco", new double[] { 0.20 } },
            { "Superfici scure di edifici (mattoni scuri, vernici scure)", new double[] { 0.27 } },
            { "Superfici chiare di edifici (mattoni chiari, vernici chiare)", new double[] { 0.60 } }
        };
    }
}
