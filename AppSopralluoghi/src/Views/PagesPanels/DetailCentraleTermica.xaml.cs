/*
 * Shows and edits one thermal plant record, bound to a CentraleTermicaViewModel whose Item is a
 * CentraleTermica. When the binding context is set, it enables the distribution panels, hands the
 * context to the heating panel, fills each picker from a constant table or view-model list and
 * hooks handlers that write the chosen value back into the model. Layout switches between
 * horizontal and vertical with the allocated size, SetAsReadonly locks the main inputs, and the
 * public properties let the view model reach the inner controls, including those of the two
 * distribution sub-panels.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Pages.CentraliUnita;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.CentraliUnita;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailCentraleTermica : ContentView
    {
        /// <summary>
        /// Last allocated width and height, both starting at 0, used to react only when the size
        /// really changes.
        /// </summary>
        private double FWidth;
        private double FHeight;
        /// <summary>
        /// Snapshot of the view model's electrical plants, used both as the picker's items and to
        /// find the index of the linked plant.
        /// </summary>
        private List<CentraleElettrica> ListaCentrali;

        #region Proprietà di comodo

        /// <summary>
        /// Null when the binding context is not a CentraleTermicaViewModel, in which case
        /// SpecificModel below throws because it dereferences it.
        /// </summary>
        private CentraleTermicaViewModel SpecificViewModel => BindingContext as CentraleTermicaViewModel;
        private CentraleTermica SpecificModel => SpecificViewModel.Item as CentraleTermica;

        #endregion Proprietà di comodo

        #region Controlli pubblici per accesso da viewmodel

        /// <summary>
        /// Exposes named XAML controls so the view model can read or adjust them; the cooling and
        /// heating entries forward to controls inside the two distribution panels.
        /// </summary>
        public AbsoluteLayout AbsContainer => absContainer;
        public Picker TipoServizio => tipoServizio;
        public Picker TipoImpianto => tipoImpianto;
        public DetailHeaderNome DetailHeader => detailHeader;
        public EntryNumericValidatedView EntryEfficienzaNominaleRecuperatore => entryEfficienzaNominaleRecuperatore;
        public EntryNumericValidatedView EntryPortataNominaleRecuperatore => entryPortataNominaleRecuperatore;
        public EntryNumericValidatedView EntryPortataNominaleMandata => entryPortataNominaleMandata;
        public EntryNumericValidatedView EntryPortataNominaleRipresa => entryPortataNominaleRipresa;
        public EntryNumericValidatedView EntryRendimentoDistribuzioneAcs => entryRendimentoDistribuzioneAcs;
        public EntryNumericValidatedView EntryAssorbimentoElettricoRipresa => entryAssorbimentoElettricoRipresa;
        public EntryNumericValidatedView EntryAssorbimentoElettricoMandata => entryAssorbimentoElettricoMandata;
        public EntryNumericValidatedView EntryPotenzaAuxPerditeAcs => entryPotenzaAuxPerditeAcs;
        public EntryNumericValidatedView EntryTempMandataRaffr => panelDistribuzioneRaffrescamento.EntryTempMandataRaffr;
        public EntryNumericValidatedView EntryTempRitornoRaffr => panelDistribuzioneRaffrescamento.EntryTempRitornoRaffr;
        public EntryNumericValidatedView EntryPortataDistrRaffr => panelDistribuzioneRaffrescamento.EntryPortataDistrRaffr;
        public EntryNumericValidatedView EntryRendimentoDistribuzioneRaffr => panelDistribuzioneRaffrescamento.EntryRendimentoDistribuzioneRaffr;
        public EntryNumericValidatedView EntryPotenzaAuxPerditeRaffr => panelDistribuzioneRaffrescamento.EntryPotenzaAuxPerditeRaffr;
        public EntryNumericValidatedView EntryPotenzaAuxRaffr => panelDistribuzioneRaffrescamento.EntryPotenzaAuxRaffr;
        public EntryNumericValidatedView EntryTempMandataRisc => panelDistribuzioneRiscaldamento.EntryTempMandataRisc;
        public EntryNumericValidatedView EntryTempRitornoRisc => panelDistribuzioneRiscaldamento.EntryTempRitornoRisc;
        public EntryNumericValidatedView EntryPortataDistrRisc => panelDistribuzioneRiscaldamento.EntryPortataDistrRisc;
        public EntryNumericValidatedView EntryRendimentoDistribuzioneRisc => panelDistribuzioneRiscaldamento.EntryRendimentoDistribuzioneRisc;
        public EntryNumericValidatedView EntryPotenzaAuxPerditeRisc => panelDistribuzioneRiscaldamento.EntryPotenzaAuxPerditeRisc;
        public EntryNumericValidatedView EntryPotenzaAuxRisc => panelDistribuzioneRiscaldamento.EntryPotenzaAuxRisc;

        #endregion Controlli pubblici per accesso da viewmodel

        public DetailCentraleTermica()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            // These flags are set to true on every binding context change, whatever the view model
            // held before, and before the heating panel's pickers read them.
            SpecificViewModel.ShowMetodoCalcoloPerditeERendimentoDistribuzioneRisc = true;
            SpecificViewModel.ShowMetodoCalcoloPerditeERendimentoDistribuzioneRaffr = true;
            SpecificViewModel.ShowValoriImpostatiPerLutenza = true;

            // The heating panel gets the context explicitly, before the base call raises the
            // change for this view.
            panelDistribuzioneRiscaldamento.BindingContext = BindingContext;
            base.OnBindingContextChanged();

            // The callback turns the picker index back into the key at the same position in
            // ListaServiziDisponibili, then warns about zone conflicts, but only for an existing
            // record and only when VerifyCentraliNelleZone returns at least one name, listed one
            // per line.
            StaticUtils.SetPickerToDictionary(TipoServizio,
                                              SpecificViewModel.ListaServiziDisponibili,
                                              SpecificModel.TipoServizio,
                                              () =>
                                              {
                                                  SpecificModel.TipoServizio = SpecificViewModel.ListaServiziDisponibili.Keys.ToList()[TipoServizio.SelectedIndex];
                                                  var centralineNellaZona = SpecificViewModel.VerifyCentraliNelleZone();
                                                  if (!SpecificViewModel.IsNew && centralineNellaZona.Count > 0)
                                                  {
                                                      _ = Application.Current.MainPage.DisplayAlert(Localization.TitleWarningAlert, Localization.WarningAlertCentraleZonaCambiata + "\n\n" +
                                                                                string.Join("\n", centralineNellaZona.ToArray()), "Ok");
                                                  }
                                              },
                                              SpecificViewModel.IsNew);

            // The plant type is stored as a plain index into TipoImpiantoTermico_IT, so the model
            // value is used directly as SelectedIndex.
            TipoImpianto.ItemsSource = Consts.TipoImpiantoTermico_IT;
            TipoImpianto.SelectedIndex = SpecificModel.TipoImpianto;

            // Subscribed after the initial index is set, so loading the picker does not write back
            // into the model.
            TipoImpianto.SelectedIndexChanged += TipoImpianto_SelectedIndexChanged;

            // Subscribed before the index is set, so the initial selection fires the handler and
            // writes the same key back; if the stored key is missing, IndexOf gives -1 and the
            // handler's guard leaves the model unchanged.
            pickerMetodoCalcoloPerditeAcs.SelectedIndexChanged += PickerMetodoCalcoloPerditeAcs_SelectedIndexChanged;
            pickerMetodoCalcoloPerditeAcs.ItemsSource = ConstsCentraleTermica.MetodoCalcoloPerditeAcs_IT.Values.ToList();
            pickerMetodoCalcoloPerditeAcs.SelectedIndex = ConstsCentraleTermica.MetodoCalcoloPerditeAcs_IT.Keys.ToList().IndexOf(SpecificModel.MetodoCalcoloPerditeAcs);

            pickerTipoAttivazionePerditeAcs.SelectedIndexChanged += PickerTipoAttivazionePerditeAcs_SelectedIndexChanged;
            pickerTipoAttivazionePerditeAcs.ItemsSource = ConstsCentraleTermica.TipoAttivazionePerditeAcs_IT.Values.ToList();
            pickerTipoAttivazionePerditeAcs.SelectedIndex = ConstsCentraleTermica.TipoAttivazionePerditeAcs_IT.Keys.ToList().IndexOf(SpecificModel.TipoAttivazionePerditeAcs);

            //Picker Lista Centraline Elettriche
            ListaCentrali = SpecificViewModel.CentraliElettriche.ToList();
            pickerCentraleElettrica.SelectedIndexChanged += PickerCentraleElettrica_SelectedIndexChanged;
            pickerCentraleElettrica.ItemsSource = ListaCentrali;
            // Matches by KeyId; for example, with plants whose KeyIds are 5 and 8 and IDCentrale
            // 8, the picker selects index 1. With no match, such as IDCentrale 0 after clearing,
            // the picker stays empty.
            CentraleElettrica tempItem = ListaCentrali.FirstOrDefault(f => f.KeyId.Equals(SpecificModel.IDCentrale));
            if (tempItem != null)
            {
                pickerCentraleElettrica.SelectedIndex = ListaCentrali.IndexOf(tempItem);
            }
        }

        private void PickerTipoAttivazionePerditeAcs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard skips -1, which occurs when the selection is cleared.
            if (pickerTipoAttivazionePerditeAcs.SelectedIndex >= 0)
            {
                // Index to key by position: selecting the third entry stores the third key of
                // TipoAttivazionePerditeAcs_IT.
                SpecificModel.TipoAttivazionePerditeAcs = ConstsCentraleTermica.TipoAttivazionePerditeAcs_IT.Keys.ToList()[pickerTipoAttivazionePerditeAcs.SelectedIndex];
            }
        }

        private void PickerCentraleElettrica_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pickerCentraleElettrica.SelectedIndex >= 0)
            {
                // Stores the id rather than the object, so the link survives reloading the list.
                SpecificModel.IDCentrale = ((CentraleElettrica)pickerCentraleElettrica.SelectedItem).KeyId;
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Both dimensions must differ from the stored ones before the layout is recomputed.
            if (FHeight != height && FWidth != width)
            {
                FWidth = width;
                FHeight = height;

                // Landscape or any tablet puts the air-treatment block side by side; for example
                // 800x600 gives horizontal, while a phone at 400x700 gives vertical.
                if (FWidth > FHeight || Device.Idiom == TargetIdiom.Tablet)
                {
                    stackTrattamentoAria.Orientation = StackOrientation.Horizontal;
                }
                else
                {
                    stackTrattamentoAria.Orientation = StackOrientation.Vertical;
                }
            }
        }

        private void TipoImpianto_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the raw picker index, the same form used when the picker was loaded.
            SpecificModel.TipoImpianto = TipoImpianto.SelectedIndex;
        }

        private void PickerMetodoCalcoloPerditeAcs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pickerMetodoCalcoloPerditeAcs.SelectedIndex >= 0)
            {
                SpecificModel.MetodoCalcoloPerditeAcs = ConstsCentraleTermica.MetodoCalcoloPerditeAcs_IT.Keys.ToList()[pickerMetodoCalcoloPerditeAcs.SelectedIndex];
            }
        }

        /// <summary>
        /// Locks the header, the two main pickers, the accounting checkboxes and the description
        /// editor, and hides the block of other data entirely.
        /// </summary>
        public void SetAsReadonly()
        {
            DetailHeader.SetAsReadonly();

            //Dati Generali
            TipoServizio.SetEntryReadOnly();
            TipoImpianto.SetEntryReadOnly();

            checkHeatAccounting.SetCheckboxReadOnly();
            checkDirectHeatAccounting.SetCheckboxReadOnly();
            checkColdAccounting.SetCheckboxReadOnly();
            checkDirectColdAccounting.SetCheckboxReadOnly();
            checkAcsAccounting.SetCheckboxReadOnly();
            checkDirectAcsAccounting.SetCheckboxReadOnly();

            //Dati Secondari
            editorDescrizioneImpianto.SetEntryReadOnly();

            stackAltriDati.IsVisible = false;
        }

        private void ButtonRendimentoDistribuzioneAcs_Clicked(object sender, EventArgs e)
        {
            ApriPopupRendimento(PopupRendimentoType.Acs);
        }

        /// <summary>
        /// The record is saved first so the popup opens on current data, and the view model adjusts
        /// the popup layout for the given kind before the page is built from it.
        /// </summary>
        private void ApriPopupRendimento(PopupRendimentoType tipo)
        {
            SpecificViewModel.AddOrUpdate();
            SpecificViewModel.UpdatePopupRendimentoLayout(tipo);
            PopupRendDistrSemplificato PopupRendDistrSemplificatoPage = new PopupRendDistrSemplificato(SpecificViewModel);
            // Pushed without animation; the returned task is not awaited, so the handler returns
            // at once.
            Rg.Plugins.Popup.Extensions.NavigationExtension.PushPopupAsync(Navigation, PopupRendDistrSemplificatoPage, false);
        }

        private void ButtonClearCentraleElettrica_Clicked(object sender, EventArgs e)
        {
            // The id is cleared first; setting the index to -1 then fires the selection handler,
            // whose guard keeps it from writing anything back.
            SpecificModel.IDCentrale = 0;
            pickerCentraleElettrica.SelectedIndex = -1;
        }
    }
}
