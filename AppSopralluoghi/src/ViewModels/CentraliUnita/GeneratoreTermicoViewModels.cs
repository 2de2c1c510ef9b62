/*
 * View models for editing the thermal generators of a survey. A shared base class builds the fuel
 * and service choice lists from constant tables and from the service type of the owning plant, and
 * it fills the item's summary text on save. Three subclasses extend it. The heat-pump subclass
 * keeps a performance grid stored as one PotenzaDatiCopGue record per row-and-column pair. It
 * edits that grid through the data store and raw SQL, and on save writes the grid and the
 * correction factors into XML strings on the item. All classes share SpecificModel, which is the
 * Item cast once to GeneratoreTermico. The virtual UpdateListaServizi already runs inside the base
 * constructor, so an override runs before the subclass constructor body.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using AppSopralluoghi.Helpers;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
    /// <summary>
    /// Heat-pump editor. A new item gets default limits and a 3×4 grid. Its grid methods change the
    /// data store directly, while ListaPrestazioniRiscAcs stays a snapshot until
    /// RefreshListaPrestazioniRiscAcs reloads it.
    /// </summary>
    public class GeneratoreTermicoPDCViewModel : GeneratoreTermicoViewModel
    {
        /// <summary>
        /// Nothing in this class sets these flags itself; they are read and written only through
        /// the public properties.
        /// </summary>
        bool isEsternoAria, isInternoAria;
        public bool IsEsternoAria
        {
            get => isEsternoAria; set => SetProperty(ref isEsternoAria, value); }
        public bool IsInternoAria
        {
            get => isInternoAria; set => SetProperty(ref isInternoAria, value); }
        bool isEnabledCombustibile = false;
        public bool IsEnabledCombustibile
        {
            get => isEnabledCombustibile;
            set => SetProperty(ref isEnabledCombustibile, value);
        }

        bool isModulante = false;
        public bool IsModulante
        {
            get => isModulante;
            set => SetProperty(ref isModulante, value);
        }

        bool showCooling;
        public bool ShowCooling
        {
            get => showCooling;
            set => SetProperty(ref showCooling, value);
        }

        /// <summary>
        /// Null until UpdateListaSorgentiAriaFreddaTempVariabile fills it with the unheated zones
        /// of the selected survey; GetZonaNonRisc searches this list.
        /// </summary>
        public List<ZonaNonRiscaldata> ListaSorgentiAriaFreddaTempVariabile { get; private set; }

        bool showPrestazioniRiscAcs;
        public bool ShowPrestazioniRiscAcs
        {
            get => showPrestazioniRiscAcs;
            set => SetProperty(ref showPrestazioniRiscAcs, value);
        }
        bool showTempIngrAcquaCondens;
        public bool ShowTempIngrAcquaCondens
        {
            get => showTempIngrAcquaCondens;
            set => SetProperty(ref showTempIngrAcquaCondens, value);
        }
        bool showTempUscAcquaEvaporatore;
        public bool ShowTempUscAcquaEvaporatore
        {
            get => showTempUscAcquaEvaporatore;
            set => SetProperty(ref showTempUscAcquaEvaporatore, value);
        }

        /// <summary>
        /// Snapshot of this generator's grid records. The add, edit and delete methods below change
        /// storage but not this list, yet their duplicate checks read this list.
        /// </summary>
        public List<PotenzaDatiCopGue> ListaPrestazioniRiscAcs { get; private set; }

        bool isCompressoreEndotermico;
        public bool IsCompressoreEndotermico
        {
            get => isCompressoreEndotermico;
            set => SetProperty(ref isCompressoreEndotermico, value);
        }

        internal void SavePrestazioni(PotenzaDatiCopGue dati)
        {
            // Looks the record up again by KeyId and copies only the power and COP values, so the
            // row and column keys stay as stored. A record with that KeyId must exist, because the
            // result is used without a null check.
            var d = DataStoreSopralluoghi.GetInstance.GetAllItems<PotenzaDatiCopGue>().FirstOrDefault(f => f.KeyId == dati.KeyId);
            d.ValoreDatiCopGue = dati.ValoreDatiCopGue;
            d.ValorePotenza = dati.ValorePotenza;
            DataStoreSopralluoghi.GetInstance.UpdateModel(d);
        }

        bool showSorgenteFreddaTempCostante;
        public bool ShowSorgenteFreddaTempCostante
        {
            get => showSorgenteFreddaTempCostante;
            set => SetProperty(ref showSorgenteFreddaTempCostante, value);
        }

        bool showSorgenteFreddaTempVariabile;
        public bool ShowSorgenteFreddaTempVariabile
        {
            get => showSorgenteFreddaTempVariabile;
            set => SetProperty(ref showSorgenteFreddaTempVariabile, value);
        }


        public GeneratoreTermicoPDCViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null) : base(item, isNew, listViewModel)
        {
            if (IsNew)
            {
                SpecificModel.Nome = "Nuova pompa di calore";
                SpecificModel.ServiziGeneratoreTermico = 7;
                SpecificModel.Combustibile = 0;
                SpecificModel.CaricoMinimoModulazionePDC = 0.5;
                SpecificModel.TOLPDC = -20.0;
                SpecificModel.TempBivalentePDC = -7.0;
                SpecificModel.TOffPDC = 20.0;
                SpecificModel.TCutOffPDC = -7.0;
                SpecificModel.TCutOffWaterPDC = -7.0;
                // The generator is saved before the grid is seeded, so the seeded records copy the
                // KeyId it has after this save. ListaPrestazioniRiscAcs is still null here, so
                // this save writes an empty string to CopGuePDC.
                AddOrUpdate();
                NewDefaultPotenzaDatiCopGue();
            }
            // Runs for both new and existing items, so a new generator's snapshot is loaded only
            // after its default grid has been added.
            RefreshListaPrestazioniRiscAcs();
        }

        internal void RefreshListaPrestazioniRiscAcs()
        {
            ListaPrestazioniRiscAcs = new List<PotenzaDatiCopGue>(DataStoreSopralluoghi.GetInstance.GetAllPrestazioniOfGeneratoreTermico(this.SpecificModel.KeyId));
        }

        internal void UpdateListaSorgentiAriaFreddaTempVariabile()
        {
            ListaSorgentiAriaFreddaTempVariabile = new List<ZonaNonRiscaldata>(DataStoreSopralluoghi.GetInstance.GetAllItems<ZonaNonRiscaldata>(StaticUtils.IDSopralluogoSelected));
        }

        internal ZonaNonRiscaldata GetZonaNonRisc(int id)
        {
            // Returns null when no zone has that KeyId. The list must already be loaded by
            // UpdateListaSorgentiAriaFreddaTempVariabile.
            return ListaSorgentiAriaFreddaTempVariabile.FirstOrDefault(f => f.KeyId == id);
        }

        internal void CopyMese(string text)
        {
            // Accepts either decimal separator by turning commas into dots and parsing with the
            // invariant culture. For example, "12,5" sets all twelve monthly temperatures to 12.5,
            // while text that does not parse leaves every month unchanged.
            if (!double.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
                return;
            SpecificModel.TempSorgenteFreddaPDCGen = value;
            SpecificModel.TempSorgenteFreddaPDCFeb = value;
            SpecificModel.TempSorgenteFreddaPDCMar = value;
            SpecificModel.TempSorgenteFreddaPDCApr = value;
            SpecificModel.TempSorgenteFreddaPDCMag = value;
            SpecificModel.TempSorgenteFreddaPDCGiu = value;
            SpecificModel.TempSorgenteFreddaPDCLug = value;
            SpecificModel.TempSorgenteFreddaPDCAgo = value;
            SpecificModel.TempSorgenteFreddaPDCSet = value;
            SpecificModel.TempSorgenteFreddaPDCOtt = value;
            SpecificModel.TempSorgenteFreddaPDCNov = value;
            SpecificModel.TempSorgenteFreddaPDCDic = value;
        }

        /// <summary>
        /// Adds one record for each pair of column value (35, 45, 55) and row value (-7, 2, 7, 12),
        /// twelve records in all. Power and COP are not set. Rows are the inner loop, so records
        /// are added column by column.
        /// </summary>
        private void NewDefaultPotenzaDatiCopGue()
        {
            List<double> list = new List<double>
            {
                35.0,
                45.0,
                55.0
            };

            foreach (var x in list)
            {
                List<double> list_y = new List<double>
                {
                    -7.0,
                    2.0,
                    7.0,
                    12.0
                };

                foreach (var y in list_y)
                {
                    PotenzaDatiCopGue psg = new PotenzaDatiCopGue
                    {
                        IDSopralluogo = StaticUtils.IDSopralluogoSelected,
                        IDGeneratoreTermico = SpecificModel.KeyId,
                        ColonnaDatiCopGue = x,
                        RigaPotenza = y,
                    };
                    DataStoreSopralluoghi.GetInstance.AddModel(psg);
                }
            }
        }

        /// <summary>
        /// Distinct keeps the first-seen order, so the row order follows the order of the snapshot;
        /// the seeded grid yields -7, 2, 7, 12. Returns null before the snapshot is loaded.
        /// </summary>
        public List<double> GetRowsPrestazioni()
        {
            if (ListaPrestazioniRiscAcs == null) return null;
            return new List<double>(ListaPrestazioniRiscAcs.Select(s => s.RigaPotenza).Distinct());
        }

        /// <summary>
        /// Column counterpart of GetRowsPrestazioni; the seeded grid yields 35, 45, 55.
        /// </summary>
        public List<double> GetColsPrestazioni()
        {
            if (ListaPrestazioniRiscAcs == null) return null;

            return new List<double>(ListaPrestazioniRiscAcs.Select(s => s.ColonnaDatiCopGue).Distinct());
        }

        /// <summary>
        /// Renames a row by rewriting RigaPotenza on every record of this generator that holds the
        /// old value. The flag is true when newValue is already a row in the snapshot; then no
        /// statement runs, so the caller gets true for a clash and false after an update. For
        /// example, oldValue 7 and newValue 10 give SET RigaPotenza = 10 WHERE
        /// IDGeneratoreTermico=key AND RigaPotenza=7.
        /// </summary>
        public bool EditRowPrestazione(double oldValue, double newValue)
        {

            // ToString follows the current culture, so commas are swapped for dots to keep a value
            // such as 7,5 a single number (7.5) inside the SQL text.
            string txtOldV = oldValue.ToString().Replace(',', '.');
            string txtNewV = newValue.ToString().Replace(',', '.');
            bool newNotExist = ListaPrestazioniRiscAcs.FirstOrDefault(f => f.RigaPotenza == newValue) != null;

            if (!newNotExist)
            {
                string sqlIns =
                    $"UPDATE PotenzaDatiCopGue SET RigaPotenza = {txtNewV} WHERE IDGeneratoreTermico={SpecificModel.KeyId} AND RigaPotenza={txtOldV} ";
                DataStoreSopralluoghi.GetInstance.ExecuteSQL(sqlIns);
            }
            return newNotExist;

        }

        /// <summary>
        /// Same as EditRowPrestazione, but for ColonnaDatiCopGue. It returns true and changes
        /// nothing when newValue is already a column.
        /// </summary>
        internal bool EditColPrestazione(double oldValue, double newValue)
        {
            string txtOldV = oldValue.ToString().Replace(',', '.');
            string txtNewV = newValue.ToString().Replace(',', '.');
            bool newNotExist = ListaPrestazioniRiscAcs.FirstOrDefault(f => f.ColonnaDatiCopGue == newValue) != null;

            if (!newNotExist)
            {
                string sqlIns =
                    $"UPDATE PotenzaDatiCopGue SET ColonnaDatiCopGue = {txtNewV} WHERE IDGeneratoreTermico={SpecificModel.KeyId} AND ColonnaDatiCopGue={txtOldV} ";
                DataStoreSopralluoghi.GetInstance.ExecuteSQL(sqlIns);
            }
            return newNotExist;

        }

        /// <summary>
        /// Deletes every record of this generator in that row, one for each column. The value is
        /// written with a dot separator so it compares as a number.
        /// </summary>
        internal void DeleteRowPrestazione(double v)
        {
            string sqlIns =
                $"DELETE FROM PotenzaDatiCopGue WHERE IDGeneratoreTermico={SpecificModel.KeyId} AND RigaPotenza={v.ToString().Replace(',', '.')} ";
            DataStoreSopralluoghi.GetInstance.ExecuteSQL(sqlIns);
        }

        /// <summary>
        /// Deletes every record of this generator in that column, one for each row.
        /// </summary>
        internal void DeleteColPrestazione(double v)
        {
            string sqlIns =
                $"DELETE FROM PotenzaDatiCopGue WHERE IDGeneratoreTermico={SpecificModel.KeyId} AND ColonnaDatiCopGue={v.ToString().Replace(',', '.')} ";
            DataStoreSopralluoghi.GetInstance.ExecuteSQL(sqlIns);
        }

        /// <summary>
        /// Adds a column by creating one record for each distinct row already in the snapshot, each
        /// carrying the new column value. It returns true and adds nothing when the column exists;
        /// with an empty snapshot there are no rows, so nothing is added either.
        /// </summary>
        internal bool AddColPrestazione(double newVal)
        {
            bool exist = ListaPrestazioniRiscAcs.FirstOrDefault(f => f.ColonnaDatiCopGue == newVal) != null;

            if (!exist)
            {
                foreach (var rigas in GetRowsPrestazioni())
                {
                    PotenzaDatiCopGue p = new PotenzaDatiCopGue(StaticUtils.IDSopralluogoSelected)
                    {
                        IDGeneratoreTermico = SpecificModel.KeyId,
                        RigaPotenza = rigas,
                        ColonnaDatiCopGue = newVal
                    };
                    DataStoreSopralluoghi.GetInstance.AddModel(p);
                }
            }
            return exist;
        }

        /// <summary>
        /// Row counterpart of AddColPrestazione: it creates one new record for each existing
        /// distinct column and returns true when the row already exists.
        /// </summary>
        internal bool AddRowPrestazione(double newVal)
        {
            bool exist = ListaPrestazioniRiscAcs.FirstOrDefault(f => f.RigaPotenza == newVal) != null;

            if (!exist)
            {
                foreach (var colon in GetColsPrestazioni())
                {
                    PotenzaDatiCopGue p = new PotenzaDatiCopGue(StaticUtils.IDSopralluogoSelected)
                    {
                        IDGeneratoreTermico = SpecificModel.KeyId,
                        RigaPotenza = newVal,
                        ColonnaDatiCopGue = colon
                    };
                    DataStoreSopralluoghi.GetInstance.AddModel(p);
                }
            }

            return exist;
        }

        /// <summary>
        /// Unlike the base version, this builds the choices from
        /// ConstsCentraleTermica.TipoServizio_IT. It keeps a service when HasHeating, HasAcs or
        /// HasCooling is true for both that service and the owning plant's TipoServizio.
        /// </summary>
        protected override void UpdateListaServizi()
        {
            var listaServizi =
                ConstsCentraleTermica.TipoServizio_IT
                .ToDictionary(pair => pair.Key, pair => pair.Value);

            ListaServiziDisponibili = new Dictionary<int, string>();

            var centrale = DataStoreSopralluoghi.GetInstance.GetItemByID<CentraleTermica>(SpecificModel.IDCentrale);
            bool hasHeating = ConstsCentraleTermica.HasHeating(centrale.TipoServizio);
            bool hasAcs = ConstsCentraleTermica.HasAcs(centrale.TipoServizio);
            bool hasCooling = ConstsCentraleTermica.HasCooling(centrale.TipoServizio);

            foreach (var pair in listaServizi)
            {
                if ((hasHeating && ConstsCentraleTermica.HasHeating(pair.Key)) ||
                    (hasAcs && ConstsCentraleTermica.HasAcs(pair.Key)) ||
                    (hasCooling && ConstsCentraleTermica.HasCooling(pair.Key)))
                {
                    ListaServiziDisponibili.Add(pair.Key, pair.Value);
                }
            }

        }

        /// <summary>
        /// Writes the grid XML and the correction-factor XML onto the item before the base save.
        /// The grid XML reflects the snapshot, so stored changes made since the last
        /// RefreshListaPrestazioniRiscAcs are not included.
        /// </summary>
        public override int AddOrUpdate()
        {
            (Item as GeneratoreTermico).CopGuePDC = GetPDCCopGue();
            (Item as GeneratoreTermico).pdcFattoreCorrettivoEndo = GetpdcFattoreCorrettivoEndo();
            return base.AddOrUpdate();
        }

        /// <summary>
        /// Builds three items with CR values 0.5, 0.7 and 1. The first two take
        /// FattoreCorrettivo50PDC and FattoreCorrettivo70PDC, and a zero factor is written as an
        /// empty Cd; the last has Cd fixed at 1. For example, factors 0.93 and 0 give
        /// &lt;Cd&gt;0.93&lt;/Cd&gt; and &lt;Cd&gt;&lt;/Cd&gt;.
        /// </summary>
        private string GetpdcFattoreCorrettivoEndo()
        {
            string result = Consts.XMLIntestazione;

            string f05 = SpecificModel.FattoreCorrettivo50PDC == 0 ? string.Empty : SpecificModel.FattoreCorrettivo50PDC.ToString().Replace(",", ".");
            string f07 = SpecificModel.FattoreCorrettivo70PDC == 0 ? string.Empty : SpecificModel.FattoreCorrettivo70PDC.ToString().Replace(",", ".");


            result += "<Document>" +
                      "<item><CR>0.5</CR><Cd>" + f05 + "</Cd><P/></item>" +
                      "<item><CR>0.7</CR><Cd>" + f07 + "</Cd><P/></item>" +
                      @"<item><CR>1</CR><Cd>1</Cd><P/></item>" +
                      "</Document>";

            return result;
        }

        /// <summary>
        /// Builds a data section with one row element per distinct RigaPotenza, each holding one
        /// col per distinct column value. It is followed by tc listing the column values and tf
        /// listing the row values, both in the same order as the data. It returns an empty string
        /// while the snapshot is null.
        /// </summary>
        string GetPDCCopGue()
        {
            var rows = GetRowsPrestazioni();
            var cols = GetColsPrestazioni();

            if (rows == null || cols == null)
                return "";

            string result = Consts.XMLIntestazione;
            result += "<Document><data>";

            string tf = "<tf>";

            foreach (var riga in rows)
            {
                result += "<row>";
                tf += $"<item>{riga.ToString().Replace(",", ".")}</item>";

                foreach (var colonna in cols)
                {
	                // A pair with no record becomes an empty col element, so every row keeps the
	                // same number of columns.
	                PotenzaDatiCopGue specPDC = ListaPrestazioniRiscAcs.FirstOrDefault(f =>
		                f.RigaPotenza == riga && f.ColonnaDatiCopGue == colonna);

	                if (specPDC != null)
	                {
		                result += "<col>";

		                // Zero is written as an empty element; for example, power 5.2 with COP 0
		                // gives <col><P>5.2</P><COP/></col>.
		                if (specPDC.ValorePotenza != 0)
		                {
			                result +=
				                $"<P>{specPDC.ValorePotenza.ToString().Replace(",", ".")}</P>";
		                }
		                else
		                {
			                result += @"<P/>";
		                }

		                if (specPDC.ValoreDatiCopGue != 0)
		                {
			                result +=
				                $"<COP>{specPDC.ValoreDatiCopGue.ToString().Replace(",", ".")}</COP>";
		                }
		                else
		                {
			                result += @"<COP/>";
		                }

		                result += "</col>";
	                }
	                else
	                {
		                result += @"<col/>";
	                }

                }

                result += "</row>";
            }

            result += "</data>";

            tf += "</tf>";


            string tc = @"<tc>";
            foreach (var col in cols)
            {
                tc += $"<item>{col.ToString().Replace(",", ".")}</item>";
            }

            tc += "</tc>";

            // tc comes before tf in the output, although tf was filled during the row loop.
            result += tc + tf + "</Document>";

            return result;
        }
    }

    /// <summary>
    /// Editor whose list of versions depends on SpecificModel.TipoScaldaAcqua.
    /// </summary>
    public class GeneratoreTermicoScaldaAcquaViewModel : GeneratoreTermicoViewModel
    {
        bool showVersione;
        public bool ShowVersione
        {
            get => showVersione;
            set => SetProperty(ref showVersione, value);
        }
        public Dictionary<int, string> ListaVersioni { get; private set; }

        bool isEnabledCombustibile;
        public bool IsEnabledCombustibile
        {
            get => isEnabledCombustibile;
            set => SetProperty(ref isEnabledCombustibile, value);
        }

        public GeneratoreTermicoScaldaAcquaViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null) : base(item, isNew, listViewModel)
        {
            RefreshVersione();
        }

        /// <summary>
        /// Versions are shown unless TipoScaldaAcqua is 0 or 3. Type 4 uses
        /// VersioneFuocoDirettoScaldaAcqua_IT and any other shown type uses
        /// VersioneAGasScaldaAcqua_IT. When versions are hidden the list is empty rather than null.
        /// ListaVersioni is rebuilt only here, so call this again after the type changes.
        /// </summary>
        public void RefreshVersione()
        {
            ShowVersione = SpecificModel.TipoScaldaAcqua != 0 && SpecificModel.TipoScaldaAcqua != 3;
            if (ShowVersione)
            {
                if (SpecificModel.TipoScaldaAcqua == 4)
                {
                    ListaVersioni = ConstsGeneratoreTermico.VersioneFuocoDirettoScaldaAcqua_IT.ToDictionary(k => k.Key, v => v.Value);
                }
                else
                {
                    ListaVersioni = ConstsGeneratoreTermico.VersioneAGasScaldaAcqua_IT.ToDictionary(k => k.Key, v => v.Value);
                }
            }
            else
            {
                ListaVersioni = new Dictionary<int, string>();
            }
        }
    }
    /// <summary>
    /// Editor whose save writes AlbedoMedioMensileExport before the base save.
    /// </summary>
    public class GeneratoreTermicoSolareTermicoViewModel : GeneratoreTermicoViewModel
    {
        private bool isEnabledTipologia;
        public bool IsEnabledTipologia
        {
            get => isEnabledTipologia;
            set => SetProperty(ref isEnabledTipologia, value);
        }

        public GeneratoreTermicoSolareTermicoViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null) : base(item, isNew, listViewModel)
        {
        }

        public override int AddOrUpdate()
        {
            string result = "";
            for (int i = 0; i < 12; i++)
            {
                // "F" writes a fixed-point value with the current culture's default number of
                // decimals. Commas become dots, so the text does not depend on the device's
                // decimal separator.
                result += (Item as GeneratoreTermico).AlbedoMedioMensileST.ToString("F").Replace(",",".");
            }

            (Item as GeneratoreTermico).AlbedoMedioMensileExport = result;
            return base.AddOrUpdate();
        }
    }

    /// <summary>
    /// Base editor for every generator type. It holds the fuel and service choice lists and builds
    /// the summary Detail text on save.
    /// </summary>
    public class GeneratoreTermicoViewModel : ItemDetailViewModel
    {
        public Dictionary<int, string> ListaCombustibili { get; private set; }

        public Dictionary<int, string> ListaServiziDisponibili { get; protected set; }

        bool isUbicazioneVisible;
        public bool IsUbicazioneVisible
        {
            get => isUbicazioneVisible;
            set => SetProperty(ref isUbicazioneVisible, value);
        }

        bool showCombustibile;
        public bool ShowCombustibile
        {
            get => showCombustibile;
            set => SetProperty(ref showCombustibile, value);
        }

        bool showHeating;
        public bool ShowHeating
        {
            get => showHeating;
            set => SetProperty(ref showHeating, value);
        }
        bool showWater;
        public bool ShowWater
        {
            get => showWater;
            set => SetProperty(ref showWater, value);
        }

        /// <summary>
        /// The same object as Item, cast once in the constructor; all subclasses read and write
        /// generator fields through it.
        /// </summary>
        protected GeneratoreTermico SpecificModel;

        public string TitoloGeneratore { get; private set; }

        public GeneratoreTermicoViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null) : base(item, isNew, listViewModel)
        {
            // Assigned first because UpdateListaCombustibili, the title lookup and
            // UpdateListaServizi (including overrides) all read it.
            SpecificModel = (GeneratoreTermico)Item;

            UpdateListaCombustibili();
            TitoloGeneratore = Localization.LabelTermicGenerator.ToUpper() + " "+ConstsCentraleTermica.TipoGeneratoreTermico_IT[SpecificModel.TipoGeneratoreTermico].ToUpper();

            UpdateListaServizi();
        }

        /// <summary>
        /// Starts from the full Combustibile_IT table on every call. An electric generator keeps
        /// every entry, and a new one has Combustibile set to 0. Any other type loses key 0 when
        /// noEnergiaElettrica is true or its type is 1, 3 or 4.
        /// </summary>
        public void UpdateListaCombustibili(bool noEnergiaElettrica=false)
        {
            ListaCombustibili =
                ConstsGeneratoreTermico.Combustibile_IT
                .ToDictionary(k => k.Key, v => v.Value);

            if (SpecificModel.TipoGeneratoreTermico == (int)Models.TipoGeneratoreTermico.GeneratoreElettrico)
            {
                if (IsNew)
                {
                    SpecificModel.Combustibile = 0;
                }
            }
            else
            {
                List<int> listNotEE = new List<int> { 1, 3, 4 };
                if (noEnergiaElettrica || listNotEE.Contains(SpecificModel.TipoGeneratoreTermico))
                {
                    ListaCombustibili.Remove(0);
                }
            }


        }

        /// <summary>
        /// Only new items are added to the list view model. Solar thermal generators are inserted
        /// at the top and other types are appended through AddRange; with no ListViewModel, nothing
        /// happens.
        /// </summary>
        protected override void AddModelToList(Item item)
        {
            if (IsNew)
            {
                var gt = item as GeneratoreTermico;
                if (gt.TipoGeneratoreTermico == (int)Models.TipoGeneratoreTermico.SolareTermico)
                {
                    ListViewModel?.Items.Insert(0, gt);
                    return;
                }

                var listAdd = new ObservableRangeCollection<GeneratoreTermico>
                {
                    gt
                };

                ListViewModel?.Items.AddRange(listAdd, NotifyCollectionChangedAction.Add);
            }
        }

        public override int AddOrUpdate()
        {
            // Detail becomes the type label, followed by " - " and the fuel label when the type is
            // not solar thermal and Combustibile is above 0. A fuel of 0 leaves only the type
            // label.
            Item.Detail = ConstsCentraleTermica.TipoGeneratoreTermico_IT[SpecificModel.TipoGeneratoreTermico];
            if (SpecificModel.TipoGeneratoreTermico != (int)Models.TipoGeneratoreTermico.SolareTermico)
            {
                if (SpecificModel.Combustibile > 0)
                {
                    Item.Detail += " - " + ConstsGeneratoreTermico.Combustibile_IT[SpecificModel.Combustibile];
                }
            }

            // The tipologia and stato fields are copied only when the fuel has an entry in those
            // tables; otherwise they keep their previous values.
            if (ConstsGeneratoreTermico.CombustibileTipologia_IT.Keys.ToList().Contains(SpecificModel.Combustibile))
                SpecificModel.combustibileTipologia = ConstsGeneratoreTermico.CombustibileTipologia_IT[SpecificModel.Combustibile];

            if(ConstsGeneratoreTermico.CombustibileStato_IT.Keys.ToList().Contains(SpecificModel.Combustibile))
                SpecificModel.combustibileStato = ConstsGeneratoreTermico.CombustibileStato_IT[SpecificModel.Combustibile];


            return base.AddOrUpdate();
        }

        public IEnumerable<Accumulo> GetListAccumuli()
        {
            // Reads from storage on every call, so the result reflects the accumulators currently
            // stored for SpecificModel.IDCentrale.
            return DataStoreSopralluoghi.GetInstance.GetAllAccumuliOfCentraleTermica(SpecificModel.IDCentrale);
        }

        /// <summary>
        /// Starts from ServiziGeneratoreTermico_IT and removes keys based on the plant's
        /// TipoServizio. Key 1 goes without heating, key 2 goes when HasAcs is false, and key 3
        /// goes unless both are present. For example, a heating-only plant keeps key 1 and every
        /// key other than 2 and 3.
        /// </summary>
        protected virtual void UpdateListaServizi()
        {
            ListaServiziDisponibili =
                ConstsGeneratoreTermico.ServiziGeneratoreTermico_IT
                .ToDictionary(pair => pair.Key, pair => pair.Value);

            var centrale = DataStoreSopralluoghi.GetInstance.GetItemByID<CentraleTermica>(SpecificModel.IDCentrale);
            bool hasHeating = ConstsCentraleTermica.HasHeating(centrale.TipoServizio);
            bool hasAcs = ConstsCentraleTermica.HasAcs(centrale.TipoServizio);

            if (!hasHeating)
            {
                ListaServiziDisponibili.Remove(1);
            }
            if (!hasAcs)
            {
                ListaServiziDisponibili.Remove(2);
            }
            if (!(hasHeating && hasAcs))
            {
                ListaServiziDisponibili.Remove(3);
            }
        }

    }
}
