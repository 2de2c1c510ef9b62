/*
 * Model of one generator belonging to a plant, stored in table GeneratoriElettrici and serialized
 * with short JSON keys. Each setter goes through SetProperty, so bound views are notified of
 * edits. The plant link is kept as the column IDCentrale, which JSON skips. The computed
 * centraleElettrica property carries that link into JSON as a ParentItem instead, and SQLite skips
 * it. Besides the technical data, type, calculation method and geometry values, it holds twelve
 * monthly energy figures.
 */
using Newtonsoft.Json;
using SQLite;

namespace AppSopralluoghi.Models
{
    [Table("GeneratoriElettrici")]
    public class GeneratoreElettrico : ItemDetail
    {
        /// <summary>
        /// The text starts as an empty string rather than null; every numeric field starts at 0.
        /// </summary>
        private string caratteristicheTecniche = string.Empty;
        private int tipoGeneratoreElettrico;
        private int metodoDiCalcolo;
        private double superficieCaptante;
        private double potenzaDiPicco;
        private double orientamento;
        private double inclinazione;
        private int integrazioneModuli;
        private double albedoMedioMensile;

        /// <summary>
        /// Twelve monthly energy values, one per calendar month, serialized under the three-letter
        /// keys gen through dic.
        /// </summary>
        private double energiaGen;
        private double energiaFeb;
        private double energiaMar;
        private double energiaApr;
        private double energiaMag;
        private double energiaGiu;
        private double energiaLug;
        private double energiaAgo;
        private double energiaSet;
        private double energiaOtt;
        private double energiaNov;
        private double energiaDic;

        /// <summary>
        /// Parameterless constructor for SQLite row materialization and JSON deserialization;
        /// IDCentrale and the type remain 0 until set.
        /// </summary>
        public GeneratoreElettrico() { }
        /// <summary>
        /// The enum is stored as its integer value because the property and column are int. For
        /// example, a member with value 2 is saved as 2.
        /// </summary>
        public GeneratoreElettrico(int idSopralluogo, int idCentraleElettrica, TipoGeneratoreElettrico tipo) : base(idSopralluogo) {
            IDCentrale = idCentraleElettrica;
            TipoGeneratoreElettrico = (int)tipo;
        }

        /// <summary>
        /// Stored as a SQLite column but left out of JSON; JSON gets the same key through
        /// centraleElettrica.
        /// </summary>
        [JsonIgnore]
        public int IDCentrale { get; set; }
        [JsonProperty(PropertyName = "caratteristiche")]
        public string CaratteristicheTecniche
        {
            get { return caratteristicheTecniche; }
            set { SetProperty(ref caratteristicheTecniche, value); }
        }
        /// <summary>
        /// Holds the integer of a TipoGeneratoreElettrico value; any int is accepted here,
        /// including one that matches no member.
        /// </summary>
        [JsonProperty(PropertyName = "tipo")]
        public int TipoGeneratoreElettrico
        {
            get { return tipoGeneratoreElettrico; }
            set { SetProperty(ref tipoGeneratoreElettrico, value); }
        }
        /// <summary>
        /// Plain integer code, stored and serialized as it is, like the type.
        /// </summary>
        [JsonProperty(PropertyName = "metodoCalcolo")]
        public int MetodoDiCalcolo
        {
            get { return metodoDiCalcolo; }
            set { SetProperty(ref metodoDiCalcolo, value); }
        }

        [JsonProperty(PropertyName = "superficie")]
        public double SuperficieCaptante
        {
            get { return superficieCaptante; }
            set { SetProperty(ref superficieCaptante, value); }
        }
        [JsonProperty(PropertyName = "potenzaPicco")]
        public double PotenzaDiPicco
        {
            get { return potenzaDiPicco; }
            set { SetProperty(ref potenzaDiPicco, value); }
        }
        [JsonProperty(PropertyName = "orientamento")]
        public double Orientamento
        {
            get { return orientamento; }
            set { SetProperty(ref orientamento, value); }
        }
        [JsonProperty(PropertyName = "inclinazione")]
        public double Inclinazione
        {
            get { return inclinazione; }
            set { SetProperty(ref inclinazione, value); }
        }

        [JsonProperty(PropertyName = "integrazioneModuli")]
        public int IntegrazioneModuli
        {
            get { return integrazioneModuli; }
            set { SetProperty(ref integrazioneModuli, value); }
        }
        [JsonProperty(PropertyName = "albedoMedioMensile")]
        public double AlbedoMedioMensile
        {
            get { return albedoMedioMensile; }
            set { SetProperty(ref albedoMedioMensile, value); }
        }

        [JsonProperty(PropertyName = "gen")]
        public double EnergiaGen
        {
            get { return energiaGen; }
            set { SetProperty(ref energiaGen, value); }
        }
        [JsonProperty(PropertyName = "feb")]
        public double EnergiaFeb
        {
            get { return energiaFeb; }
            set { SetProperty(ref energiaFeb, value); }
        }
        [JsonProperty(PropertyName = "mar")]
        public double EnergiaMar
        {
            get { return energiaMar; }
            set { SetProperty(ref energiaMar, value); }
        }
        [JsonProperty(PropertyName = "apr")]
        public double EnergiaApr
        {
            get { return energiaApr; }
            set { SetProperty(ref energiaApr, value); }
        }
        [JsonProperty(PropertyName = "mag")]
        public double EnergiaMag
        {
            get { return energiaMag; }
            set { SetProperty(ref energiaMag, value); }
        }
        [JsonProperty(PropertyName = "giu")]
        public double EnergiaGiu
        {
            get { return energiaGiu; }
            set { SetProperty(ref energiaGiu, value); }
        }
        [JsonProperty(PropertyName = "lug")]
        public double EnergiaLug
        {
            get { return energiaLug; }
            set { SetProperty(ref energiaLug, value); }
        }
        [JsonProperty(PropertyName = "ago")]
        public double EnergiaAgo
        {
            get { return energiaAgo; }
            set { SetProperty(ref energiaAgo, value); }
        }
        [JsonProperty(PropertyName = "set")]
        public double EnergiaSet
        {
            get { return energiaSet; }
            set { SetProperty(ref energiaSet, value); }
        }
        [JsonProperty(PropertyName = "ott")]
        public double EnergiaOtt
        {
            get { return energiaOtt; }
            set { SetProperty(ref energiaOtt, value); }
        }
        [JsonProperty(PropertyName = "nov")]
        public double EnergiaNov
        {
            get { return energiaNov; }
            set { SetProperty(ref energiaNov, value); }
        }
        [JsonProperty(PropertyName = "dic")]
        public double EnergiaDic
        {
            get { return energiaDic; }
            set { SetProperty(ref energiaDic, value); }
        }

        /// <summary>
        /// A new ParentItem is built on every read, so it always reflects the current IDCentrale.
        /// For example, IDCentrale 5 gives a ParentItem with localKey 5. [Ignore] keeps it out of
        /// SQLite, while Json.NET still writes it under the name centraleElettrica.
        /// </summary>
        [Ignore]
        public ParentItem centraleElettrica { get { return new ParentItem()
        {
            localKey = IDCentrale
        }; } }
    }
}
