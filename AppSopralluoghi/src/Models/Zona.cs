/*
 * Holds one Zona row of the Zone table: the Riscaldamento, AcquaCalda and Raffrescamento flags,
 * the ventilation fields, and the Risc, ACS, Raffr and Illumin parameters of the two Scheda
 * regions, with each property reading a private field and writing it through SetProperty. Keys to
 * the owning unit and to related centrals are int columns hidden from JSON, and the Helpers region
 * wraps each one in a new ParentItem. Four calculation-method setters store their value and then
 * invoke one of two Action callbacks, so an attached handler can react. The callbacks themselves
 * are excluded from both the table and JSON.
 */
using System;
using Newtonsoft.Json;
using SQLite;
using Xamarin.Forms;

namespace AppSopralluoghi.Models
{
	[Table("Zone")]
	public class Zona : ItemDetail, IDistribuzione
	{
		/// <summary>
		/// Backing fields for the Scheda properties. sqlite-net and Newtonsoft read and write
		/// through the public properties, not through these private fields.
		/// </summary>
		private int classificazione;
		private double volumeRichiestoAcquaCalda;
		private double millesimiRiscaldamento;
		private bool riscaldamento;
		private bool acquacalda;
		private bool raffrescamento;
		private bool _illuminazione;
		private int ventilazione;
		private double _fcve;
		private int _fcveSensore;
		private int _fcveImpianto;
		private int _fcveLocale;
		private double efficienzaRecuperatore;
		private int direzioneFlusso;
		private bool _preriscPreraffr;
		private double _temperaturaImmissioneAriaInvernale;
		private double _temperaturaImmissioneAriaEstiva;
		private bool _freeCooling;
		private double _portataAriaNotturna;
		private bool _recuperatoreCalore;
		/// <summary>
		/// Key of the owning unit, set by the two-argument constructor. JsonIgnore keeps it out of
		/// JSON, and the unitaImmobiliare helper carries it there instead.
		/// </summary>
		[JsonIgnore]
		public int IDUnitaImmobiliare { get; set; }
		/// <summary>
		/// Read back through centraleTermicaRiscaldamento. Like the other ID columns, it stays 0
		/// until assigned, and the helper then wraps that 0.
		/// </summary>
		[JsonIgnore]
		public int IDCentraleTermicaRiscaldamento { get; set; }
		private int altezzaNettaLocali;
		private int tipoTerminaliRiscaldamento;
		private double potenzaAusiliariRiscaldamento;
		private bool _arrestoVentilatoreRisc;
		private int numeroUnitaRiscaldamento;
		private double potenzaTermicaUnitariaRiscaldamento;
		/// <summary>
		/// This is the only backing field with an initializer. It starts at 1, so both
		/// constructors, and any JSON without the tipoRegRisc key, leave
		/// TipoRegolazioneRiscaldamento at 1 instead of 0.
		/// </summary>
		private int tipoRegolazioneRiscaldamento = 1;
		private int caratteristicheRegolazioneRiscaldamento;
		private int _impiantoDiRiscaldamento;
		private int fluidoTermovettoreRisc;
		/// <summary>
		/// An int with its own potenzaAusiliariRisc key, separate from the double
		/// PotenzaAusiliariRiscaldamento serialized as potenzaAusRisc. The Raffr side has the same
		/// pair of fields.
		/// </summary>
		private int potenzaAusiliariRisc;
		private int metodoCalcoloTemperatureMandRitRisc;
		private double temperaturaMandataRisc;
		private double temperaturaRitornoRisc;
		private int portataDistrRisc;
		private int potenzaAusiliariPerditeRisc;
		private bool arrestoDellaPompaDistrRisc;
		private int metodoCalcoloPerditeRisc;
		[JsonIgnore]
		public int IDCentraleTermicaACS { get; set; }
		private int _fluidoTermovettoreACS;
		private int _metodoCalcoloPerditeAcs;
		private int _tipologiaSistemaAcs;
		private double _potenzaAusiliariAcs;
		private bool _arrestoVentilatoreAcs;
		private int _tipoAttivazioneAcs;
		/// <summary>
		/// Backs TipoTerminaliRaffrescamento, even though the field's own name differs.
		/// </summary>
		private int tipoTerminaliRaffreddamento;
		private double potenzaAusiliariRaffreddamento;
		private int numeroUnitaRaffrescamento;
		private double potenzaTermicaUnitariaRaffrescamento;
		private int tipoRegolazioneRaffrescamento;
		private int caratteristicheRegolazioneRaffrescamento;
		private bool _unitaArrestoVentilatoreRaffr;
		[JsonIgnore]
		public int IDCentraleTermicaRaffrescamento { get; set; }
		private int fluidoTermovettoreRaffr;
		private int metodoCalcoloTemperatureMandRitRaffr;
		private int metodoCalcoloPerditeRaffr;
		private int potenzaAusiliariRaffr;
		private double temperaturaMandataRaffr;
		private double temperaturaRitornoRaffr;
		private int portataDistrRaffr;
		private int potenzaAusiliariPerditeRaffr;
		private bool arrestoDellaPompaDistrRaffr;
		private bool sistemiControllo;
		private int tipoControllo;
		[JsonIgnore]
		public int IDCentraleElettrica { get; set; }
		private int tipoSistema;
		[JsonIgnore]
		public int IDGruppoDiTrasporto { get; set; }
		/// <summary>
		/// Runs after MetodoCalcoloPerditeRisc or MetodoCalcoloPerditeRaffr is assigned. [Ignore]
		/// and JsonIgnore keep the delegate out of the table and JSON, and when it is null the
		/// setters skip the call.
		/// </summary>
		[Ignore]
		[JsonIgnore]
		public Action OnMetodoCalcPerditeUpdate { get; set; }
		/// <summary>
		/// Runs after either MetodoCalcoloTemperatureMandRit setter, Risc or Raffr. The handler is
		/// not told which one changed, so it must read both if the difference matters.
		/// </summary>
		[Ignore]
		[JsonIgnore]
		public Action OnMetodoTempMandRitUpdate { get; set; }

