/*
 * Shows a zone's plant and ventilation panel, bound to a ZonaViewModel. The constructor fills both
 * pickers and starts them at the stored values, or at defaults for a new zone. Picker changes are
 * written back to the Zona model, and the view model is asked to refresh which fields are visible.
 * The FCve button calls AddOrUpdate on the view model, then opens a popup that shares the same
 * view model.
 */
using System.Linq;

using AppSopralluoghi.Models;
using AppSopralluoghi.Pages.CentraliUnita;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.CentraliUnita;

using Rg.Plugins.Popup.Extensions;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels.ZonaPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Impianto : ContentView
    {
        #region Properties

        /// <summary>
        /// The view model and the model come from BindingContext on every access, so they follow
        /// any later change of binding.
        /// </summary>
        ZonaViewModel SpecificViewModel => BindingContext as ZonaViewModel;
        Zona SpecificModel => SpecificViewModel.Item as Zona;
        /// <summary>
        /// These properties expose XAML-named controls to code outside the panel.
        /// </summary>
        public CheckBox CheckRiscaldamento => this.checkRiscaldamento;
        public CheckBox CheckAcquaCalda => this.checkAcquaCalda;
        public CheckBox CheckRaffrescamento => this.checkRaffrescamento;
        public CheckBox CheckIlluminazione => this.checkIlluminazione;

        public Picker PickerVentilazione => this.pickerVentilazione;
        public Picker PickerDirezioneFlusso => this.pickerDirezioneFlusso;
        public EntryNumericValidatedView EntryFCve => this.entryFCve;
        public EntryNumericValidatedView EntryTempImmissioneAriaInvernale => this.entryTempImmissioneAriaInvernale;
        public EntryNumericValidatedView EntryTempImmissioneAriaEstiva => this.entryTempImmissioneAriaEstiva;
        public EntryNumericValidatedView EntryPortataAriaNotturna => this.entryPortataAriaNotturna;
        #endregion

        #region Constructors
        public Impianto(ZonaViewModel viewmodel)
        {
            InitializeComponent();
            BindingContext = viewmodel;

            Intestazione.Text = Localization.TitlePanelPlant.ToUpper();
            IntestazioneVentilazione.Text = Localization.TitlePanelVentilation.ToUpper();

            PickerVentilazione.ItemsSource = Consts.VentilazioneZone_IT;
            // The stored Ventilazione is the position in Consts.VentilazioneZone_IT, so reordering
            // that list changes what saved values mean.
            PickerVentilazione.SelectedIndex = (SpecificViewModel.IsNew) ? 0 : SpecificModel.Ventilazione;

            StaticUtils.SetPickerToDictionary(
                pickerDirezioneFlusso,
                ConstsZona.DirezioneFlusso_IT,
                SpecificModel.DirezioneFlusso,
                new System.Action(() =>
                {
                    // The selected index is mapped to the dictionary key at the same position in
                    // Keys order; for example, index 2 stores the third key.
                    SpecificModel.DirezioneFlusso = ConstsZona.DirezioneFlusso_IT.Keys.ToList()[pickerDirezioneFlusso.SelectedIndex];
                    SpecificViewModel.UpdateVisibleFlags();
                }),
                SpecificViewModel.IsNew);
        }
        #endregion

        #region Events
        void pickerVentilazione_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A SelectedIndex of -1 means nothing is selected, so the model keeps its previous
            // value, but visibility is still refreshed.
            if (PickerVentilazione.SelectedIndex > -1)
            {
                SpecificModel.Ventilazione = PickerVentilazione.SelectedIndex;
            }
            SpecificViewModel.UpdateVentilazioneVisible();
        }

        void btnFCve_Clicked(object sender, System.EventArgs e)
        {
            // AddOrUpdate runs before the popup is built around the same view model.
            SpecificViewModel.AddOrUpdate();

            var page = new PopupZonaFCve(SpecificViewModel);
            // The popup opens without animation and is not awaited, so the handler returns at
            // once.
            Navigation.PushPopupAsync(page, false);
        }
        #endregion
    }
}
