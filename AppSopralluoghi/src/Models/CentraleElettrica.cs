/*
 * Model of a power plant stored in table CentraliElettriche, with an observable note and a list of
 * generators. The list is ignored by both SQLite and JSON, so it must be filled and saved
 * separately.
 */
using AppSopralluoghi.Helpers;
using Newtonsoft.Json;
using SQLite;

namespace AppSopralluoghi.Models
{
    [Table("CentraliElettriche")]
    public class CentraleElettrica: ItemDetail
    {
        ObservableRangeCollection<GeneratoreElettrico> generatoriElettrici;
        private string note = string.Empty;

        public CentraleElettrica() { }

        public CentraleElettrica(int idSopralluogo) : base(idSopralluogo) { }

        [JsonProperty(PropertyName = "note")]
        public string Note
        {
            get { return note; }
            set { SetProperty(ref note, value); }
        }
       
        /// <summary>
        /// Starts null until assigned; each generator points back to its plant through its own
        /// IDCentrale.
        /// </summary>
        [JsonIgnore]
        [Ignore]
        public ObservableRangeCollection<GeneratoreElettrico> GeneratoriElettrici
        {
            get => generatoriElettrici;
            set => SetProperty(ref generatoriElettrici, value);
        }
    }
}