		/// <summary>
		/// Used when sqlite-net materializes rows, since it needs a parameterless constructor. It
		/// leaves the parent keys at 0 and tipoRegolazioneRiscaldamento at 1.
		/// </summary>
		public Zona()
		{

		}

		/// <summary>
		/// Hands idSopralluogo to the base and also assigns IDSopralluogo directly.
		/// IDUnitaImmobiliare becomes the key behind unitaImmobiliare.
		/// </summary>
		public Zona(int idSopralluogo, int idUnitaImmobiliare) : base(idSopralluogo)
		{
			IDSopralluogo = idSopralluogo;
			IDUnitaImmobiliare = idUnitaImmobiliare;
		}

		#region Scheda 31
		/// <summary>
		/// A JsonProperty key often differs from the C# name; for example,
		/// VolumeRichiestoAcquaCalda travels as volumeAcquaCalda. Changing that string changes the
		/// JSON format, while the sqlite-net column keeps the property name.
		/// </summary>
		[JsonProperty("classificazione")]
		public int Classificazione { get => classificazione; set => SetProperty(ref classificazione, value); }
		[JsonProperty("volumeAcquaCalda")]
		public double VolumeRichiestoAcquaCalda { get => volumeRichiestoAcquaCalda; set => SetProperty(ref volumeRichiestoAcquaCalda, value); }
		[JsonProperty("millRisc")]
		public double MillesimiRiscaldamento { get => millesimiRiscaldamento; set => SetProperty(ref millesimiRiscaldamento, value); }
		[JsonProperty("riscaldamento")]
		public bool Riscaldamento { get => riscaldamento; set => SetProperty(ref riscaldamento, value); }
		[JsonProperty("acquaCalda")]
		public bool AcquaCalda { get => acquacalda; set => SetProperty(ref acquacalda, value); }
		[JsonProperty("raffrescamento")]
		public bool Raffrescamento { get => raffrescamento; set => SetProperty(ref raffrescamento, value); }
		/// <summary>
		/// Has no JsonProperty, so under default Newtonsoft settings it is serialized under its own
		/// name, illuminazione. The same holds for the other lowercase properties here that lack
		/// JsonIgnore.
		/// </summary>
		public bool illuminazione { get => _illuminazione; set => SetProperty(ref _illuminazione, value); }
		[JsonProperty("tipoVent")]
		public int Ventilazione { get => ventilazione; set => SetProperty(ref ventilazione, value); }
		public double fcve { get => _fcve; set => SetProperty(ref _fcve, value); }
		/// <summary>
		/// Stored in the table but left out of JSON, together with fcveImpianto and fcveLocale.
		/// Only fcve itself is serialized.
		/// </summary>
		[JsonIgnore]
		public int fcveSensore { get => _fcveSensore; set => SetProperty(ref _fcveSensore, value); }
		[JsonIgnore]
		public int fcveImpianto { get => _fcveImpianto; set => SetProperty(ref _fcveImpianto, value); }
		[JsonIgnore]
		public int fcveLocale { get => _fcveLocale; set => SetProperty(ref _fcveLocale, value); }
		[JsonProperty("efficienzaRecuperatoreVent")]
		public double EfficienzaRecuperatore { get => efficienzaRecuperatore; set => SetProperty(ref efficienzaRecuperatore, value); }
		[JsonProperty("flussoVent")]
		public int DirezioneFlusso { get => direzioneFlusso; set => SetProperty(ref direzioneFlusso, value); }
		public bool preriscPreraffr { get => _preriscPreraffr; set => SetProperty(ref _preriscPreraffr, value); }
		public double temperaturaImmissioneAriaInvernale { get => _temperaturaImmissioneAriaInvernale; set => SetProperty(ref _temperaturaImmissioneAriaInvernale, value); }
		public double temperaturaImmissioneAriaEstiva { get => _temperaturaImmissioneAriaEstiva; set => SetProperty(ref _temperaturaImmissioneAriaEstiva, value); }
		public bool freeCooling { get => _freeCooling; set => SetProperty(ref _freeCooling, value); }
		public double portataAriaNotturna { get => _portataAriaNotturna; set => SetProperty(ref _portataAriaNotturna, value); }
		public bool recuperatoreCalore { get => _recuperatoreCalore; set => SetProperty(ref _recuperatoreCalore, value); }
		#endregion

