/*
 * Edificio is a building record for one survey. It keeps its floors (Piano) as one JSON string in
 * the PianiSerialized column and rebuilds them into the observable Piani collection on demand.
 * InitPiani must run before anything reads Piani, because until then Piani is null.
 * SetPianoSelected then works on that collection.
 */
using AppSopralluoghi.Helpers;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using System;

namespace AppSopralluoghi.Models
{
    [SQLite.Table("Edificio")]
    public class Edificio : ItemDetail
    {
        private bool livellodelterreno;
        private int livellodelterrenoMT;
        ObservableRangeCollection<Piano> piani;
        public Edificio() : base()
        {
        }
        public Edificio(int idSopralluogo) : base(idSopralluogo)
        {
        }

        /// <summary>
        /// InitPiani deserializes PianiSerialized into Piani. It then gives each Piano a ParentList
        /// reference to the new collection, because Piano.NumPiano is computed from that list. It
        /// also copies IDSopralluogo onto each Piano, because that key is JsonIgnore and so never
        /// comes back from the JSON. A null or empty string gives an empty collection.
        /// </summary>
        public void InitPiani()
        {
            if (!string.IsNullOrEmpty(PianiSerialized))
            {
                this.Piani = JsonConvert.DeserializeObject<ObservableRangeCollection<Piano>>(PianiSerialized);
                foreach (Piano p in this.Piani)
                {
                    p.ParentList = this.Piani;
                    p.IDSopralluogo = IDSopralluogo;
                }
            }
            else
            {
                this.Piani = new ObservableRangeCollection<Piano>();
            }
        }
        #region JsonAttributes
        /// <summary>
        /// This bool is a SQLite column but is kept out of JSON. JSON receives it as the 0/1 value
        /// livelloTerrenoPresente instead.
        /// </summary>
        [JsonIgnore] public bool LivelloDelTerreno { get => livellodelterreno; set => SetProperty(ref livellodelterreno, value); }

        /// <summary>
        /// Maps the flag to a number: false gives 0 and true gives 1. The property is serialized
        /// but is not a column.
        /// </summary>
        [SQLite.Ignore]
        public int livelloTerrenoPresente
        {
            get
            {
                if (LivelloDelTerreno == false)
                    return 0;
                else
                    return 1;
            }
        }
        [JsonProperty("livelloTerreno")]
        public int LivelloDelTerrenoMetri { get => livellodelterrenoMT; set => SetProperty(ref livellodelterrenoMT, value); }
        /// <summary>
        /// This is the column that persists the floors. Assigning it does not refresh Piani; only
        /// InitPiani does.
        /// </summary>
        [JsonIgnore]
        public string PianiSerialized { get; set; }

        /// <summary>
        /// Piani is neither a column nor a JSON field. It exists only in memory, filled by
        /// InitPiani or by assignment.
        /// </summary>
        [SQLite.Ignore]
        [JsonIgnore]
        public ObservableRangeCollection<Piano> Piani { get => piani; set => SetProperty(ref piani, value); }

        /// <summary>
        /// Each floor's IsSelected is set to the result of Equals against the argument. The
        /// matching floor becomes selected and every other floor is cleared. A null argument clears
        /// them all. Piani must not be null when this runs.
        /// </summary>
        public void SetPianoSelected(Piano piano)
        {
            foreach (Piano p in Piani)
            {
                p.IsSelected = p.Equals(piano);
            }
        }

        #endregion
    }
}
