/*
 * ElementoStrutturale is an image-based structural-element record that adds an annotated image, an
 * orientation and a link to its parent zone. The parent key IDZona is kept out of JSON and is sent
 * as the zona ParentItem instead. tipoParent records which kind of parent the key refers to.
 */
using Newtonsoft.Json;

namespace AppSopralluoghi.Models
{
    [SQLite.Table("ElementiStrutturali")]
    public class ElementoStrutturale : Immagine
    {
        byte[] _immagineConQuote = null;
        int _orientamento;

        [JsonIgnore]
        public int IDZona { get; set; }

        /// <summary>
        /// The byte array is a column of the "ElementiStrutturali" table but is excluded from JSON.
        /// </summary>
        [JsonIgnore]
        public byte[] immagineConQuote
        {
            get
            {
                return _immagineConQuote;
            }
            set
            {
                SetProperty(ref _immagineConQuote, value);
            }
        }
        #region Attributi Runtime
        /// <summary>
        /// Built fresh on every read from IDZona, with guid left at 0. It is serialized but not
        /// stored.
        /// </summary>
        [SQLite.Ignore]
        public ParentItem zona
        {
            get
            {
                return new ParentItem { localKey = this.IDZona };
            }
        }
        /// <summary>
        /// The members in this region carry only JsonIgnore, so unlike zona they are still mapped
        /// as table columns.
        /// </summary>
        [JsonIgnore] public bool ShowPanelDragVertex { get; set; }
        [JsonIgnore] public int tipoParent { get; set; } = 0;

        #endregion

        public ElementoStrutturale() : base()
        {

        }

        /// <summary>
        /// Stores the TipoParentZona value as its int value in tipoParent and the parent key in
        /// IDZona. The survey key passes through Immagine to ItemDetail.
        /// </summary>
        public ElementoStrutturale(TipoParentZona tipo, int idParent, int IDSopralluogo) : base(IDSopralluogo)
        {
            this.tipoParent = (int)tipo;
            this.IDZona = idParent;
        }

        public int orientamento
        {
            get
            {
                return _orientamento;
            }
            set
            {
                SetProperty(ref _orientamento, value);
            }
        }

    }
}
