/*
 * Piano is a floor of an Edificio, serialized inside Edificio.PianiSerialized. It has no table
 * attribute. Its floor number is not stored but computed from its position in ParentList. That
 * makes it depend on the list reference that Edificio.InitPiani or this constructor supplies.
 */
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Statics;
using Newtonsoft.Json;
using System;

namespace AppSopralluoghi.Models
{
    public class Piano : ItemDetail
    {
        /// <summary>
        /// This public field is marked JsonIgnore because Json.NET serializes public fields by
        /// default. Without it, serializing a Piano would follow the field back into its own list.
        /// </summary>
        [JsonIgnore] public ObservableRangeCollection<Piano> ParentList;
        bool pavimentougualetuttopiano;
        double altezza;

        public Piano() : base()
        {
        }
        /// <summary>
        /// Calls the parameterless constructor first and then sets the owning list and the survey
        /// key.
        /// </summary>
        public Piano(int idsopralluogo, ObservableRangeCollection<Piano> parentList) : this()
        {
            this.ParentList = parentList;
            this.IDSopralluogo = idsopralluogo;
        }

        /// <summary>
        /// Computed as the position in ParentList. The third floor in the list, for example, gives
        /// 2. It returns -1 when there is no list or the floor is not in it. The property is
        /// getter-only, so JSON "piano" is written but never read back.
        /// </summary>
        [JsonProperty("piano")]
        public int NumPiano
        {
            get
            {
                if (ParentList != null)
                {
                    return this.ParentList.IndexOf(this);
                }
                else
                    return -1;
            }
        }

        public bool PavimentoUgualeTuttoPiano { get => pavimentougualetuttopiano; set => SetProperty(ref pavimentougualetuttopiano, value); }
        /// <summary>
        /// Maps PavimentoUgualeTuttoPiano to 0 or 1 for serialization.
        /// </summary>
        public int solaioUguale
        {
            get
            {
                if (PavimentoUgualeTuttoPiano == false)
                    return 0;
                else
                    return 1;
            }
        }

        [JsonProperty("altezza")]
        public double Altezza { get => altezza; set => SetProperty(ref altezza, value); }
        [JsonIgnore] public bool IsSelected { get; set; }
    }
}
