/*
 * Shows the hot-water section of a zone form. The constructor sets the localized upper-case
 * heading, and each time the binding context changes, five pickers are bound to lookup
 * dictionaries and to fields of the bound zone model. Each picker's callback writes the chosen
 * dictionary key back into the model, and two of the callbacks also update visibility flags on the
 * view model.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.Models;
using AppSopralluoghi.Statics;
using AppSopralluoghi.Resx;
using AppSopralluoghi.ViewModels.CentraliUnita;
using System.Linq;

namespace AppSopralluoghi.Views.PagesPanels.ZonaPanels
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AcquaCalda : ContentView
	{
        #region extended properties

        ZonaViewModel SpecificViewModel => this.BindingContext as ZonaViewModel;
        /// <summary>
        /// Both accessors assume the binding context is a ZonaViewModel whose Item is a Zona;
        /// otherwise dereferencing them in OnBindingContextChanged fails.
        /// </summary>
        Zona SpecificModel => SpecificViewModel.Item as Zona;

        /// <summary>
        /// Exposes the named XAML entry so code outside this view can reach it.
        /// </summary>
        public EntryNumericValidatedView EntryPotenzaAusiliariAcs => entryPotenzaAusiliariAcs;
        #endregion

        public AcquaCalda ()
		{
			InitializeComponent ();
            Intestazione.Text = Localization.TitlePanelHotWater.ToUpper();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Each callback turns the picker's SelectedIndex into a key by its position in the
            // dictionary's key list, so the picker items must follow the key order; for example,
            // with keys 3, 5, 7 and index 1 selected, the callback stores 5.
            pickerCentraleTermica.SetPickerToDictionary(
                SpecificViewModel.listaCentraliAcs,
                SpecificModel.IDCentraleTermicaACS,
                () => {
                    SpecificModel.IDCentraleTermicaACS = SpecificViewModel.listaCentraliAcs.Keys.ToList()[pickerCentraleTermica.SelectedIndex];
                },
                SpecificViewModel.IsNew);

            pickerFluido.SetPickerToDictionary(
                ConstsZona.FluidoTermovettoreACS_IT,
                SpecificModel.fluidoTermovettoreACS,
                () => {
                    SpecificModel.fluidoTermovettoreACS = ConstsZona.FluidoTermovettoreACS_IT.Keys.ToList()[pickerFluido.SelectedIndex];
                    // The flag is true only for fluid key 1, and any other choice clears it.
                    SpecificViewModel.showACS = (SpecificModel.fluidoTermovettoreACS == 1);
                },
                SpecificViewModel.IsNew);

            pickerMetodoCalcoloPerditeACS.SetPickerToDictionary(
                ConstsCentraleTermica.MetodoCalcoloPerditeRisc_IT,
                SpecificModel.metodoCalcoloPerditeAcs,
                () => {
                    SpecificModel.metodoCalcoloPerditeAcs = ConstsCentraleTermica.MetodoCalcoloPerditeRisc_IT.Keys.ToList()[pickerMetodoCalcoloPerditeACS.SelectedIndex];
                    // ShowSemplificato is likewise set only when the method key is 2.
                    SpecificViewModel.ShowSemplificato = (SpecificModel.metodoCalcoloPerditeAcs == 2);
                },
                SpecificViewModel.IsNew);

            pickerTipologiaSistemaAcs.SetPickerToDictionary(
                ConstsZona.TipologiaSistemaACS_IT,
                SpecificModel.tipologiaSistemaAcs,
                () => {
                    SpecificModel.tipologiaSistemaAcs = ConstsZona.TipologiaSistemaACS_IT.Keys.ToList()[pickerTipologiaSistemaAcs.SelectedIndex];
                },
                SpecificViewModel.IsNew);

            pickerTipoAttivazione.SetPickerToDictionary(
                ConstsCentraleTermica.TipoAttivazionePerditeAcs_IT,
                SpecificModel.tipoAttivazioneAcs,
                () => {
                    SpecificModel.tipoAttivazioneAcs = ConstsCentraleTermica.TipoAttivazionePerditeAcs_IT.Keys.ToList()[pickerTipoAttivazione.SelectedIndex];
                },
                SpecificViewModel.IsNew);
        }
    }
}
