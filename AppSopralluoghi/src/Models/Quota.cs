/*
 * Stores a dimension line on a structural element: its start and end coordinates, a color and the
 * measured value text, with the reference image size kept out of JSON.
 */
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using SQLite;
using Xamarin.Forms;

namespace AppSopralluoghi.Models
{
    public class Quota : ItemDetail
    {
        public int IDElementoStrutturale { get; set; }
        public double StartPointX { get; set; }
        public double StartPointY { get; set; }
        public double EndPointX { get; set; }
        public double EndPointY { get; set; }

        /// <summary>
        /// Runtime-only value, excluded from the SQLite table.
        /// </summary>
        [Ignore]
        public string ParentImageRuntime { get; set; }

       private  int _Colore;
        public int Colore
        {
            get { return _Colore; }
            set { SetProperty(ref _Colore, value); }
        }

       private string _valoreQuota;
        public string valoreQuota
        {
            get { return _valoreQuota; }
            // The value is also copied into Detail, which keeps the two in step.
            set { SetProperty(ref _valoreQuota, value); Detail = value;  }
        }


        [Newtonsoft.Json.JsonIgnore]
        public double WidthImmagineRiferimento { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public double HeightImmagineRiferimento { get; set; }
        public Quota()
        { }

        /// <summary>
        /// idParent becomes IDElementoStrutturale, and the survey id goes to the base constructor.
        /// </summary>
        public Quota (int idParent,int IDSopralluogo):base(IDSopralluogo)
        {
            this.IDElementoStrutturale = idParent;
        }

    }
}