		#region Scheda 32
		[JsonProperty("altezzaLocaliRisc")]
		public int AltezzaNettaLocali { get => altezzaNettaLocali; set => SetProperty(ref altezzaNettaLocali, value); }
		[JsonProperty("tipoTerminaliRisc")]
		public int TipoTerminaliRiscaldamento { get => tipoTerminaliRiscaldamento; set => SetProperty(ref tipoTerminaliRiscaldamento, value); }
		[JsonProperty("potenzaAusRisc")]
		public double PotenzaAusiliariRiscaldamento { get => potenzaAusiliariRiscaldamento; set => SetProperty(ref potenzaAusiliariRiscaldamento, value); }
		public bool arrestoVentilatoreRisc { get => _arrestoVentilatoreRisc; set => SetProperty(ref _arrestoVentilatoreRisc, value); }
		[JsonProperty("numUnitaRisc")]
		public int NumeroUnitaRiscaldamento { get => numeroUnitaRiscaldamento; set => SetProperty(ref numeroUnitaRiscaldamento, value); }
		[JsonProperty("potenzaTermicaRisc")]
		public double PotenzaTermicaUnitariaRiscaldamento { get => potenzaTermicaUnitariaRiscaldamento; set => SetProperty(ref potenzaTermicaUnitariaRiscaldamento, value); }
		[JsonProperty("tipoRegRisc")]
		public int TipoRegolazioneRiscaldamento { get => tipoRegolazioneRiscaldamento; set => SetProperty(ref tipoRegolazioneRiscaldamento, value); }
		[JsonProperty("caratteristicheRisc")]
		public int CaratteristicheRegolazioneRiscaldamento { get => caratteristicheRegolazioneRiscaldamento; set => SetProperty(ref caratteristicheRegolazioneRiscaldamento, value); }
		public int impiantoDiRiscaldamento { get => _impiantoDiRiscaldamento; set => SetProperty(ref _impiantoDiRiscaldamento, value); }
		[JsonProperty("fluidoTermovettoreRisc")]
		public int FluidoTermovettoreRisc { get => fluidoTermovettoreRisc; set => SetProperty(ref fluidoTermovettoreRisc, value); }
		[JsonProperty("potenzaAusiliariRisc")]
		public int PotenzaAusiliariRisc { get => potenzaAusiliariRisc; set => SetProperty(ref potenzaAusiliariRisc, value); }
		/// <summary>
		/// Stores the value before invoking OnMetodoTempMandRitUpdate, so a handler that reads the
		/// property sees the new method. The call happens on every assignment, even one with an
		/// unchanged value, and also while sqlite-net or JSON fills the object, though a freshly
		/// constructed Zona has no callback attached at that point.
		/// </summary>
		[JsonProperty("metodoCalcoloTemperatureMandRitRisc")]
		public int MetodoCalcoloTemperatureMandRitRisc
		{
			get => metodoCalcoloTemperatureMandRitRisc; set
			{
				SetProperty(ref metodoCalcoloTemperatureMandRitRisc, value);
				OnMetodoTempMandRitUpdate?.Invoke();
			}
		}
		[JsonProperty("temperaturaMandataRisc")]
		public double TemperaturaMandataRisc { get => temperaturaMandataRisc; set => SetProperty(ref temperaturaMandataRisc, value); }
		[JsonProperty("temperaturaRitornoRisc")]
		public double TemperaturaRitornoRisc { get => temperaturaRitornoRisc; set => SetProperty(ref temperaturaRitornoRisc, value); }
		[JsonProperty("portataDistrRisc")]
		public int PortataDistrRisc { get => portataDistrRisc; set => SetProperty(ref portataDistrRisc, value); }
		[JsonProperty("potenzaAusiliariPerditeRisc")]
		public int PotenzaAusiliariPerditeRisc { get => potenzaAusiliariPerditeRisc; set => SetProperty(ref potenzaAusiliariPerditeRisc, value); }
		[JsonProperty("arrestoDellaPompaDistrRisc")]
		public bool ArrestoDellaPompaDistrRisc { get => arrestoDellaPompaDistrRisc; set => SetProperty(ref arrestoDellaPompaDistrRisc, value); }
		/// <summary>
		/// Same store-then-notify order as above, but through OnMetodoCalcPerditeUpdate.
		/// </summary>
		[JsonProperty("metodoCalcoloPerditeRisc")]
		public int MetodoCalcoloPerditeRisc
		{
			get => metodoCalcoloPerditeRisc; set
			{
				SetProperty(ref metodoCalcoloPerditeRisc, value);
				OnMetodoCalcPerditeUpdate?.Invoke();
			}
		}
		/// <summary>
		/// These ACS settings have no JsonProperty, so their JSON keys are the property names as
		/// written. Unlike the Risc and Raffr loss-method setters, metodoCalcoloPerditeAcs invokes
		/// no callback.
		/// </summary>
		public int fluidoTermovettoreACS { get => _fluidoTermovettoreACS; set => SetProperty(ref _fluidoTermovettoreACS, value); }
		public int metodoCalcoloPerditeAcs { get => _metodoCalcoloPerditeAcs; set => SetProperty(ref _metodoCalcoloPerditeAcs, value); }
		public int tipologiaSistemaAcs { get => _tipologiaSistemaAcs; set => SetProperty(ref _tipologiaSistemaAcs, value); }
		public double potenzaAusiliariAcs { get => _potenzaAusiliariAcs; set => SetProperty(ref _potenzaAusiliariAcs, value); }
		public bool arrestoVentilatoreAcs { get => _arrestoVentilatoreAcs; set => SetProperty(ref _arrestoVentilatoreAcs, value); }
		public int tipoAttivazioneAcs { get => _tipoAttivazioneAcs; set => SetProperty(ref _tipoAttivazioneAcs, value); }
		[JsonProperty("tipoTerminaliRaffr")]
		public int TipoTerminaliRaffrescamento { get => tipoTerminaliRaffreddamento; set => SetProperty(ref tipoTerminaliRaffreddamento, value); }
		[JsonProperty("potenzaAusRaffr")]
		public double PotenzaAusiliariRaffreddamento { get => potenzaAusiliariRaffreddamento; set => SetProperty(ref potenzaAusiliariRaffreddamento, value); }
		[JsonProperty("numUnitaRaffr")]
		public int NumeroUnitaRaffrescamento { get => numeroUnitaRaffrescamento; set => SetProperty(ref numeroUnitaRaffrescamento, value); }
		[JsonProperty("potenzaTermicaRaffr")]
		public double PotenzaTermicaUnitariaRaffrescamento { get => potenzaTermicaUnitariaRaffrescamento; set => SetProperty(ref potenzaTermicaUnitariaRaffrescamento, value); }
		[JsonProperty("tipoRegRaffr")]
		public int TipoRegolazioneRaffrescamento { get => tipoRegolazioneRaffrescamento; set => SetProperty(ref tipoRegolazioneRaffrescamento, value); }
		[JsonProperty("caratteristicheRaffr")]
		public int CaratteristicheRegolazioneRaffrescamento { get => caratteristicheRegolazioneRaffrescamento; set => SetProperty(ref caratteristicheRegolazioneRaffrescamento, value); }
		public bool unitaArrestoVentilatoreRaffr { get => _unitaArrestoVentilatoreRaffr; set => SetProperty(ref _unitaArrestoVentilatoreRaffr, value); }
		[JsonProperty("fluidoTermovettoreRaffr")]
		public int FluidoTermovettoreRaffr { get => fluidoTermovettoreRaffr; set => SetProperty(ref fluidoTermovettoreRaffr, value); }
		/// <summary>
		/// Raffr twin of the Risc temperature-method setter, with the same callback and the same
		/// ordering.
		/// </summary>
		[JsonProperty("metodoCalcoloTemperatureMandRitRaffr")]
		public int MetodoCalcoloTemperatureMandRitRaffr
		{
			get => metodoCalcoloTemperatureMandRitRaffr; set
			{
				SetProperty(ref metodoCalcoloTemperatureMandRitRaffr, value);
				OnMetodoTempMandRitUpdate?.Invoke();
			}
		}
		[JsonProperty("metodoCalcoloPerditeRaffr")]
		public int MetodoCalcoloPerditeRaffr
		{
			get => metodoCalcoloPerditeRaffr; set
			{
				SetProperty(ref metodoCalcoloPerditeRaffr, value);
				OnMetodoCalcPerditeUpdate?.Invoke();
			}
		}
		[JsonProperty("potenzaAusiliariRaffr")]
		public int PotenzaAusiliariRaffr { get => potenzaAusiliariRaffr; set => SetProperty(ref potenzaAusiliariRaffr, value); }
		[JsonProperty("temperaturaMandataRaffr")]
		public double TemperaturaMandataRaffr { get => temperaturaMandataRaffr; set => SetProperty(ref temperaturaMandataRaffr, value); }
		[JsonProperty("temperaturaRitornoRaffr")]
		public double TemperaturaRitornoRaffr { get => temperaturaRitornoRaffr; set => SetProperty(ref temperaturaRitornoRaffr, value); }
		[JsonProperty("portataDistrRaffr")]
		public int PortataDistrRaffr { get => portataDistrRaffr; set => SetProperty(ref portataDistrRaffr, value); }
		[JsonProperty("potenzaAusiliariPerditeRaffr")]
		public int PotenzaAusiliariPerditeRaffr { get => potenzaAusiliariPerditeRaffr; set => SetProperty(ref potenzaAusiliariPerditeRaffr, value); }
		[JsonProperty("arrestoDellaPompaDistrRaffr")]
		public bool ArrestoDellaPompaDistrRaffr { get => arrestoDellaPompaDistrRaffr; set => SetProperty(ref arrestoDellaPompaDistrRaffr, value); }
		/// <summary>
		/// The three Illumin values use their own JSON keys and fire no callbacks.
		/// </summary>
		[JsonProperty("sistemiControlloIllumin")]
		public bool SistemiControllo { get => sistemiControllo; set => SetProperty(ref sistemiControllo, value); }
		[JsonProperty("tipoControlloIllumin")]
		public int TipoControllo { get => tipoControllo; set => SetProperty(ref tipoControllo, value); }
		[JsonProperty("tipoSistemaIllumin")]
		public int TipoSistema { get => tipoSistema; set => SetProperty(ref tipoSistema, value); }
		#endregion 

