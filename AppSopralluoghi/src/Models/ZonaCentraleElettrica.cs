/*
 * Maps a ZoneCentraliElettriche row linking IDZona to IDCentrale. Both keys are hidden from JSON
 * and exposed as ParentItem helpers, and CentralePopup is a plain holder of a key, a name and a
 * selection flag.
 */
using Newtonsoft.Json;
using SQLite;

namespace AppSopralluoghi.Models
{
	[Table("ZoneCentraliElettriche")]
	public class ZonaCentraleElettrica : ItemDetail
	{
		[JsonIgnore]
		public int IDZona { get; set; }
		[JsonIgnore]
		public int IDCentrale { get; set; }

		#region Helpers
		[Ignore]
		public ParentItem centraleElettrica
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

		public ZonaCentraleElettrica()
		{
		}
		#endregion

		/// <summary>
		/// Chains to this(), so no idSopralluogo reaches the base here.
		/// </summary>
		public ZonaCentraleElettrica(int idZona, int idCentrale) : this()
		{
			IDZona = idZona;
			IDCentrale = idCentrale;
		}
	}

	public class CentralePopup
	{
		public int KeyId { get; set; }

		public string Nome { get; set; }

		public bool IsSelected { get; set; }
	}
}
