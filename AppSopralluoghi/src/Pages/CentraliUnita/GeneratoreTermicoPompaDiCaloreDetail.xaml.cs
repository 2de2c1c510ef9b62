using System;
using System.Collections.Generic;
using System.Linq;
using AppSopralluoghi.Models;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.CentraliUnita;
using AppSopralluoghi.Views;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GeneratoreTermicoPompaDiCaloreDetail : BaseItemDetail
    {
        private PopupNewEditDouble NewEditPopup;
        private double LastNewEditValue;
        private GeneratoreTermicoPDCViewModel SpecificViewModel => BindingContext as GeneratoreTermicoPDCViewModel;
        private GeneratoreTermico SpecificModel => SpecificViewModel.Item as GeneratoreTermico;
        public string DicituraCopGue { get; private set; }

        public GeneratoreTermicoPompaDiCaloreDetail(ItemDetailViewModel viewModel) : base (viewModel)
        {
            InitializeComponent();
            InitPicker();
            Title = SpecificViewModel.TitoloGeneratore;
            // The label is set before the table is built and before the panel title is extended,
            // since both read it; 0 is the only value that gives "COP".
            DicituraCopGue = (SpecificModel.TipoMacchinaPDC == 0) ? "COP" : "GUE";
            RefreshPrestazioniCopGue();
            // The title is appended to once, at construction; the TipoMacchinaPDC picker callback
            // changes DicituraCopGue later but does not update this text.
            PrestazioniPanel.TextView += " - Potenza erogata [kW]/dati " + DicituraCopGue;
            // Every entry added to ValuesToCheck is validated by the base page.
            ValuesToCheck.Add(entryCaricoMinimoModulazione);

            ValuesToCheck.Add(entryTOL);
            ValuesToCheck.Add(entryTemperaturaBivalente);
            ValuesToCheck.Add(entryToff);
            ValuesToCheck.Add(entryTCutoff);
            ValuesToCheck.Add(entryTCutOffWaterPDC);

            ValuesToCheck.Add(entryEer100);
            ValuesToCheck.Add(entryEer75);
            ValuesToCheck.Add(entryEer50);
            ValuesToCheck.Add(entryEer25);

            ValuesToCheck.Add(entryPotenzaTermicaNominale);
            ValuesToCheck.Add(entryTempIngressoAcquaCondensatore);
            ValuesToCheck.Add(entryTempUscitaAcquaEvaporatore);
            ValuesToCheck.Add(entryFattoreCorrettivo50);
            ValuesToCheck.Add(entryFattoreCorrettivo70);
            ValuesToCheck.Add(entryGen);
            ValuesToCheck.Add(entryFeb);
            ValuesToCheck.Add(entryMar);
            ValuesToCheck.Add(entryApr);
            ValuesToCheck.Add(entryMag);
            ValuesToCheck.Add(entryGiu);
            ValuesToCheck.Add(entryLug);
            ValuesToCheck.Add(entryAgo);
            ValuesToCheck.Add(entrySet);
            ValuesToCheck.Add(entryOtt);
            ValuesToCheck.Add(entryNov);
            ValuesToCheck.Add(entryDic);
            ValuesToCheck.Add(entryPotenzaElettricaAusiliariPDC);
            // Android and iOS use different plus-icon files for the add buttons.
            if (Device.RuntimePlatform == Device.Android)
            {
                btnAddTempPozzoCaldo.ImageSource = new FileImageSource { File = Consts.PlusIcon };
                btnAddTempSorgFredda.ImageSource = new FileImageSource { File = Consts.PlusIcon };
            }
            else
            {
                btnAddTempPozzoCaldo.ImageSource = new FileImageSource { File = Consts.PlusIconiOS };
                btnAddTempSorgFredda.ImageSource = new FileImageSource { File = Consts.PlusIconiOS };
            }
        }
        protected override string GetDefaultName()
        {
            return Resx.Localization.LabelShortPompaDiCalore;
        }
        /// <summary>
        /// Each picker is bound to a dictionary; the callback stores the key at the selected index
        /// back into the model. This relies on Keys.ToList() keeping the same order as the items
        /// the picker shows.
        /// </summary>
        private void InitPicker()
        {
            StaticUtils.SetPickerToDictionary(tipoServizi, SpecificViewModel.ListaServiziDisponibili, SpecificModel.ServiziGeneratoreTermico, () =>
            {
                SpecificModel.ServiziGeneratoreTermico = SpecificViewModel.ListaServiziDisponibili.Keys.ToList()[tipoServizi.SelectedIndex];
                // Service codes 1 and 3 show heating fields, and 2 and 3 show hot-water fields.
                SpecificViewModel.ShowHeating = new List<int>() { 1, 3 }.Contains(SpecificModel.ServiziGeneratoreTermico);
                SpecificViewModel.ShowWater = new List<int>() { 2, 3 }.Contains(SpecificModel.ServiziGeneratoreTermico);
                SpecificViewModel.ShowPrestazioniRiscAcs = ConstsCentraleTermica.HasHeating(SpecificModel.ServiziGeneratoreTermico) || ConstsCentraleTermica.HasAcs(SpecificModel.ServiziGeneratoreTermico);
                SpecificViewModel.ShowCooling = ConstsCentraleTermica.HasCooling(SpecificModel.ServiziGeneratoreTermico);
                RefreshPrestazioniCopGue();
            },
            SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerTipoPompa, ConstsGeneratoreTermico.TipoPompaPDC_IT, SpecificModel.TipoPompaPDC, () =>
            {
                SpecificModel.TipoPompaPDC = ConstsGeneratoreTermico.TipoPompaPDC_IT.Keys.ToList()[pickerTipoPompa.SelectedIndex];
                // The source (outdoor) side is air for air-air and air-water; the delivery
                // (indoor) side is air for every *-Aria type. The condenser inlet temperature is
                // shown only when the source side is not air.
                SpecificViewModel.IsEsternoAria = new List<TipoPompaPDC>() { TipoPompaPDC.AriaAria, TipoPompaPDC.AriaAcqua }.Contains((TipoPompaPDC)SpecificModel.TipoPompaPDC);
                SpecificViewModel.IsInternoAria = new List<TipoPompaPDC>() { TipoPompaPDC.AriaAria, TipoPompaPDC.AcquaAria, TipoPompaPDC.TerrenoAria }.Contains((TipoPompaPDC)SpecificModel.TipoPompaPDC);
                SpecificViewModel.ShowTempIngrAcquaCondens = !SpecificViewModel.IsEsternoAria;
                SpecificViewModel.ShowTempUscAcquaEvaporatore = new List<TipoPompaPDC>() { TipoPompaPDC.AcquaAcqua, TipoPompaPDC.AriaAcqua, TipoPompaPDC.TerrenoAcqua }.Contains((TipoPompaPDC)SpecificModel.TipoPompaPDC);
            },
            SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerTipoMacchina, ConstsGeneratoreTermico.TipoMacchinaPDC_IT, SpecificModel.TipoMacchinaPDC, () =>
            {
                SpecificModel.TipoMacchinaPDC = ConstsGeneratoreTermico.TipoMacchinaPDC_IT.Keys.ToList()[pickerTipoMacchina.SelectedIndex];
                // Only type 1 is endothermic, and only type 0 counts as electric, so any other
                // value is neither.
                SpecificViewModel.IsCompressoreEndotermico = SpecificModel.TipoMacchinaPDC == 1;
                bool isElettrica = SpecificModel.TipoMacchinaPDC == 0;
                DicituraCopGue = isElettrica ? "COP" : "GUE";
                // The fuel list is rebuilt for the new machine type, and the picker gets a fresh
                // item source before its index is set.
                SpecificViewModel.UpdateListaCombustibili(!isElettrica);
                pickerCombustibilePDC.ItemsSource = SpecificViewModel.ListaCombustibili.ToList();
                SpecificViewModel.IsEnabledCombustibile = !isElettrica;
                if (isElettrica)
                {
                    // Electric machines select fuel key 0. IndexOf returns -1 if that key is
                    // missing from the rebuilt list, which leaves the picker without a selection.
                    pickerCombustibilePDC.SelectedIndex = SpecificViewModel.ListaCombustibili.Keys.ToList().IndexOf(0);
                }
                else
                {
                    // For non-electric machines the first listed fuel is chosen.
                    pickerCombustibilePDC.SelectedIndex = 0;
                }
            },
            SpecificViewModel.IsNew);
            StaticUtils.SetPickerToDictionary(pickerCombustibilePDC, SpecificViewModel.ListaCombustibili, SpecificModel.Combustibile, () =>
            {
                SpecificModel.Combustibile = SpecificViewModel.ListaCombustibili.Keys.ToList()[pickerCombustibilePDC.SelectedIndex];
            },
            SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerFunzionamento, ConstsGeneratoreTermico.FunzionamentoPDC_IT, SpecificModel.FunzionamentoPDC, () =>
            {
                SpecificModel.FunzionamentoPDC = ConstsGeneratoreTermico.FunzionamentoPDC_IT.Keys.ToList()[pickerFunzionamento.SelectedIndex];
                SpecificViewModel.IsModulante =  SpecificModel.FunzionamentoPDC == 1;
            },
            SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerModalita, ConstsGeneratoreTermico.ModalitaPDC_IT, SpecificModel.ModalitaPDC, () =>
            {
                SpecificModel.ModalitaPDC = ConstsGeneratoreTermico.ModalitaPDC_IT.Keys.ToList()[pickerModalita.SelectedIndex]; 
            },
            SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerSorgenteAria, ConstsGeneratoreTermico.TipoSorgenteFreddaPDC_IT, SpecificModel.TipoSorgenteFreddaPDC, () =>
            {
                SpecificModel.TipoSorgenteFreddaPDC = ConstsGeneratoreTermico.TipoSorgenteFreddaPDC_IT.Keys.ToList()[pickerSorgenteAria.SelectedIndex];
                // Cold-source type 1 (constant temperature) clears the air intake zone. Type 2
                // (variable temperature) reloads the list of unheated zones to pick from.
                SpecificViewModel.ShowSorgenteFreddaTempCostante = (SpecificModel.TipoSorgenteFreddaPDC == 1);
                if (SpecificViewModel.ShowSorgenteFreddaTempCostante)
                {
                    SpecificModel.ZonaPrelievoAriaPDC = 0;
                }
                SpecificViewModel.ShowSorgenteFreddaTempVariabile = (SpecificModel.TipoSorgenteFreddaPDC == 2);
                if (SpecificViewModel.ShowSorgenteFreddaTempVariabile)
                {
                    SpecificViewModel.UpdateListaSorgentiAriaFreddaTempVariabile();
                    pickerZonaPrelievoTemperaturaVariabile.ItemsSource = SpecificViewModel.ListaSorgentiAriaFreddaTempVariabile;
                }
            },
            SpecificViewModel.IsNew);

            // The zone handler is attached whatever the source, so a zone chosen after switching
            // the source to variable temperature is saved too.
            pickerZonaPrelievoTemperaturaVariabile.SelectedIndexChanged += PickerZonaPrelievoTemperaturaVariabile_SelectedIndexChanged;
            if (SpecificViewModel.ShowSorgenteFreddaTempVariabile)
            {
                pickerZonaPrelievoTemperaturaVariabile.ItemsSource = SpecificViewModel.ListaSorgentiAriaFreddaTempVariabile;
                var selected = SpecificViewModel.GetZonaNonRisc(SpecificModel.ZonaPrelievoAriaPDC);
                if (selected != null)
                {
                    // The saved zone is selected only if the view model still resolves it to an
                    // item in the list.
                    pickerZonaPrelievoTemperaturaVariabile.SelectedIndex = SpecificViewModel.ListaSorgentiAriaFreddaTempVariabile.IndexOf(selected);
                }
            }
        }
        private void PickerZonaPrelievoTemperaturaVariabile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 (no selection) is ignored so the stored zone is not overwritten.
            if (pickerZonaPrelievoTemperaturaVariabile.SelectedIndex >= 0)
                SpecificModel.ZonaPrelievoAriaPDC = ((ZonaNonRiscaldata)pickerZonaPrelievoTemperaturaVariabile.SelectedItem).KeyId;
        }
        private async void btnCopyMonth_Clicked(object sender, EventArgs e)
        {
            NewEditPopup = new PopupNewEditDouble("Inserimento temperatura di sorgente fredda (°C)", 0, () =>
            {
                // The popup value is written into the January entry and then passed to CopyMese,
                // which spreads it across the months.
                SpecificViewModel.CopyMese(entryGen.TextView = NewEditPopup.EntryValore.TextView);
            }, 
            1, 99.9, 0);
            await Navigation.PushPopupAsync(NewEditPopup, false);
        }
        private void RefreshPrestazioniCopGue()
        {
            // The view model list must be refreshed before the grid is read, because the rows,
            // columns and cells below all come from it.
            SpecificViewModel.RefreshListaPrestazioniRiscAcs();
            // When the selected services include neither heating nor hot water the table is hidden
            // and left as it was.
            gridPrestazioni.IsVisible = ConstsCentraleTermica.HasHeating(SpecificModel.ServiziGeneratoreTermico) ||
                                        ConstsCentraleTermica.HasAcs(SpecificModel.ServiziGeneratoreTermico);
            if (!gridPrestazioni.IsVisible)
                return;
            // The grid is rebuilt from scratch each time, so children and definitions are cleared
            // first, otherwise rows and columns would pile up on every refresh.
            gridPrestazioni.Children.Clear();
            gridPrestazioni.RowDefinitions.Clear();
            gridPrestazioni.ColumnDefinitions.Clear();
            var listaPotenze = SpecificViewModel.GetRowsPrestazioni();
            // This extra row and the fixed 50-wide column added below hold the headers; the data
            // columns are 120 wide.
            gridPrestazioni.RowDefinitions.Add(new RowDefinition());
            foreach (var pot in listaPotenze)
            {
                gridPrestazioni.RowDefinitions.Add(new RowDefinition());
            }
            var listaDatiCopGue = SpecificViewModel.GetColsPrestazioni();
            gridPrestazioni.ColumnDefinitions.Add(new ColumnDefinition() { Width = 50 });
            foreach (var pot in listaDatiCopGue)
            {
                gridPrestazioni.ColumnDefinitions.Add(new ColumnDefinition() { Width = 120 });
            }

            int indRow = 0;
            int indCol = 0;

            // Both header lists get a leading 0 so the loops below have a slot for the header row
            // and header column. The grid definitions are already added, so this extra entry is
            // the reason there is one more row and one more column than data items: with 3 powers
            // and 4 COP/GUE points the grid is 4 rows by 5 columns.
            listaDatiCopGue.Insert(0, 0);
            listaPotenze.Insert(0, 0);
            foreach (var riga in listaPotenze)
            {
                indCol = 0;
                foreach (var colonna in listaDatiCopGue)
                {
                    // Cell (0,0) is left empty on purpose: only the first column gets power labels
                    // and only the first row gets COP/GUE labels.
                    if (indCol == 0 && indRow > 0)
                    {
                        gridPrestazioni.Children.Add(GetCell(riga, null), indCol, indRow);
                    }
                    if (indRow == 0 && indCol > 0)
                    {
                        gridPrestazioni.Children.Add(GetCell(null, colonna), indCol, indRow);
                    }
                    if (indRow > 0 && indCol > 0)
                    {
                        // A data cell is added only when a performance entry matches both the row
                        // power and the column value; missing pairs leave a blank cell.
                        var prestazione = SpecificViewModel.ListaPrestazioniRiscAcs.FirstOrDefault(f => f.RigaPotenza == riga && f.ColonnaDatiCopGue == colonna);
                        if (prestazione != null)
                        {
                            gridPrestazioni.Children.Add(GetCell(prestazione), indCol, indRow);
                        }
                    }
                    indCol++;
                }
                indRow++;
            }
        }
    }
}
