/*
 * Immagine is the base image record, extended by ElementoStrutturale. The file name is the stored
 * value, and two runtime paths come from it. Setting Nomefile also sets ImageRuntime to the file
 * name and IconRuntime to its thumbnail name. Their getters turn those names into local file paths
 * through CrossFileHelper. TipoSezione drives Categoria in a similar way, by looking up a text
 * table.
 */
using AppSopralluoghi.Statics;
using Newtonsoft.Json;
using Plugin.DradeVo.FileHelper;

namespace AppSopralluoghi.Models
{
    public class Immagine : ItemDetail
    {
        private int tipoSezione;
        string categoria;
        string nomefile;
        string imageruntime, iconruntime;

        /// <summary>
        /// Compatibilità con iOs che non consente di inserire / all'interno di una Enum
        /// </summary>
        public int TipoSezione
        {
            get
            {
                return tipoSezione;
            }

            // The new value is stored first and then used as the index into
            // Consts.TipoSezioneImmagine_IT. The value therefore has to be valid for that table.
            // Categoria is rebuilt on every assignment.
            set
            {
                SetProperty(ref tipoSezione, value);
                this.Categoria = Statics.Consts.TipoSezioneImmagine_IT[this.TipoSezione];
            }
        }
        #region  Attribuiti Serializzati

        /// <summary>
        /// Categoria is neither stored nor serialized. Its value comes only from the TipoSezione
        /// setter.
        /// </summary>
        [SQLite.Ignore]
        [JsonIgnore]
        public string Categoria
        {
            get
            {
                return categoria;
            }
            set
            {
                SetProperty(ref categoria, value);
            }
        }

        [JsonProperty("nomeFile")]
        public string Nomefile
        {
            get { return nomefile; }
            // The order matters here. nomefile must be set before SourceIcon is read, because
            // SourceIcon derives the thumbnail name from Nomefile.
            set
            {
                SetProperty(ref nomefile, value);
                ImageRuntime = value;
                IconRuntime = SourceIcon;
            }
        }
        #endregion
        #region Runtime
        /// <summary>
        /// Computed on each read by passing the current Nomefile to Photo.GetThumbName.
        /// </summary>
        [SQLite.Ignore]
        [JsonIgnore]
        public string SourceIcon
        {
            get
            {
                return Statics.Photo.GetThumbName(this.Nomefile);
            }
        }
        [SQLite.Ignore]
        [JsonIgnore]
        public string ImageRuntime
        {
            // The setter stores a file name, but the getter returns the resolved local path for
            // that name. A null or empty name returns "" without calling CrossFileHelper.
            get
            {
                if (string.IsNullOrEmpty(imageruntime)==true)
                {
                    return "";
                }
                return CrossFileHelper.Current.GetLocalImageFilePath(imageruntime);
            }
            set
            {
                SetProperty(ref imageruntime, value);
            }
        }
        [SQLite.Ignore]
        [JsonIgnore]
        public string IconRuntime
        {
            // Works the same way as ImageRuntime, but for the thumbnail name.
            get
            {
                if (string.IsNullOrEmpty(iconruntime) == true)
                {
                    return "";
                }
                return CrossFileHelper.Current.GetLocalImageFilePath(iconruntime);
            }
            set
            {
                SetProperty(ref iconruntime, value);
            }
        }
        #endregion

        public Immagine() : base() {}
        public Immagine(int IDSopralluogo) : base(IDSopralluogo) {}        
    }
}
