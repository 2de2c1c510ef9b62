/*
 * Shows the lighting panel of a zone form and fills its two pickers from fixed lists, selecting
 * either the first entry or the index stored on the zone.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.CentraliUnita;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels.ZonaPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Illuminazione : ContentView
    {
        #region Variables

        private ZonaViewModel SpecificViewModel => BindingContext as ZonaViewModel;
        /// <summary>
        /// Throws if the binding context is not a ZonaViewModel, because the cast then yields null.
        /// </summary>
        private Zona SpecificModel => SpecificViewModel.Item as Zona;

        public CheckBox CheckSistemiControllo => checkSistemiControllo;

        public Picker PickerTipoControllo => pickerTipoControllo;
        public Picker PickerTipoSistema => pickerTipoSistema;
        #endregion

        public Illuminazione(ZonaViewModel viewmodel)
        {
            InitializeComponent();

            // Must come before the picker selections below, which read the zone through this
            // context.
            BindingContext = viewmodel;
            Intestazione.Text = Localization.TitlePanelLighting.ToUpper();
            PickerTipoControllo.ItemsSource = Consts.TipoControlloIlluminazione_IT;
            PickerTipoSistema.ItemsSource = Consts.TipoSistemaIlluminazione_IT;
            // A new zone starts at index 0; a saved TipoControllo of 2 selects the third list
            // entry.
            PickerTipoControllo.SelectedIndex = SpecificViewModel.IsNew ? 0 : SpecificModel.TipoControllo;
            PickerTipoSistema.SelectedIndex = SpecificViewModel.IsNew ? 0 : SpecificModel.TipoSistema;
        }
    }
}
