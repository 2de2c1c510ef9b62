/*
 * Models a survey record stored in table Sopralluoghi: the site address and coordinates, cadastral
 * and building attributes, and the report file state. Address setters rebuild the Detail summary,
 * and coordinate setters recompute CanViewMark, so both always reflect the current values. The
 * related Edificio is not persisted here, and JSONResult loads it from the data store when it is
 * null.
 */
using AppSopralluoghi.Resx;
using Xamarin.Forms;
using Newtonsoft.Json;
using SQLite;
using System;
using AppSopralluoghi.Statics;
using AppSopralluoghi.Services;

namespace AppSopralluoghi.Models
{
    //<Sopralluogo idSopralluogo="1296" dataOraInizioSopralluogo="2016-07-13T11:20:00+02:00" dataOraFineSopralluogo="2016-07-13T12:00:00+02:00" tipoCertificazione="ATTESTATO_DI_PRESTAZIONE_ENERGETICA" tipoCatasto="URBANO" files =""
    //zonaCensuaria="0" foglio="1" particella="1066" subalterno="0"
    //							  tipologiaEdificio="EDIFICO_PLURIPIANO" facciateEsposteAlVento="1" permeabilitaEdificio="PERMEABILE">

    [Table("Sopralluoghi")]
    public class Sopralluogo : Item
    {

        private double latitudine;

        private double longitudine;

        /// <summary>
        /// Cached flag derived from the coordinates; see RefreshCanViewMark.
        /// </summary>
        private bool canviewmark;

        private int _tipoCatasto;
        private string _sezione;
        private int _tipologiaEdificio;
        private int _facciateEsposteAlVento;
        private int _permeabilitaEdificio;
        private int _NumeroPiani;
        private string _verbale;
        private bool _verbaleSigned;
        private string _verbaleBase64;



        private string indirizzo = string.Empty;


        private string civico= string.Empty;


        private string comune= string.Empty;


        private string cap= string.Empty;


        private string provincia= string.Empty;


		private string note= string.Empty;

        public Sopralluogo() : base()
        {
            // Sets CanViewMark to false at the start, since both coordinates begin at zero.
            RefreshCanViewMark();
        }

        [JsonProperty("indirizzo")]
        public string Indirizzo { get => indirizzo; set { SetProperty(ref indirizzo, value); UpdateDetail(); } }
        [JsonProperty("civico")]
        public string Civico { get => civico; set { SetProperty(ref civico, value); UpdateDetail(); } }
        [JsonProperty("comune")]
        public string Comune { get => comune; set { SetProperty(ref comune, value); UpdateDetail(); } }
        /// <summary>
        /// Unlike the other address parts, the postal code does not update Detail.
        /// </summary>
        [JsonProperty("cap")]
        public string Cap { get => cap; set { SetProperty(ref cap, value); } }
        [JsonProperty("provincia")]
        public string Provincia { get => provincia; set { SetProperty(ref provincia, value); UpdateDetail(); } }
        public string Note { get => note; set => SetProperty(ref note, value); }

        public double Latitudine
        {
            get => latitudine; set
            {

                SetProperty(ref latitudine, value);
                RefreshCanViewMark();
            }

        }
        public double Longitudine
        {
            get => longitudine; set
            {

                SetProperty(ref longitudine, value);
                RefreshCanViewMark();
            }
        }







        /// <summary>
        /// Builds the summary from address, house number, town and province, skipping the empty
        /// optional parts. For example, "Via Roma", "5", "Torino" and "TO" give "Via Roma, 5 Torino
        /// (TO)".
        /// </summary>
        private void UpdateDetail()
        {
            string detail = Indirizzo;
            detail += (String.IsNullOrEmpty(Civico)) ? "" : ", " + Civico;
            detail += (String.IsNullOrEmpty(Comune)) ? "" : " " + Comune;
            detail += (String.IsNullOrEmpty(Provincia)) ? "" : " (" + Provincia + ")";
            Detail = detail;
        }

        private void RefreshCanViewMark()
        {
            // A mark is shown only when both coordinates are non-zero, so a zero in either one
            // counts as no position.
            CanViewMark = Longitudine != 0 && Latitudine != 0;
        }

        /// <summary>
        /// Starts true, so the long-press panel is shown until it is turned off.
        /// </summary>
        private bool _ShowPanelLongPress = true;

        /// <summary>
        /// viene mostrato nell'interfaccia mappa il panel del long press.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool ShowPanelLongPress { get => _ShowPanelLongPress; set => SetProperty(ref _ShowPanelLongPress, value); }


        /// <summary>
        /// Computed at runtime, so it is not stored in SQLite.
        /// </summary>
        [Ignore]
        public bool CanViewMark { get => canviewmark; set => SetProperty(ref canviewmark, value); }


        /// <summary>
        /// Not a column. It is filled on demand, for example by JSONResult through the data store.
        /// </summary>
        [Ignore]
        public Edificio Edificio { get; set; }


        /// <summary>
        /// Cadastral and building attributes are held as int codes or text and serialized under
        /// their own property names.
        /// </summary>
        public int tipoCatasto { get => _tipoCatasto; set => SetProperty(ref _tipoCatasto, value); }
        public string sezione { get => _sezione; set => SetProperty(ref _sezione, value); }
        public int tipologiaEdificio { get => _tipologiaEdificio; set => SetProperty(ref _tipologiaEdificio, value); }
        public int facciateEsposteAlVento { get => _facciateEsposteAlVento; set => SetProperty(ref _facciateEsposteAlVento, value); }
        public int permeabilitaEdificio { get => _permeabilitaEdificio; set => SetProperty(ref _permeabilitaEdificio, value); }
        /// <summary>
        /// Stored with the record but left out of JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int NumeroPiani { get => _NumeroPiani; set => SetProperty(ref _NumeroPiani, value); }

        /// <summary>
        /// Every survey reports itself as exportable.
        /// </summary>
        public override bool CanExport()
        {
            return true;
        }

        /// <summary>
        /// path relativo del file del verbale.
        /// </summary>
        public string VerbaleFilePath { get => _verbale; set => SetProperty(ref _verbale, value); }
        public bool VerbaleSigned { get => _verbaleSigned; set => SetProperty(ref _verbaleSigned, value); }
        public string VerbaleBase64 { get => _verbaleBase64; set => SetProperty(ref _verbaleBase64, value); }
    }
}
