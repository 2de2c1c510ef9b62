/*
 * ItemDetail is the base for survey-owned records. It stores the non-null IDSopralluogo column,
 * keeps it out of JSON, and serializes it as the sopralluogo ParentItem instead.
 */
using Newtonsoft.Json;
using SQLite;
using AppSopralluoghi.Statics;
namespace AppSopralluoghi.Models
{
    public abstract class ItemDetail : Item
    {
        [NotNull]
        [JsonIgnore]
        public int IDSopralluogo { get; set; }

        /// <summary>
        /// The getter returns a new ParentItem on each read, with localKey from IDSopralluogo and
        /// guid at 0.
        /// </summary>
        [Ignore]
        public ParentItem sopralluogo { get {
                return new ParentItem
                {
                    localKey = this.IDSopralluogo
                };}
        }
        public ItemDetail() : base() { }

        public ItemDetail(int idSopralluogo):base()
        {
            this.IDSopralluogo = idSopralluogo;
        }
    }
}
