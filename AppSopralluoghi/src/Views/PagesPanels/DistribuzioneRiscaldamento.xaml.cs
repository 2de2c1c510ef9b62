/*
 * A Xamarin.Forms panel for the heating distribution of a DistribuzioneViewModel, used by the
 * pickers and buttons below. When the binding context is set, it fills three pickers with display
 * labels from ConstsCentraleTermica dictionaries and selects the label matching the model's stored
 * key. Picker handlers then write the chosen key back into the model. Two buttons open popups: one
 * fills the supply and return temperature entries, the other shows a distribution efficiency popup
 * bound to the same view model.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Pages;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.CentraliUnita;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DistribuzioneRiscaldamento : ContentView
	{
		public DistribuzioneRiscaldamento ()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Both accessors require the BindingContext to be a DistribuzioneViewModel whose Item
        /// implements IDistribuzione; otherwise SpecificModel dereferences null.
        /// </summary>
        private DistribuzioneViewModel SpecificViewModel => BindingContext as DistribuzioneViewModel;
        private IDistribuzione SpecificModel => SpecificViewModel.Item as IDistribuzione;

        #region "Overrides"
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Labels come from Values, keys from Keys, and a picker index maps between them, so
            // both lists must enumerate in the same order.
            pickerFluidoRisc.ItemsSource = ConstsCentraleTermica.FluidoTermovettore_IT.Values.ToList();
            // The handler is attached before SelectedIndex is set, so setting the initial index
            // runs it and writes the same key back, and for the fluid also calls UpdateFluidi.
            pickerFluidoRisc.SelectedIndexChanged += PickerFluidoRisc_SelectedIndexChanged;
            // If the model's key is third among the keys, IndexOf gives 2 and the third label is
            // shown; a key not present gives -1, leaving the picker empty.
            pickerFluidoRisc.SelectedIndex = ConstsCentraleTermica.FluidoTermovettore_IT.Keys.ToList().IndexOf(SpecificModel.FluidoTermovettoreRisc);


            pickerMetodoCalcoloTemperatureRisc.ItemsSource = ConstsCentraleTermica.MetodoCalcoloTemperatureMandRit_IT.Values.ToList();
            pickerMetodoCalcoloTemperatureRisc.SelectedIndexChanged += PickerMetodoCalcoloTemperatureRisc_SelectedIndexChanged;
            pickerMetodoCalcoloTemperatureRisc.SelectedIndex = ConstsCentraleTermica.MetodoCalcoloTemperatureMandRit_IT.Keys.ToList().IndexOf(SpecificModel.MetodoCalcoloTemperatureMandRitRisc);

            pickerMetodoCalcoloPerditeRisc.ItemsSource = ConstsCentraleTermica.MetodoCalcoloPerditeRisc_IT.Values.ToList();
            pickerMetodoCalcoloPerditeRisc.SelectedIndexChanged += PickerMetodoCalcoloPerditeRisc_SelectedIndexChanged;
            pickerMetodoCalcoloPerditeRisc.SelectedIndex = ConstsCentraleTermica.MetodoCalcoloPerditeRisc_IT.Keys.ToList().IndexOf(SpecificModel.MetodoCalcoloPerditeRisc);
        }
        #endregion

        #region "Pickers"
        private void PickerMetodoCalcoloPerditeRisc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against -1, which the picker reports when nothing is selected and which would
            // fail as a list index.
            if (pickerMetodoCalcoloPerditeRisc.SelectedIndex >= 0)
            {
                SpecificModel.MetodoCalcoloPerditeRisc = ConstsCentraleTermica.MetodoCalcoloPerditeRisc_IT.Keys.ToList()[pickerMetodoCalcoloPerditeRisc.SelectedIndex];
            }
        }
        private void PickerMetodoCalcoloTemperatureRisc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pickerMetodoCalcoloTemperatureRisc.SelectedIndex >= 0)
            {
                SpecificModel.MetodoCalcoloTemperatureMandRitRisc = ConstsCentraleTermica.MetodoCalcoloTemperatureMandRit_IT.Keys.ToList()[pickerMetodoCalcoloTemperatureRisc.SelectedIndex];
            }
        }
        private void PickerFluidoRisc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pickerFluidoRisc.SelectedIndex >= 0)
            {
                SpecificModel.FluidoTermovettoreRisc = ConstsCentraleTermica.FluidoTermovettore_IT.Keys.ToList()[pickerFluidoRisc.SelectedIndex];
                // Runs only after the new fluid key is stored, so the view model works from the
                // updated value.
                SpecificViewModel.UpdateFluidi();
            }
        }
        #endregion

        #region "Buttons"
        private void ButtonTemperatureRisc_Clicked(object sender, EventArgs e)
        {
            // The command receives the chosen item and copies its first two values into the supply
            // and return temperature entries, in that order.
            var popup = new PopupSceltaDouble(new ViewModels.PopupSceltaDoubleViewModel(ConstsCentraleTermica.TemperaturaMediaFluidoRisc_IT, new Command((item) =>
            {
                entryTempMandataRisc.TextView = ((ViewModels.PupupDoubleItemListView)item).Value[0].ToString();
                entryTempRitornoRisc.TextView = ((ViewModels.PupupDoubleItemListView)item).Value[1].ToString();
            })));
            Navigation.PushPopupAsync(popup, false);
        }
        private void ButtonRendimentoDistribuzioneRisc_Clicked(object sender, EventArgs e)
        {
            // Runs before the popup is built because the popup takes this same view model.
            SpecificViewModel.AddOrUpdate();
            SpecificViewModel.UpdatePopupRendimentoLayout(PopupRendimentoType.Riscaldamento);
            var popup = new Pages.CentraliUnita.PopupRendDistrSemplificato(SpecificViewModel);
            Navigation.PushPopupAsync(popup, false);
        }
        #endregion

        /// <summary>
        /// Expose the XAML-named numeric entries to code outside this view.
        /// </summary>
        public EntryNumericValidatedView EntryTempMandataRisc => entryTempMandataRisc;
        public EntryNumericValidatedView EntryTempRitornoRisc => entryTempRitornoRisc;
        public EntryNumericValidatedView EntryPortataDistrRisc => entryPortataDistrRisc;
        public EntryNumericValidatedView EntryRendimentoDistribuzioneRisc => entryRendimentoDistribuzioneRisc;
        public EntryNumericValidatedView EntryPotenzaAuxRisc => entryPotenzaAuxRisc;
        public EntryNumericValidatedView EntryPotenzaAuxPerditeRisc => entryPotenzaAuxPerditeRisc;
    }
}
