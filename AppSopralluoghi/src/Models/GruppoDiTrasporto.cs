/*
 * GruppoDiTrasporto is a transport-group record linked to a parent through IDCentrale. That key is
 * kept out of JSON and is sent as the centraleElettrica ParentItem instead. The group's
 * calcoloAutomatico, altezzaSuolo and millesimiProprieta values are both stored and serialized.
 * ImpiantiDiTrasporto holds the group's installations in memory only and is not filled here.
 */
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Statics;
using Newtonsoft.Json;

namespace AppSopralluoghi.Models
{
    [SQLite.Table("GruppiTrasporto")]
    public class GruppoDiTrasporto : ItemDetail
    {
        bool _calcoloAutomatico;
        double _altezzaSuolo;
        double _millesimiProprieta;
        /// <summary>
        /// This key is a column of "GruppiTrasporto" but is hidden from JSON. It reaches JSON only
        /// through centraleElettrica.
        /// </summary>
        [JsonIgnore] public int IDCentrale { get; set; }
        ObservableRangeCollection<ImpiantoDiTrasporto> impiantiDiTrasporto;
        /// <summary>
        /// The collection is excluded from both the table and JSON, so it must be filled and saved
        /// by whoever uses it.
        /// </summary>
        [SQLite.Ignore]
        [JsonIgnore]
        public ObservableRangeCollection<ImpiantoDiTrasporto> ImpiantiDiTrasporto { get => impiantiDiTrasporto; set => SetProperty(ref impiantiDiTrasporto, value); }
        public bool calcoloAutomatico
        {
            get
            {
                return _calcoloAutomatico;
            }
            set
            {
                SetProperty(ref _calcoloAutomatico, value);
            }
        }
        public double altezzaSuolo
        {
            get
            {
                return _altezzaSuolo;
            }

            set
            {
                SetProperty(ref _altezzaSuolo, value);
            }
        }
        public double millesimiProprieta
        {
            get
            {
                return _millesimiProprieta;
            }

            set
            {
                SetProperty(ref _millesimiProprieta, value);
            }
        }

        #region Runtime


        /// <summary>
        /// The getter returns a new ParentItem on each read, with localKey taken from IDCentrale
        /// and guid at 0.
        /// </summary>
        [SQLite.Ignore]
        public ParentItem centraleElettrica
        {
            get
            {
                return new ParentItem
                {
                    localKey = this.IDCentrale
                };
            }
        }
        #endregion

        public GruppoDiTrasporto() : base() { }
        public GruppoDiTrasporto(int idSopralluogo) : base(idSopralluogo)
        {
        }
    }
}
