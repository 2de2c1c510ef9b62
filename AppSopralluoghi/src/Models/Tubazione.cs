/*
 * Maps a Tubazione row of the Tubazioni table. Diametro and Lunghezza are written through
 * SetProperty and serialized under lowercase JSON keys, while IDZona stays out of JSON and is
 * reached through helpers that wrap it in a ParentItem.
 */
using Newtonsoft.Json;
using SQLite;

namespace AppSopralluoghi.Models
{
	[Table("Tubazioni")]
	public class Tubazione : ItemDetail
	{
		[JsonIgnore]
		public int IDZona { get; set; }
		private int diametro;
		[JsonProperty("diametro")]
		public int Diametro { get => diametro; set => SetProperty(ref diametro, value); }
		private int lunghezza;
		[JsonProperty("lunghezza")]
		public int Lunghezza { get => lunghezza; set => SetProperty(ref lunghezza, value); }

		public Tubazione()
		{
		}

		public Tubazione(int idSopralluogo, int idzona) : base(idSopralluogo)
		{
			IDSopralluogo = idSopralluogo;
			IDZona = idzona;
		}

		#region Helpers
		[Ignore]
		public ParentItem zonaAppartenenza
		{
			get
			{
				return new ParentItem()
				{
					localKey = IDZona
				};
			}
		}

		/// <summary>
		/// Returns the same key as zonaAppartenenza, as a new ParentItem on each read.
		/// </summary>
		[Ignore]
		public ParentItem zonaCondotto
		{
			get
			{
				return new ParentItem()
				{
					localKey = IDZona
				};
			}
		}
		#endregion
	}
}
