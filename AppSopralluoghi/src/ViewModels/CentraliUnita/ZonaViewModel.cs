using System;
using System.Linq;
using System.Collections.Generic;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using System.Collections.Specialized;
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Statics;
using static AppSopralluoghi.Statics.ConstsZona;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
    public class ZonaViewModel : DistribuzioneViewModel
    {
        /// <summary>
        /// Casts Item with `as`, so it yields null when the item is not a Zona, and every method
        /// below dereferences it without a check. The view model therefore only works over Zona
        /// items.
        /// </summary>
        Zona SpecificModel
        {
            get
            {
                return Item as Zona;
            }
        }

        #region ViewModel exposed properties

        bool isVentilazioneVisible;
        public bool IsVentilazioneVisible {
            get { return isVentilazioneVisible; }
            set { SetProperty (ref isVentilazioneVisible, value); }
        }

        bool isPreriscPreraffrVisible;
        public bool IsPreriscPreraffrVisible
        {
            get { return isPreriscPreraffrVisible; }
            set { SetProperty(ref isPreriscPreraffrVisible, value); }
        }

        bool _isRecuperatoreCaloreVisible;
        public bool IsRecuperatoreCaloreVisible
        {
            get { return _isRecuperatoreCaloreVisible; }
            set { SetProperty(ref _isRecuperatoreCaloreVisible, value); }
        }

        bool isEfficienzaRecuperatoreVisible;
        public bool IsEfficienzaRecuperatoreVisible
        {
            get { return isEfficienzaRecuperatoreVisible; }
            set { SetProperty(ref isEfficienzaRecuperatoreVisible, value); }
        }

        /// <summary>
        /// Compares the raw DirezioneFlusso code against the enum. Pre-heating/pre-cooling is shown
        /// for every flow direction except mechanical extraction, and the heat recoverer only for
        /// balanced mechanical flow. IsEfficienzaRecuperatoreVisible is not touched here; only the
        /// constructor sets it.
        /// </summary>
        public void UpdateVisibleFlags()
        {
            DirezioneFlusso direzioneFlusso = (DirezioneFlusso)SpecificModel.DirezioneFlusso;
            IsPreriscPreraffrVisible = !(direzioneFlusso == DirezioneFlusso.MeccanicaEstrazione);
            IsRecuperatoreCaloreVisible = direzioneFlusso == DirezioneFlusso.MeccanicaBilanciata;
        }

        bool _isACSEnabled;
        public bool isACSEnabled
        {
            get { return _isACSEnabled; }
            set { SetProperty(ref _isACSEnabled, value); }
        }

        bool _showIlluminazione;
        public bool showIlluminazione
        {
            get { return _showIlluminazione; }
            set { SetProperty(ref _showIlluminazione, value); }
        }

        bool _showImpianto;
        public bool showImpianto
        {
            get { return _showImpianto; }
            set { SetProperty(ref _showImpianto, value); }
        }

		bool _showLocali;
		public bool showLocali
		{
			get { return _showLocali; }
			set { SetProperty(ref _showLocali, value); }
		}

        /// <summary>
        /// Keys are sensor type codes, with -1 meaning no sensor. InitListaSensori fills it and
        /// picks the allowed entries by zone classification.
        /// </summary>
        Dictionary<int, string> _listaSensori;
        public Dictionary<int, string> listaSensori
        {
            get { return _listaSensori; }
            set { SetProperty(ref _listaSensori, value); }
        }

        /// <summary>
        /// Rebuilt by InitListaImpianti whenever the chosen sensor changes the allowed installation
        /// types.
        /// </summary>
        Dictionary<int, string> _listaImpianti;
        public Dictionary<int, string> listaImpianti
        {
            get { return _listaImpianti; }
            set { SetProperty(ref _listaImpianti, value); }
        }

        /// <summary>
        /// Holds the room-type options that CalcolaFCve later reads back through fcveLocale for E2
        /// and E7 zones.
        /// </summary>
        Dictionary<int, string> _listaLocali;
        public Dictionary<int, string> listaLocali
        {
            get { return _listaLocali; }
            set { SetProperty(ref _listaLocali, value); }
        }

        /// <summary>
        /// The three thermal-unit lists are filled together by InitListaCentraliTermiche, keyed by
        /// unit KeyId with the unit name as the value.
        /// </summary>
        Dictionary<int, string> _listaCentraliRiscaldamento;

        public Dictionary<int, string> listaCentraliRiscaldamento
        {
            get { return _listaCentraliRiscaldamento; }
            set { SetProperty(ref _listaCentraliRiscaldamento, value); }
        }

        Dictionary<int, string> _listaCentraliAcs;

        public Dictionary<int, string> listaCentraliAcs
        {
            get { return _listaCentraliAcs; }
            set { SetProperty(ref _listaCentraliAcs, value); }
        }

        Dictionary<int, string> _listaCentraliRaffrescamento;

        public Dictionary<int, string> listaCentraliRaffrescamento
        {
            get { return _listaCentraliRaffrescamento; }
            set { SetProperty(ref _listaCentraliRaffrescamento, value); }
        }

        bool _IsCaratteristicheRegolazioneVisible;
        public bool IsCaratteristicheRegolazioneVisible{
            get { return _IsCaratteristicheRegolazioneVisible; }
            set { SetProperty(ref _IsCaratteristicheRegolazioneVisible, value); }
        }

        public bool IsImpiantoDiRiscaldamentoEnabled
        {
            get { return _IsImpiantoDiRiscaldamentoEnabled; }
            set { SetProperty(ref _IsImpiantoDiRiscaldamentoEnabled, value); }
        }

        bool _IsImpiantoDiRiscaldamentoEnabled;
        bool _ShowValoriImpostatiPerLutenza;

        /// <summary>
        /// These overrides give the base distribution view model storage in this class for each
        /// flag.
        /// </summary>
        public override bool ShowValoriImpostatiPerLutenza
        {
            get { return _ShowValoriImpostatiPerLutenza; }
            set { SetProperty(ref _ShowValoriImpostatiPerLutenza, value); }
        }

        bool showDistrAriaRisc;
        public override bool ShowDistrAriaRisc
        {
            get { return showDistrAriaRisc; }
            set { SetProperty(ref showDistrAriaRisc, value); }
        }

        bool showDistrAcquaRisc;

        public override bool ShowDistrAcquaRisc
        {
            get { return showDistrAcquaRisc; }
            set { SetProperty(ref showDistrAcquaRisc, value); }
        }

        bool showPortataRisc;
        public override bool ShowPortataRisc
        {
            get { return showPortataRisc; }
            set { SetProperty(ref showPortataRisc, value); }
        }

        /// <summary>
        /// UpdateMetodoCalcoloPerdite reads this flag, so the heating simplified-loss section can
        /// only appear while this section is visible.
        /// </summary>
        bool showMetodoCalcoloPerditeERendimentoDistribuzioneRisc;
        public override bool ShowMetodoCalcoloPerditeERendimentoDistribuzioneRisc
        {
            get { return showMetodoCalcoloPerditeERendimentoDistribuzioneRisc; }
            set { SetProperty(ref showMetodoCalcoloPerditeERendimentoDistribuzioneRisc, value); }
        }

        bool showPerditeSemplificatoRisc;
        public override bool ShowPerditeSemplificatoRisc
        {
            get { return showPerditeSemplificatoRisc; }
            set { SetProperty(ref showPerditeSemplificatoRisc, value); }
        }

        bool showPopupRendimentoRiscCentralizzatoDistrOrizz;
        public override bool ShowPopupRendimentoRiscCentralizzatoDistrOrizz
        {
            get { return showPopupRendimentoRiscCentralizzatoDistrOrizz; }
            set { SetProperty(ref showPopupRendimentoRiscCentralizzatoDistrOrizz, value); }
        }

        bool _ShowPerditeAusiliariRisc;
        public override bool ShowPerditeAusiliariRisc
        {
            get { return _ShowPerditeAusiliariRisc; }
            set { SetProperty(ref _ShowPerditeAusiliariRisc, value); }
        }

        bool showDistrAriaRaffr;
        public override bool ShowDistrAriaRaffr
        {
            get { return showDistrAriaRaffr; }
            set { SetProperty(ref showDistrAriaRaffr, value); }
        }

        bool showDistrAcquaRaffr;
        public override bool ShowDistrAcquaRaffr
        {
            get { return showDistrAcquaRaffr; }
            set { SetProperty(ref showDistrAcquaRaffr, value); }
        }

        bool showPortataRaffr;
        public override bool ShowPortataRaffr
        {
            get { return showPortataRaffr; }
            set { SetProperty(ref showPortataRaffr, value); }
        }

        bool showMetodoCalcoloPerditeERendimentoDistribuzioneRaffr;
        public override bool ShowMetodoCalcoloPerditeERendimentoDistribuzioneRaffr
        {
            get { return showMetodoCalcoloPerditeERendimentoDistribuzioneRaffr; }
            set { SetProperty(ref showMetodoCalcoloPerditeERendimentoDistribuzioneRaffr, value); }
        }

        bool showPerditeSemplificatoRaffr;
        public override bool ShowPerditeSemplificatoRaffr
        {
            get { return showPerditeSemplificatoRaffr; }
            set { SetProperty(ref showPerditeSemplificatoRaffr, value); }
        }

		bool _showACS;
        public bool showACS
        {
            get { return _showACS; }
            set { SetProperty(ref _showACS, value); }
        }

        bool _ShowSemplificato;
        public bool ShowSemplificato
        {
            get { return _ShowSemplificato; }
            set { SetProperty(ref _ShowSemplificato, value); }
        }

        bool _IsVisibleAddStrutt;
        public bool IsVisibleAddStrutt
        {
            get { return _IsVisibleAddStrutt; }
            set { SetProperty(ref _IsVisibleAddStrutt, value); }
        }

        #endregion

        #region ViewModel exposed methods
         /// <summary>
         /// True only for mechanical or hybrid ventilation; every other Ventilazione code hides the
         /// ventilation section.
         /// </summary>
         public void UpdateVentilazioneVisible()
        {
            IsVentilazioneVisible = (new List<VentilazioneZona> { VentilazioneZona.Meccanica, VentilazioneZona.Ibrida }).Contains((VentilazioneZona)SpecificModel.Ventilazione);
          
        }

        /// <summary>
        /// The base constructor runs first and stores the item, so SpecificModel is usable from the
        /// first line here. The lists are built from the model's current codes. If the form changes
        /// classification or sensor later, it must call InitListaSensori, InitListaImpianti or
        /// InitListaLocali again to keep the lists in step.
        /// </summary>
        public ZonaViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null) : base(item, isNew, listViewModel)
        {
            UpdateVentilazioneVisible();
            // The raw code 1 is compared directly, with no enum involved, to decide whether the
            // recoverer efficiency field starts out visible.
            IsEfficienzaRecuperatoreVisible = SpecificModel.DirezioneFlusso == 1;

            InitListaSensori();
            InitListaImpianti();
            InitListaLocali();
            InitListaCentraliTermiche();

            // Gives the model two hooks to call when it changes the supply/return temperature
            // method or the loss method. The constructor does not run either hook, so the portata
            // and loss flags keep their defaults until the model fires them.
            SpecificModel.OnMetodoTempMandRitUpdate = UpdateMetodoTempMandRit;
            SpecificModel.OnMetodoCalcPerditeUpdate = UpdateMetodoCalcoloPerdite;
        }

        /// <summary>
        /// Method codes 0 and 3 show the flow-rate field, and heating and cooling are judged
        /// separately. For example, a heating code of 3 with a cooling code of 1 shows the heating
        /// flow rate and hides the cooling one.
        /// </summary>
        private void UpdateMetodoTempMandRit()
        {
            List<int> visibleValues = new List<int>() { 0, 3 };
            ShowPortataRisc = visibleValues.Contains(SpecificModel.MetodoCalcoloTemperatureMandRitRisc);
            ShowPortataRaffr = visibleValues.Contains(SpecificModel.MetodoCalcoloTemperatureMandRitRaffr);
        }

        /// <summary>
        /// Only E2 zones get the E2 room list; every other classification falls back to the E7
        /// list. The constant dictionary itself is assigned here, not a copy.
        /// </summary>
        public void InitListaLocali()
        {
            if (SpecificModel.Classificazione == (int)ClassificazioneZona.E2)
            {
                listaLocali = TipoLocaleFCveE2_IT;
            }
            else
            {
                listaLocali = TipoLocaleFCveE7_IT;
            }
        }

        /// <summary>
        /// A presence sensor selects the installation list that includes the vent type; any other
        /// sensor code, absent included, selects the list without it. ToDictionary creates a new
        /// dictionary, so later edits to listaImpianti leave the constants unchanged.
        /// </summary>
        public void InitListaImpianti()
        {
            if (SpecificModel.fcveSensore == (int)TipoSensoreFCve.Presenza)
            {
                listaImpianti = TipoImpiantoFCveConBocchetta_IT.ToDictionary(pair => pair.Key, pair => pair.Value);
            }
            else
            {
                listaImpianti = TipoImpiantoFCveSenzaBocchetta_IT.ToDictionary(pair => pair.Key, pair => pair.Value);
            }
        }

        /// <summary>
        /// Builds the sensor options step by step, starting from the always-present "absent" entry
        /// (-1).
        /// </summary>
        public void InitListaSensori()
        {
            ClassificazioneZona cz = (ClassificazioneZona)SpecificModel.Classificazione;
            listaSensori = new Dictionary<int, string> { { -1, "Assente" } };
            // E3, E6_x and E8 zones skip this block, so they get no sensors except those from the
            // E1 check below (none, since they are not E1).
            if (!new List<ClassificazioneZona>{ ClassificazioneZona.E3, ClassificazioneZona.E6_1, ClassificazioneZona.E6_2,
			    ClassificazioneZona.E6_3, ClassificazioneZona.E8 }.Contains(cz))
            {
                // E4_x and E5 zones only get sensor 2. All remaining classifications get sensors
                // 0, 1 and 2.
                if (!new List<ClassificazioneZona> { ClassificazioneZona.E4_1, ClassificazioneZona.E4_2,
			        ClassificazioneZona.E4_3, ClassificazioneZona.E5 }.Contains(cz))
                {
                    listaSensori.Add(0, TipoSensoreFCve_IT[0]);
                    listaSensori.Add(1, TipoSensoreFCve_IT[1]);
                }
                listaSensori.Add(2, TipoSensoreFCve_IT[2]);
            }
            // Sensor 3 is added only for E1 classifications. For example, E1_2 ends with keys {-1,
            // 0, 1, 2, 3}, E4_2 with {-1, 2}, and E8 with {-1} alone.
            if (new List<ClassificazioneZona> { ClassificazioneZona.E1_1, ClassificazioneZona.E1_1_bis,
			ClassificazioneZona.E1_2, ClassificazioneZona.E1_3 }.Contains(cz))
            {
                listaSensori.Add(3, TipoSensoreFCve_IT[3]);
            }
        }

        /// <summary>
        /// The three lists are replaced with fresh empty dictionaries before filling, so calling
        /// this again does not pile up entries.
        /// </summary>
        void InitListaCentraliTermiche()
        {
            listaCentraliRiscaldamento = new Dictionary<int, string>();
            listaCentraliAcs = new Dictionary<int, string>();
            listaCentraliRaffrescamento = new Dictionary<int, string>();

            // Reads thermal units for the survey held in StaticUtils.IDSopralluogoSelected, a
            // static value, not for an ID taken from this zone.
            var centraliTermiche = DataStoreSopralluoghi.GetInstance.GetAllItems<CentraleTermica>(StaticUtils.IDSopralluogoSelected);
            // A unit whose service type covers several services appears in each matching list.
            // Dictionary.Add throws if two units share a KeyId.
            foreach (var c in centraliTermiche)
            {
                if (ConstsCentraleTermica.HasHeating(c.TipoServizio))
                {
                    listaCentraliRiscaldamento.Add(c.KeyId, c.Nome);
                }
                if (ConstsCentraleTermica.HasAcs(c.TipoServizio))
                {
                    listaCentraliAcs.Add(c.KeyId, c.Nome);
                }
                if (ConstsCentraleTermica.HasCooling(c.TipoServizio))
                {
                    listaCentraliRaffrescamento.Add(c.KeyId, c.Nome);
                }
            }
        }

        /// <summary>
        /// An AltezzaNettaLocali code of 0 selects the H1 terminal list; any other value selects
        /// H2.
        /// </summary>
        public Dictionary<int, string> GetActualListTipoTerminali()
        {
            if (SpecificModel.AltezzaNettaLocali == 0)
            {
                return TipoTerminaliRiscaldamentoH1_IT;
            }
            else
            {
                return TipoTerminaliRiscaldamentoH2_IT;
            }
        }

        /// <summary>
        /// Floor-embedded (plain or insulated), ceiling and wall panel terminals select the "with
        /// panels" heating-system list; every other terminal code selects the list without panels.
        /// </summary>
        public Dictionary<int, string> GetActualListImpiantoRiscaldamento()
        {
            if (!new List<TipoTerminaliRiscaldamento>
            {
                TipoTerminaliRiscaldamento.PannelliAnnegatiPavimento,
                TipoTerminaliRiscaldamento.PannelliAnnegatiPavimentoIsolati,
                TipoTerminaliRiscaldamento.PannelliAnnegatiSoffitto,
                TipoTerminaliRiscaldamento.PannelliParete
            }.Contains((TipoTerminaliRiscaldamento)SpecificModel.TipoTerminaliRiscaldamento))
            {
                return ImpiantoDiRiscaldamentoNoPannelli_IT;
            }
            else
            {
                return ImpiantoDiRiscaldamentoSiPannelli_IT;
            }
        }

        #endregion

        /// <summary>
        /// Only a newly created zone is appended to the parent list, since existing zones are
        /// already in it. When the view model was built without a list view model, the
        /// null-conditional skips the append.
        /// </summary>
        protected override void AddModelToList(Item item)
        {
            if (IsNew)
            {
                var m = new ObservableRangeCollection<Zona> { item as Zona };
                ListViewModel?.Items.AddRange(m, NotifyCollectionChangedAction.Add);
            }
        }



        /// <summary>
        /// Looks up the ventilation control factor from the zone's codes and stores it in
        /// SpecificModel.fcve; nothing is returned. It starts at 1, and any combination no branch
        /// covers keeps 1. That includes E3, E4_2, E6_x and E8 zones, and sensor codes not listed
        /// in a nested switch.
        /// </summary>
        public void CalcolaFCve()
        {
            double val = 1;
            TipoSensoreFCve sensore = (TipoSensoreFCve)SpecificModel.fcveSensore;
            TipoImpiantoFCve impianto = (TipoImpiantoFCve)SpecificModel.fcveImpianto;
            TipoLocaleFCve locale = (TipoLocaleFCve)SpecificModel.fcveLocale;
            // A relative-humidity sensor gives 0.6 whatever the classification, room or
            // installation.
            if (sensore == TipoSensoreFCve.UmiditaRelativa)
            {
                val = 0.6;
            }
            else
            {
                switch ((ClassificazioneZona)SpecificModel.Classificazione)
                {
                    // For E1 zones only the sensor matters: presence gives 0.8, and any other
                    // sensor code gives 0.7.
                    case ClassificazioneZona.E1_1:
                    case ClassificazioneZona.E1_1_bis:
                    case ClassificazioneZona.E1_2:
                    case ClassificazioneZona.E1_3:
                        if (sensore == TipoSensoreFCve.Presenza)
                        {
                            val = 0.8;
                        }
                        else
                        {
                            val = 0.7;
                        }
                        break;
                    // For E2 zones the room type picks the table, then sensor and installation
                    // pick the value. For example, OpenSpace with a movement sensor and a
                    // non-Modulo installation gives 0.59. A room code other than the three listed
                    // keeps 1.
                    case ClassificazioneZona.E2:
                        switch (locale)
                        {
                            case TipoLocaleFCve.UfficiSingoli:
                                switch (sensore)
                                {
                                    case TipoSensoreFCve.Presenza:
                                        if (impianto == TipoImpiantoFCve.Ventilatore)
                                        {
                                            val = 0.68;
                                        }
                                        else
                                        {
                                            val = 0.64;
                                        }
                                        break;
                                    case TipoSensoreFCve.Movimento:
                                        if (impianto == TipoImpiantoFCve.Modulo)
                                        {
                                            val = 0.67;
                                        }
                                        else
                                        {
                                            val = 0.7;
                                        }
                                        break;
                                    case TipoSensoreFCve.CO2:
                                        if (impianto == TipoImpiantoFCve.Modulo)
                                        {
                                            val = 0.57;
                                        }
                                        else
                                        {
                                            val = 0.61;
                                        }
                                        break;
                                }
                                break;
                            case TipoLocaleFCve.OpenSpace:
                                switch (sensore)
                                {
                                    case TipoSensoreFCve.Presenza:
                                        val = 0.8;
                                        break;
                                    case TipoSensoreFCve.Movimento:
                                        if (impianto == TipoImpiantoFCve.Modulo)
                                        {
                                            val = 0.53;
                                        }
                                        else
                                        {
                                            val = 0.59;
                                        }
                                        break;
                                    case TipoSensoreFCve.CO2:
                                        if (impianto == TipoImpiantoFCve.Modulo)
                                        {
                                            val = 0.45;
                                        }
                                        else
                                        {
                                            val = 0.52;
                                        }
                                        break;
                                }
                                break;
                            case TipoLocaleFCve.SalaRiunioni:
                                switch (sensore)
                                {
                                    case TipoSensoreFCve.Presenza:
                                        if (impianto == TipoImpiantoFCve.Ventilatore)
                                        {
                                            val = 0.60;
                                        }
                                        else
                                        {
                                            val = 0.55;
                                        }
                                        break;
                                    case TipoSensoreFCve.Movimento:
                                        if (impianto == TipoImpiantoFCve.Modulo)
                                        {
                                            val = 0.34;
                                        }
                                        else
                                        {
                                            val = 0.43;
                                        }
                                        break;
                                    case TipoSensoreFCve.CO2:
                                        if (impianto == TipoImpiantoFCve.Modulo)
                                        {
                                            val = 0.29;
                                        }
                                        else
                                        {
                                            val = 0.37;
                                        }
                                        break;
                                }
                                break;
                        }
                        break;
                    // E4_1 and E5 ignore both sensor and room: Modulo gives 0.33 and anything else
                    // gives 0.40.
                    case ClassificazioneZona.E4_1:
                    case ClassificazioneZona.E5:
                        if (impianto == TipoImpiantoFCve.Modulo)
                        {
                            val = 0.33;
                        }
                        else
                        {
                            val = 0.40;
                        }
                        break;
                    // E4_3 depends on sensor and installation only. For example, CO2 with Modulo
                    // gives 0.49.
                    case ClassificazioneZona.E4_3:
                        switch (sensore)
                        {
                            case TipoSensoreFCve.Presenza:
                                val = 0.8;
                                break;
                            case TipoSensoreFCve.Movimento:
                                if (impianto == TipoImpiantoFCve.Modulo)
                                {
                                    val = 0.58;
                                }
                                else
                                {
                                    val = 0.63;
                                }
                                break;
                            case TipoSensoreFCve.CO2:
                                if (impianto == TipoImpiantoFCve.Modulo)
                                {
                                    val = 0.49;
                                }
                                else
                                {
                                    val = 0.53;
                                }
                                break;
                        }
                        break;
                    // Primary school buildings reuse the same values as E2 single offices. Every
                    // other E7 room type uses the lower table; for example, movement with Modulo
                    // gives 0.48.
                    case ClassificazioneZona.E7:
                        if (locale == TipoLocaleFCve.EdificioScolasticoPrimario)
                        {
                            switch (sensore)
                            {
                                case TipoSensoreFCve.Presenza:
                                    if (impianto == TipoImpiantoFCve.Ventilatore)
                                    {
                                        val = 0.68;
                                    }
                                    else
                                    {
                                        val = 0.64;
                                    }
                                    break;
                                case TipoSensoreFCve.Movimento:
                                    if (impianto == TipoImpiantoFCve.Modulo)
                                    {
                                        val = 0.67;
                                    }
                                    else
                                    {
                                        val = 0.7;
                                    }
                                    break;
                                case TipoSensoreFCve.CO2:
                                    if (impianto == TipoImpiantoFCve.Modulo)
                                    {
                                        val = 0.57;
                                    }
                                    else
                                    {
                                        val = 0.61;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            switch (sensore)
                            {
                                case TipoSensoreFCve.Presenza:
                                    val = 0.8;
                                    break;
                                case TipoSensoreFCve.Movimento:
                                    if (impianto == TipoImpiantoFCve.Modulo)
                                    {
                                        val = 0.48;
                                    }
                                    else
                                    {
                                        val = 0.54;
                                    }
                                    break;
                                case TipoSensoreFCve.CO2:
                                    if (impianto == TipoImpiantoFCve.Modulo)
                                    {
                                        val = 0.41;
                                    }
                                    else
                                    {
                                        val = 0.47;
                                    }
                                    break;
                            }
                        }
                        break;

                }
            }
            // The write happens for every path, including the default of 1, so an earlier fcve
            // value is always overwritten.
            SpecificModel.fcve = val;
        }

        public override void UpdatePopupRendimentoLayout(PopupRendimentoType tipo)
        {
            
        }

        /// <summary>
        /// Air and water flags are computed separately for each service from its heat-carrier fluid
        /// code, so both distribution sections can show at once when the helpers report both.
        /// </summary>
        public override void UpdateFluidi()
        {
            ShowDistrAriaRisc = ConstsCentraleTermica.HasAir(SpecificModel.FluidoTermovettoreRisc);
            ShowDistrAcquaRisc = ConstsCentraleTermica.HasWater(SpecificModel.FluidoTermovettoreRisc);
            ShowDistrAriaRaffr = ConstsCentraleTermica.HasAir(SpecificModel.FluidoTermovettoreRaffr);
            ShowDistrAcquaRaffr = ConstsCentraleTermica.HasWater(SpecificModel.FluidoTermovettoreRaffr);
        }

        /// <summary>
        /// Loss method code 2 is the simplified method, and heating also needs the heating method
        /// section to be visible. Auxiliary losses show for any heating method code above 0. For
        /// example, code 2 with the section visible shows both simplified and auxiliary losses;
        /// code 1 shows only auxiliary.
        /// </summary>
        private void UpdateMetodoCalcoloPerdite()
        {
            ShowPerditeSemplificatoRisc = ShowMetodoCalcoloPerditeERendimentoDistribuzioneRisc && SpecificModel.MetodoCalcoloPerditeRisc == 2;
            ShowPerditeSemplificatoRaffr = SpecificModel.MetodoCalcoloPerditeRaffr == 2;
            ShowPerditeAusiliariRisc = SpecificModel.MetodoCalcoloPerditeRisc > 0;
        }

        /// <summary>
        /// A cooling regulation code of 1 selects the centralised characteristics list; any other
        /// code selects the non-centralised one.
        /// </summary>
        public Dictionary<int, string> GetListaCaratteristiche()
        {
            if (SpecificModel.TipoRegolazioneRaffrescamento != 1)
            {
                return CaratteristicheRegolazioneRaffrRegNOCentralizzata_IT;
            }
            else
            {
                return CaratteristicheRegolazioneRaffrRegCentralizzata_IT;
            }
        }

        /// <summary>
        /// Queries the data store again on every get, with nothing cached, for the survey in
        /// StaticUtils.IDSopralluogoSelected.
        /// </summary>
        public IEnumerable<CentraleElettrica> CentraliElettriche
        {
            get { return DataStoreSopralluoghi.GetInstance.GetAllItems<CentraleElettrica>(StaticUtils.IDSopralluogoSelected); }
        }

        public IEnumerable<GruppoDiTrasporto> GruppiDiTrasporto
        {
            get { return DataStoreSopralluoghi.GetInstance.GetAllItems<GruppoDiTrasporto>(StaticUtils.IDSopralluogoSelected); }
        }
    }
}
