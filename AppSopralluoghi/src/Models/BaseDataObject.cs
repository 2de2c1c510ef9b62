/*
 * Base class for models that are stored in SQLite and exchanged as JSON. It carries an
 * auto-increment local key serialized as localKey, a record state kept out of JSON, a last-update
 * tick count and an integer guid.
 */
using AppSopralluoghi.Helpers;
using Newtonsoft.Json;
using SQLite;
using System;

namespace AppSopralluoghi.Models
{
    public class BaseDataObject: ObservableObject
    {

        [PrimaryKey]
        [AutoIncrement]
        [JsonProperty(PropertyName = "localKey")]
        public int KeyId { get; set; }
        [JsonIgnore]
        public RecordState RecordsState { get; set; }

        public BaseDataObject() {
            KeyId = 0;
            RecordsState = RecordState.New;
            // New objects start in the New state with the key at 0 and LastUpdate set to local
            // time ticks (DateTime.Now, not UTC).
            LastUpdate = DateTime.Now.Ticks;            
        }

        [JsonProperty(PropertyName = "lastUpdate")]
        public long LastUpdate { get; set; }

        [JsonProperty(PropertyName = "guid")]
        public int Guid { get; set; }


    }
}
