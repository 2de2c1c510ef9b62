/*
 * Page for editing a zone. It puts a vertical button toolbar and a content area into
 * ZonaContainer, then creates seven panels bound to the ZonaViewModel; clicking a button swaps the
 * matching panel into the content area. The Impianto checkboxes show or hide the toolbar buttons
 * for their sections. The classification picker decides whether ACS is enabled and whether
 * lighting is shown. When the page disappears, picker selections are copied back into the Zona
 * model.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.CentraliUnita;
using AppSopralluoghi.Views;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static AppSopralluoghi.Statics.Consts;
using static AppSopralluoghi.Statics.ConstsZona;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZonaDetail : BaseItemDetail
    {
        /// <summary>
        /// Indexed like the toolbar buttons: 0 Involucro, 1 Impianto, 2 Riscaldamento, 3
        /// AcquaCalda, 4 Raffrescamento, 5 Illuminazione, 6 CentraliEGruppiDiTrasporto.
        /// ZoneButtonNumber must therefore be at least 7.
        /// </summary>
        ContentView[] Pannelli;

        VerticalButtonsView ButtonToolbar; ContentView MainContent;

        Views.PagesPanels.ZonaPanels.Involucro PanelInvolucro = null;
        Views.PagesPanels.ZonaPanels.Impianto PanelImpianto = null;
        Views.PagesPanels.ZonaPanels.Riscaldamento PanelRiscaldamento = null;
        Views.PagesPanels.ZonaPanels.AcquaCalda PanelAcquaCalda = null;
        Views.PagesPanels.ZonaPanels.Raffrescamento PanelRaffrescamento = null;
        Views.PagesPanels.ZonaPanels.Illuminazione PanelIlluminazione = null;
        Views.PagesPanels.ZonaPanels.CentraliEGruppiDiTrasporto PanelCentraliEGruppiTrasporto = null;

        /// <summary>
        /// Both helpers cast on every read; if BindingContext is not a ZonaViewModel,
        /// SpecificViewModel is null and SpecificModel throws.
        /// </summary>
        private new ZonaViewModel SpecificViewModel { get { return base.BindingContext as ZonaViewModel; } }
        private new Zona SpecificModel { get { return SpecificViewModel.Item as Zona; } }

        public ZonaDetail(ItemDetailViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();

            Pannelli = new ContentView[ZoneButtonNumber];

            // The toolbar must exist before the picker handler and the check commands run, since
            // both call ButtonToolbar.ChangeVisibility.
            ButtonToolbar = new VerticalButtonsView()
            {
                MinimumWidthRequest = 60,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.FillAndExpand,                
                OnButtonClick = ButtonClickCallback
            };

            // Added first, so it comes before MainContent in ZonaContainer's child order.
            ZonaContainer.Children.Add(ButtonToolbar);

            MainContent = new ContentView()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Margin = 10
            };

            ZonaContainer.Children.Add(MainContent);

            // Involucro is the only panel that also receives the page itself.
            Pannelli[0] = PanelInvolucro = new Views.PagesPanels.ZonaPanels.Involucro(SpecificViewModel, this);

            PanelInvolucro.PickerClassificazione.SelectedIndexChanged += pickerClassificazione_SelectedIndexChanged;

            // Called once with null arguments, which the handler never reads, so the model and ACS
            // flags match the picker's initial index.
            pickerClassificazione_SelectedIndexChanged(null, null);

            Pannelli[1] = PanelImpianto = new Views.PagesPanels.ZonaPanels.Impianto(SpecificViewModel);

            // Each command only syncs one toolbar button with its checkbox; the calls below apply
            // the initial checkbox states.
            PanelImpianto.CheckRiscaldamento.Command = new Command(checkRiscaldamentoCommand);
            PanelImpianto.CheckAcquaCalda.Command = new Command(checkAcquaCaldaCommand);
            PanelImpianto.CheckRaffrescamento.Command = new Command(checkRaffrescamentoCommand);
            PanelImpianto.CheckIlluminazione.Command = new Command(checkIlluminazioneCommand);

            checkRiscaldamentoCommand();
            checkAcquaCaldaCommand();
            checkRaffrescamentoCommand();
            checkIlluminazioneCommand();

            // Numeric entries are registered in the inherited ValuesToCheck list, panel by panel.
            ValuesToCheck.Add(PanelImpianto.EntryFCve);
            ValuesToCheck.Add(PanelImpianto.EntryPortataAriaNotturna);
            ValuesToCheck.Add(PanelImpianto.EntryTempImmissioneAriaEstiva);
            ValuesToCheck.Add(PanelImpianto.EntryTempImmissioneAriaInvernale);

            Pannelli[2] = PanelRiscaldamento = new Views.PagesPanels.ZonaPanels.Riscaldamento() { BindingContext = SpecificViewModel };

            ValuesToCheck.Add(PanelRiscaldamento.EntryPotenzaAusiliari);
            ValuesToCheck.Add(PanelRiscaldamento.EntryNumeroUnita);
            ValuesToCheck.Add(PanelRiscaldamento.EntryPotenzaUnitaria);
            ValuesToCheck.Add(PanelRiscaldamento.EntryTempMandataRisc);
            ValuesToCheck.Add(PanelRiscaldamento.EntryTempRitornoRisc);
            ValuesToCheck.Add(PanelRiscaldamento.EntryPortataDistrRisc);
            ValuesToCheck.Add(PanelRiscaldamento.EntryRendimentoDistribuzioneRisc);
            ValuesToCheck.Add(PanelRiscaldamento.EntryPotenzaAuxPerditeRisc);
            ValuesToCheck.Add(PanelRiscaldamento.EntryPotenzaAuxRisc);

            Pannelli[3] = PanelAcquaCalda = new Views.PagesPanels.ZonaPanels.AcquaCalda() { BindingContext = SpecificViewModel };

            ValuesToCheck.Add(PanelAcquaCalda.EntryPotenzaAusiliariAcs);

            Pannelli[4] = PanelRaffrescamento = new Views.PagesPanels.ZonaPanels.Raffrescamento(SpecificViewModel);

            ValuesToCheck.Add(PanelRaffrescamento.EntryPotenzaAusiliari);
            ValuesToCheck.Add(PanelRaffrescamento.EntryNumeroUnita);
            ValuesToCheck.Add(PanelRaffrescamento.EntryPotenzaUnitaria);
            ValuesToCheck.Add(PanelRaffrescamento.EntryTempMandataRaffr);
            ValuesToCheck.Add(PanelRaffrescamento.EntryTempRitornoRaffr);
            ValuesToCheck.Add(PanelRaffrescamento.EntryPortataDistrRaffr);
            ValuesToCheck.Add(PanelRaffrescamento.EntryRendimentoDistribuzioneRaffr);
            ValuesToCheck.Add(PanelRaffrescamento.EntryPotenzaAuxPerditeRaffr);
            ValuesToCheck.Add(PanelRaffrescamento.EntryPotenzaAuxRaffr);

            Pannelli[5] = PanelIlluminazione = new Views.PagesPanels.ZonaPanels.Illuminazione(SpecificViewModel);

            Pannelli[6] = PanelCentraliEGruppiTrasporto = new Views.PagesPanels.ZonaPanels.CentraliEGruppiDiTrasporto() { BindingContext = SpecificViewModel };

            // A chained assignment that sets all three display flags to false.
            SpecificViewModel.ShowMetodoCalcoloPerditeERendimentoDistribuzioneRisc = SpecificViewModel.ShowMetodoCalcoloPerditeERendimentoDistribuzioneRaffr = SpecificViewModel.ShowValoriImpostatiPerLutenza = false;

            // Highlights button 0 and shows the Involucro panel by calling the click callback
            // directly.
            ButtonToolbar.ChangeSelected(0); ButtonClickCallback(0);
        }  

        protected override void OnDisappearing()
        {
            // SelectedIndex is -1 when a picker has no selection, and that value is stored
            // unchanged. The copies happen before base.OnDisappearing runs.
            SpecificModel.Ventilazione = PanelImpianto.PickerVentilazione.SelectedIndex;

            SpecificModel.CaratteristicheRegolazioneRiscaldamento = PanelRiscaldamento.PickerCaratteristiche.SelectedIndex; SpecificModel.TipoTerminaliRaffrescamento = PanelRaffrescamento.PickerTipoTerminali.SelectedIndex;

            SpecificModel.TipoControllo = PanelIlluminazione.PickerTipoControllo.SelectedIndex; SpecificModel.TipoSistema = PanelIlluminazione.PickerTipoSistema.SelectedIndex;

            base.OnDisappearing();
        }

        /// <summary>
        /// Classification E1_1 or E1_2 turns ACS off and lighting off, forces AcquaCalda on and
        /// shows its button. Any other index, including -1, enables both ACS and lighting and
        /// leaves AcquaCalda unchanged.
        /// </summary>
        private void pickerClassificazione_SelectedIndexChanged(object sender, EventArgs e)
        {
            SpecificModel.Classificazione = PanelInvolucro.PickerClassificazione.SelectedIndex;

            SpecificViewModel.isACSEnabled =
            !(new List<ClassificazioneZona>() { ClassificazioneZona.E1_1, ClassificazioneZona.E1_2 })
                .Contains((ClassificazioneZona)SpecificModel.Classificazione);

            // With ACS disabled the model still gets AcquaCalda set to true; the checkbox value is
            // forced rather than cleared, and its section button shown as the checkbox would.
            if (!SpecificViewModel.isACSEnabled) { SpecificModel.AcquaCalda = true; ButtonToolbar.ChangeVisibility(ModeZona.AcquaCalda, true); }

            // Lighting visibility follows the ACS flag exactly.
            SpecificViewModel.showIlluminazione = SpecificViewModel.isACSEnabled;
        }

        private void checkRiscaldamentoCommand()
        {
            ButtonToolbar.ChangeVisibility(ModeZona.Riscaldamento, PanelImpianto.CheckRiscaldamento.Checked);
        }

        private void checkAcquaCaldaCommand()
        {
            ButtonToolbar.ChangeVisibility(ModeZona.AcquaCalda, PanelImpianto.CheckAcquaCalda.Checked);
        }

        private void checkRaffrescamentoCommand()
        {
            // The ModeZona member for this section is named Raffreddamento.
            ButtonToolbar.ChangeVisibility(ModeZona.Raffreddamento, PanelImpianto.CheckRaffrescamento.Checked);
        }

        private void checkIlluminazioneCommand()
        {
            ButtonToolbar.ChangeVisibility(ModeZona.Illuminazione, PanelImpianto.CheckIlluminazione.Checked);
        }

        void ButtonClickCallback(int index)
        {
            // The index comes from the toolbar and must lie within Pannelli; a slot that was never
            // filled leaves the content area empty.
            MainContent.Content = null; MainContent.Content = Pannelli[index];
        }

        protected override string GetDefaultName()
        {
            // The default name is the localized short label for a zone.
            return Localization.LabelShortZone;
        }
    }
}