		#region Helpers
		/// <summary>
		/// Builds a new ParentItem on every read by copying IDUnitaImmobiliare into localKey, so
		/// editing the returned object never changes the key. [Ignore] keeps it out of the table,
		/// and because it has no JsonIgnore, it is serialized under default Newtonsoft settings.
		/// </summary>
		[Ignore]
		public ParentItem unitaImmobiliare
		{
			get
			{
				return new ParentItem()
				{
					localKey = IDUnitaImmobiliare
				};
			}
		}
		/// <summary>
		/// Same pattern for the Risc central key. An unassigned key yields a ParentItem with
		/// localKey 0.
		/// </summary>
		[Ignore]
		public ParentItem centraleTermicaRiscaldamento
		{
			get
			{
				return new ParentItem()
				{
					localKey = IDCentraleTermicaRiscaldamento
				};
			}
		}

		[Ignore]
		public ParentItem centraleTermicaACS
		{
			get
			{
				return new ParentItem()
				{
					localKey = IDCentraleTermicaACS
				};
			}
		}

		[Ignore]
		public ParentItem centraleTermicaRaffrescamento
		{
			get
			{
				return new ParentItem()
				{
					localKey = IDCentraleTermicaRaffrescamento
				};
			}
		}

		[Ignore]
		public ParentItem centraleElettrica
		{
			get
			{
				return new ParentItem()
				{
					localKey = IDCentraleElettrica
				};
			}
		}

		/// <summary>
		/// Wraps IDGruppoDiTrasporto, the last of the keys, in the same way.
		/// </summary>
		[Ignore]
		public ParentItem gruppoDiTrasporto
		{
			get
			{
				return new ParentItem()
				{
					localKey = IDGruppoDiTrasporto
				};
			}
		}
		#endregion
	}
}
