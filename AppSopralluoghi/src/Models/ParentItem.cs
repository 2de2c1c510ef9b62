/*
 * ParentItem is a parent reference; every builder in these models sets only localKey.
 */
using Newtonsoft.Json;
using SQLite;
using AppSopralluoghi.Statics;
namespace AppSopralluoghi.Models
{
    public class ParentItem
    {
        public int localKey { get; set; }
        public int guid { get; set; }
    }
}
