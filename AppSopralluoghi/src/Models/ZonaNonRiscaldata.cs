/*
 * Declares two ItemDetail tables, ZoneNonRiscaldate and ZoneRiscaldateNonCalcolate, whose values
 * are written through SetProperty. Apart from what the base constructor receives, neither holds a
 * parent key of its own.
 */
using Newtonsoft.Json;
using SQLite;

namespace AppSopralluoghi.Models
{
	[Table("ZoneNonRiscaldate")]
	public class ZonaNonRiscaldata : ItemDetail
	{
		private int tipologia;
		/// <summary>
		/// Serialized as tipo, while classificazione and serraSolare keep their own names under
		/// default Newtonsoft settings.
		/// </summary>
		[JsonProperty("tipo")]
		public int Tipologia { get => tipologia; set => SetProperty(ref tipologia, value); }
		private int _classificazione;
		public int classificazione { get => _classificazione; set => SetProperty(ref _classificazione, value); }
		private bool _serraSolare;
		public bool serraSolare { get => _serraSolare; set => SetProperty(ref _serraSolare, value); }

		public ZonaNonRiscaldata()
		{

		}

		public ZonaNonRiscaldata(int idSopralluogo) : base(idSopralluogo)
		{

		}
	}


	[Table("ZoneRiscaldateNonCalcolate")]
	public class ZonaRiscaldataNonCalcolata : ItemDetail
	{
		private int _classificazione;
		private double _tempProgettoInvernale;
		private double _tempProgettoEstiva;
		public int classificazione { get => _classificazione; set => SetProperty(ref _classificazione, value); }
		public double tempProgettoInvernale { get => _tempProgettoInvernale; set => SetProperty(ref _tempProgettoInvernale, value); }
		public double tempProgettoEstiva { get => _tempProgettoEstiva; set => SetProperty(ref _tempProgettoEstiva, value); }

		public ZonaRiscaldataNonCalcolata()
		{

		}

		/// <summary>
		/// Only forwards idSopralluogo to the base; the temperatures and classificazione stay at
		/// their defaults of 0.
		/// </summary>
		public ZonaRiscaldataNonCalcolata(int idSopralluogo) : base(idSopralluogo)
		{

		}
	}
}
