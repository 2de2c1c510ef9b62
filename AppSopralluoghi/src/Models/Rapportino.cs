/*
 * Persists a work report in table Rapportini, with a date, a time of day, a people count and
 * selection flags. The JSON form combines date and time into one tick value.
 */
using AppSopralluoghi.Statics;
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace AppSopralluoghi.Models
{
    [SQLite.Table("Rapportini")]
    public class Rapportino: ItemDetail
    {
        private long _data;

        private bool selected;

        private TimeSpan ora;

        private string oreminuti;

        private int numeropersone;

        private bool primo;

        [JsonIgnore]
        public long Data { get => _data; set => SetProperty(ref _data, value); }

        /// <summary>
        /// Serialized as "data": the stored date plus Ora, in ticks. For example, Data = 0 and Ora
        /// = 01:30 give the ticks of the epoch plus 90 minutes.
        /// </summary>
        public long data
        {
            get
            {
                return DataAsDatetime.Add(ora).Ticks;
            }
        }


        [SQLite.Ignore]
        [JsonIgnore]
        public bool Selected { get => selected; set => SetProperty(ref selected, value); }


        /// <summary>
        /// Data holds milliseconds counted from Consts.UnixEpoch.
        /// </summary>
        [SQLite.Ignore]
        [JsonIgnore]
        public DateTime DataAsDatetime
        {
            get
            {
                return Consts.UnixEpoch.AddMilliseconds(Data);
            }
        }

        /// <summary>
        /// Excluded from JSON, so the time reaches the export only inside data and through the
        /// separate OreMinuti string.
        /// </summary>
        [JsonIgnore]
        public TimeSpan Ora { get => ora; set => SetProperty(ref ora, value); }

        /// <summary>
        /// Campo Json : 
        /// "ore" "11:30"
        /// </summary>
        [JsonProperty("ore")]
        public string OreMinuti { get => oreminuti; set => SetProperty(ref oreminuti, value); }

        /// <summary>
        /// Campo JSON:
        /// "numPersone"
        /// </summary>
        [JsonProperty("numPersone")]
        public int NumeroPersone { get => numeropersone; set => SetProperty(ref numeropersone, value); }


        [JsonIgnore]
        public bool Primo { get => primo; set => SetProperty(ref primo, value); }

        public Rapportino()
        {
            primo = false;
        }
    }
}
