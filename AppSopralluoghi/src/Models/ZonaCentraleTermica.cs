/*
 * Maps a ZoneCentraliTermiche row linking IDZona to IDCentrale, with TipoCentrale as an extra int
 * column. All three are hidden from JSON, and the two keys are exposed through ParentItem helpers.
 */
using Newtonsoft.Json;
using SQLite;

namespace AppSopralluoghi.Models
{
	[Table("ZoneCentraliTermiche")]
	public class ZonaCentraleTermica : ItemDetail
	{
		[JsonIgnore]
		public int TipoCentrale { get; set; }
		[JsonIgnore]
		public int IDZona { get; set; }
		[JsonIgnore]
		public int IDCentrale { get; set; }

		#region Helpers
		[Ignore]
		public ParentItem centraleTermica
		{
			get
			{
				return new ParentItem
				{
					localKey = IDCentrale
				};
			}
		}

		[Ignore]
		public ParentItem zona
		{
			get
			{
				return new ParentItem
				{
					localKey = IDZona
				};
			}
		}

		public ZonaCentraleTermica()
		{
		}
		#endregion

		public ZonaCentraleTermica(int idZona, int idCentrale)
		{
			IDZona = idZona;
			IDCentrale = idCentrale;
		}
	}
}
