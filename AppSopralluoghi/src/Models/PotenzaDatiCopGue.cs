/*
 * Stores one cell of a generator's power versus COP/GUE data. RigaPotenza and ColonnaDatiCopGue
 * place the cell, ValorePotenza and ValoreDatiCopGue hold its values, and IDGeneratoreTermico ties
 * it to its parent.
 */
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using Newtonsoft.Json;
using SQLite;

namespace AppSopralluoghi.Models
{
    /// <summary>
    /// Without a Table attribute, SQLite-net names the table after the class.
    /// </summary>
    public class PotenzaDatiCopGue : ItemDetail
    {
        [JsonIgnore]
        public int IDGeneratoreTermico { get; set; }

        /// <summary>
        /// Built anew on each read from IDGeneratoreTermico. It is sent in JSON but not stored in
        /// SQLite, so edits to the returned object are lost.
        /// </summary>
        [Ignore]
        public ParentItem generatoreTermico
        {
            get
            {
                return new ParentItem
                {
                    localKey = IDGeneratoreTermico
                };
            }
        }

        private double rigaPotenza;

        [JsonProperty("rigaPotenza")]
        public double RigaPotenza
        {
            get => rigaPotenza;
            set => SetProperty(ref rigaPotenza, value);
        }

        private double colonnaDatiCopGue;

        [JsonProperty("colonnaDatiCopGue")]
        public double ColonnaDatiCopGue
        {
            get => colonnaDatiCopGue;
            set => SetProperty(ref colonnaDatiCopGue, value);
        }

        private double valorePotenza;

        [JsonProperty("valorePotenza")]
        public double ValorePotenza
        {
            get => valorePotenza;
            set => SetProperty(ref valorePotenza, value);
        }

        private double valoreDatiCopGue;

        [JsonProperty("valoreDatiCopGue")]
        public double ValoreDatiCopGue
        {
            get => valoreDatiCopGue;
            set => SetProperty(ref valoreDatiCopGue, value);
        }


        public PotenzaDatiCopGue() { }

        public PotenzaDatiCopGue(int idsopralluogo)
            :base(idsopralluogo)
        { }
    }
}
