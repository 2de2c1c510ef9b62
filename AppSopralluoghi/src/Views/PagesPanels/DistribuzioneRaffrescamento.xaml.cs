/*
 * Panel for the cooling side of a distribution item. It shows three pickers filled from lookup
 * dictionaries and writes each chosen dictionary key back into the bound model. It also exposes
 * six numeric entry controls, fills the supply and return temperature entries with preset values,
 * and opens a popup for the distribution efficiency. The bound context must be a
 * DistribuzioneViewModel whose Item implements IDistribuzione.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.Models;
using AppSopralluoghi.Pages;
using AppSopralluoghi.Pages.CentraliUnita;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.CentraliUnita;

using Rg.Plugins.Popup.Extensions;

namespace AppSopralluoghi.Views.PagesPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DistribuzioneRaffrescamento : ContentView
    {
        /// <summary>
        /// Both accessors cast on every read, so they always reflect the current BindingContext and
        /// Item.
        /// </summary>
        private DistribuzioneViewModel SpecificViewModel => BindingContext as DistribuzioneViewModel;
        private IDistribuzione SpecificModel => SpecificViewModel.Item as IDistribuzione;

        /// <summary>
        /// The entry controls declared in XAML are exposed so code outside this panel can reach
        /// them.
        /// </summary>
        public EntryNumericValidatedView EntryTempMandataRaffr => entryTempMandataRaffr;
        public EntryNumericValidatedView EntryTempRitornoRaffr => entryTempRitornoRaffr;
        public EntryNumericValidatedView EntryPortataDistrRaffr => entryPortataDistrRaffr;
        public EntryNumericValidatedView EntryRendimentoDistribuzioneRaffr => entryRendimentoDistribuzioneRaffr;
        public EntryNumericValidatedView EntryPotenzaAuxPerditeRaffr => entryPotenzaAuxPerditeRaffr;
        public EntryNumericValidatedView EntryPotenzaAuxRaffr => entryPotenzaAuxRaffr;

        public DistribuzioneRaffrescamento()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // A picker position maps to a dictionary key by index, so this relies on Keys and
            // Values being listed in the same order.
            pickerFluidoRaffr.ItemsSource = ConstsCentraleTermica.FluidoTermovettore_IT.Values.ToList();
            // The handler is attached before SelectedIndex is set, so the initial selection
            // already fires it: the same key is written back and UpdateFluidi runs. If the model
            // value is not a key, IndexOf gives -1, nothing is selected and the handler's guard
            // skips the write.
            pickerFluidoRaffr.SelectedIndexChanged += PickerFluidoRaffr_SelectedIndexChanged;
            pickerFluidoRaffr.SelectedIndex = ConstsCentraleTermica.FluidoTermovettore_IT.Keys.ToList().IndexOf(SpecificModel.FluidoTermovettoreRaffr);

            pickerMetodoCalcoloTemperatureRaffr.ItemsSource = ConstsCentraleTermica.MetodoCalcoloTemperatureMandRit_IT.Values.ToList();
            pickerMetodoCalcoloTemperatureRaffr.SelectedIndexChanged += PickerMetodoCalcoloTemperatureRaffr_SelectedIndexChanged; ;
            pickerMetodoCalcoloTemperatureRaffr.SelectedIndex = ConstsCentraleTermica.MetodoCalcoloTemperatureMandRit_IT.Keys.ToList().IndexOf(SpecificModel.MetodoCalcoloTemperatureMandRitRaffr);

            pickerMetodoCalcoloPerditeRaffr.ItemsSource = ConstsCentraleTermica.MetodoCalcoloPerditeRaffr_IT.Values.ToList();
            pickerMetodoCalcoloPerditeRaffr.SelectedIndexChanged += PickerMetodoCalcoloPerditeRaffr_SelectedIndexChanged;
            pickerMetodoCalcoloPerditeRaffr.SelectedIndex = ConstsCentraleTermica.MetodoCalcoloPerditeRaffr_IT.Keys.ToList().IndexOf(SpecificModel.MetodoCalcoloPerditeRaffr);
        }

        private void PickerMetodoCalcoloPerditeRaffr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 means no selection, and indexing the key list with it would
            // throw.
            if (pickerMetodoCalcoloPerditeRaffr.SelectedIndex >= 0)
            {
                SpecificModel.MetodoCalcoloPerditeRaffr = ConstsCentraleTermica.MetodoCalcoloPerditeRaffr_IT.Keys.ToList()[pickerMetodoCalcoloPerditeRaffr.SelectedIndex];
            }
        }

        private void PickerMetodoCalcoloTemperatureRaffr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pickerMetodoCalcoloTemperatureRaffr.SelectedIndex >= 0)
            {
                SpecificModel.MetodoCalcoloTemperatureMandRitRaffr = ConstsCentraleTermica.MetodoCalcoloTemperatureMandRit_IT.Keys.ToList()[pickerMetodoCalcoloTemperatureRaffr.SelectedIndex];
            }
        }

        private void PickerFluidoRaffr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pickerFluidoRaffr.SelectedIndex >= 0)
            {
                SpecificModel.FluidoTermovettoreRaffr = ConstsCentraleTermica.FluidoTermovettore_IT.Keys.ToList()[pickerFluidoRaffr.SelectedIndex];
                // UpdateFluidi runs only after the new fluid key has been stored in the model.
                SpecificViewModel.UpdateFluidi();
            }
        }

        private void ButtonTemperatureRaffr_Clicked(object sender, EventArgs e)
        {
            // Setting TextView fills the fields with fixed preset values for supply and return.
            entryTempMandataRaffr.TextView = "7";
            entryTempRitornoRaffr.TextView = "12";
        }

        private void ButtonRendimentoDistribuzioneRaffr_Clicked(object sender, EventArgs e)
        {
            // Order matters here: the item is added or updated first, then the layout is prepared
            // for cooling, and then the popup is pushed with the same view model, without
            // animation and without being awaited.
            SpecificViewModel.AddOrUpdate();
            SpecificViewModel.UpdatePopupRendimentoLayout(PopupRendimentoType.Raffrescamento);
            Navigation.PushPopupAsync(new PopupRendDistrSemplificato(SpecificViewModel), false);
        }
    }
}
