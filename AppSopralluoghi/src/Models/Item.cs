/*
 * Item is the abstract base for the named records. Nome is serialized as "descrizione", while
 * Detail and ItemImage are kept out of JSON but are still mapped as table columns in derived
 * tables. CanExport gives subclasses an overridable export check that defaults to false.
 */
using Newtonsoft.Json;

namespace AppSopralluoghi.Models
{
    public abstract class Item : BaseDataObject
    {
        string nome = string.Empty;
        string detail = string.Empty;
        private byte[] itemImage;

        /// <summary>
        /// JSON uses "descrizione" for this property, while the column and the C# name stay Nome.
        /// </summary>
        [JsonProperty("descrizione")]
        public string Nome
        {
            get
            {
                return nome;
            }
            set
            {
                SetProperty(ref nome, value);
            }
        }

        [JsonIgnore]
        public string Detail
        {
            get
            {
                return detail;
            }
            set
            {
                SetProperty(ref detail, value);
            }
        }

        /// <summary>
        /// The image bytes are excluded from JSON. Without SQLite.Ignore they are still stored in
        /// each derived table.
        /// </summary>
        [JsonIgnore]
        public byte[] ItemImage
        {
            get
            {
                return itemImage;
            }
            set
            {
                SetProperty(ref itemImage, value);
            }
        }

        /// <summary>
        /// Returns false unless a subclass overrides it. None of the models shown here override it.
        /// </summary>
        public virtual bool CanExport()
        {
            return false;
        }
    }
}
