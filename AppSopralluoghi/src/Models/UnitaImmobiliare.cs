/*
 * Stores one unit of a survey in table UnitaImmobiliari. Piano, Interno, Foglio, Particella,
 * Subalterno and Identificativo are held as text, and altezzaDalSuolo and millesimi as numbers,
 * all set through SetProperty.
 */
using AppSopralluoghi.Services;
using SQLite;
using Newtonsoft.Json;

namespace AppSopralluoghi.Models
{
    /*
	<UnitaImmobiliare millesimi="30" piano="1" identificativo="test" interno="test" foglio="test" particella="test" subalterno="test" altezzaDalSuolo="3">
							<Zona  riferimentoIdentificativoZona = "11" >
  			<EdifById edificioId="7726" />
  			<EdifById edificioId="7727" />
  			<EdifById edificioId="7728" />
  			<EdifById edificioId="7729" />
  			<EdifById edificioId="7983" />
  			<EdifById edificioId="7994" />
 			<EdifById edificioId="8000"/>
  			<EdifById edificioId="7959" />
  		</Zona>
</UnitaImmobiliare>
     */
    [Table("UnitaImmobiliari")]
    public class UnitaImmobiliare : ItemDetail
    {
        /// <summary>
        /// Required by the new() constraint of JSONResult.Prepare&lt;T&gt;.
        /// </summary>
        public UnitaImmobiliare() : base() { }

        /// <summary>
        /// Passes the survey id to the base constructor.
        /// </summary>
        public UnitaImmobiliare(int idSopralluogo) : base(idSopralluogo) { }

        private double _altezzaDalSuolo;
        private double _millesimi;
        /// <summary>
        /// Text fields start empty, so they never read as null before being set. Piano is kept as
        /// text, not as a number.
        /// </summary>
        private string piano = string.Empty;

        private string interno = string.Empty;

        private string foglio = string.Empty;

        private string particella = string.Empty;

        private string subalterno = string.Empty;

        private string identificativo = string.Empty;


        [JsonProperty("piano")]
        public string Piano { get => piano; set => SetProperty(ref piano, value); }
        [JsonProperty("interno")]
        public string Interno { get => interno; set => SetProperty(ref interno, value); }
        [JsonProperty("foglio")]
        public string Foglio { get => foglio; set => SetProperty(ref foglio, value); }
        [JsonProperty("particella")]
        public string Particella { get => particella; set => SetProperty(ref particella, value); }
        [JsonProperty("subalterno")]
        public string Subalterno { get => subalterno; set => SetProperty(ref subalterno, value); }
        [JsonProperty("identificativo")]
        public string Identificativo { get => identificativo; set => SetProperty(ref identificativo, value); }

        /// <summary>
        /// These have no JsonProperty attribute, so they serialize under the property names
        /// themselves.
        /// </summary>
        public double altezzaDalSuolo { get => _altezzaDalSuolo; set => SetProperty(ref _altezzaDalSuolo, value); }
        public double millesimi { get => _millesimi; set => SetProperty(ref _millesimi, value); }
    }
}
