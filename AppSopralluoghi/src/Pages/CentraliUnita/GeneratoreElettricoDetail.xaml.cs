/*
 * Detail page for an electric generator item. The constructor titles the page from the generator
 * type, fills the calculation-method and module-integration pickers from the stored model, sets
 * the view model's visibility flags and registers the numeric entries in ValuesToCheck. Changing
 * the method picker recomputes which sections show. Two popups pick orientation and albedo values.
 * When the page disappears, both picker selections are written back to the model.
 */
using System;
using AppSopralluoghi.Models;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.CentraliUnita;
using AppSopralluoghi.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup;
using Rg.Plugins.Popup.Extensions;
using AppSopralluoghi.Statics;
using System.Linq;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class GeneratoreElettricoDetail : BaseItemDetail
	{
        #region Properties
        GeneratoreElettricoViewModel SpecificViewModel { get { return BindingContext as GeneratoreElettricoViewModel; } }
        GeneratoreElettrico SpecificModel { get { return SpecificViewModel.Item as GeneratoreElettrico; } }
        #endregion

        #region Constructors
        public GeneratoreElettricoDetail (ItemDetailViewModel viewModel) : base(viewModel)
		{
			InitializeComponent ();
            string title;
            // If the type code has no entry in the dictionary, title stays null and the page gets
            // no title.
            ConstsCentraleElettrica.TipoGeneratoreElettrico_IT.TryGetValue(SpecificModel.TipoGeneratoreElettrico, out title);
            Title = title;
            TitlePanel.TitleCaptionView.Text = Localization.LabelElectricGenerator.ToUpper();
            TitlePanelMetodo.TitleCaptionView.Text = Localization.LabelMethodOfCalculation.ToUpper();
            TitlePanelAlbedo.TitleCaptionView.Text = Localization.LabelAverageAlbedo.ToUpper();
            TitlePanelEnergia.TitleCaptionView.Text = Localization.LabelEnergyProducted.ToUpper();

            tipoMetodoCalcolo.ItemsSource = Consts.MetodoDiCalcolo_IT;

            StaticUtils.SetPickerToDictionary(integrazioneModuli,
                ConstsCentraleElettrica.IntegrazioneModuli_IT,
                SpecificModel.IntegrazioneModuli, 
                () =>{
                    // Converts the picker index to a stored key by taking the key at that position
                    // in the dictionary's Keys list, so picker order and key order must match.
                    SpecificModel.IntegrazioneModuli = ConstsCentraleElettrica.IntegrazioneModuli_IT.Keys.ToList()[integrazioneModuli.SelectedIndex];
                }, SpecificViewModel.IsNew);


            // A new item starts on the first method; otherwise the stored MetodoDiCalcolo is used
            // directly as the picker index.
            tipoMetodoCalcolo.SelectedIndex = SpecificViewModel.IsNew ? 0 : SpecificModel.MetodoDiCalcolo;


            // IndexOf returns -1 when the stored key is missing, which leaves the picker with no
            // selection; OnDisappearing checks for this.
            integrazioneModuli.SelectedIndex = SpecificViewModel.IsNew ? 0 : ConstsCentraleElettrica.IntegrazioneModuli_IT.Keys.ToList().IndexOf(SpecificModel.IntegrazioneModuli);

            // Example: a photovoltaic generator on method 0 hides the energy section, while method
            // 1 or any other generator type shows it.
            SpecificViewModel.IsEnergiaVisible = GetIsEnergiaVisible();
            SpecificViewModel.IsMetodoVisible = GetIsMetodoVisible();


            // Registers seventeen entries: five generator fields followed by the twelve monthly
            // energy values.
            ValuesToCheck.Add(entrySuperficieCaptante);
            ValuesToCheck.Add(entryPeakPower);
            ValuesToCheck.Add(entryInclinazione);
            ValuesToCheck.Add(entryOrientamento);
            ValuesToCheck.Add(entryAlbedoMedioMensile);
            ValuesToCheck.Add(entryEnergiaGen);
            ValuesToCheck.Add(entryEnergiaFeb);
            ValuesToCheck.Add(entryEnergiaMar);
            ValuesToCheck.Add(entryEnergiaApr);
            ValuesToCheck.Add(entryEnergiaMag);
            ValuesToCheck.Add(entryEnergiaGiu);
            ValuesToCheck.Add(entryEnergiaLug);
            ValuesToCheck.Add(entryEnergiaAgo);
            ValuesToCheck.Add(entryEnergiaSet);
            ValuesToCheck.Add(entryEnergiaOtt);
            ValuesToCheck.Add(entryEnergiaNov);
            ValuesToCheck.Add(entryEnergiaDic);
        }
		#endregion

        protected override string GetDefaultName()
        {
            return Localization.LabelShortGeneratoreElettrico;
        }

        #region Events
        protected override void OnDisappearing()
        {
            // The method is stored as the raw picker index, so a picker with no selection stores
            // -1.
            SpecificModel.MetodoDiCalcolo = tipoMetodoCalcolo.SelectedIndex;
            // Without this check, index -1 would throw when indexing the key list.
            if (integrazioneModuli.SelectedIndex >= 0)
                SpecificModel.IntegrazioneModuli = ConstsCentraleElettrica.IntegrazioneModuli_IT.Keys.ToList()[integrazioneModuli.SelectedIndex];

            // The model is updated before the base handler runs.
            base.OnDisappearing();
        }

        private bool GetIsEnergiaVisible()
        {
            return SpecificModel.TipoGeneratoreElettrico != (int)TipoGeneratoreElettrico.Fotovoltaico || tipoMetodoCalcolo.SelectedIndex == 1;
        }

        private bool GetIsDataMetodoVisible()
        {
            return tipoMetodoCalcolo.SelectedIndex == 0;
        }

        private bool GetIsMetodoVisible()
        {
            return SpecificModel.TipoGeneratoreElettrico == (int)TipoGeneratoreElettrico.Fotovoltaico;
        }

        private void tipoMetodoCalcolo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SpecificViewModel.IsEnergiaVisible = GetIsEnergiaVisible();
            // IsMetodoVisible is not recomputed here because it depends only on the generator
            // type.
            SpecificViewModel.IsDataMetodoVisible = GetIsDataMetodoVisible();
        }

        private void OrientamentoButton_Clicked(object sender, EventArgs e)
        {
            PopupSceltaDouble p = new PopupSceltaDouble(new PopupSceltaDoubleViewModel(ConstsCentraleElettrica.OrientamentoGeneratoreElettrico_IT, new Command((item) =>
                                                         {
                                                             // Only the first value of the chosen item is used;
                                                             // it goes into the entry's text, not straight into
                                                             // the model.
                                                             var azimuth = ((PupupDoubleItemListView)item).Value[0];
                                                             entryOrientamento.TextView = azimuth.ToString();
                                                         }), (int)PopupSceltaDoubleViewModel.PopupTipologiaLayout.Single), (int)PopupSceltaDouble.PopupLayouts.Long);
            // The push is not awaited, so the method returns before the popup finishes opening;
            // false turns off the animation.
            Navigation.PushPopupAsync(p, false);
        }

        private void AlbedoButton_Clicked(object sender, EventArgs e)
        {
            PopupSceltaDouble p = new PopupSceltaDouble(new PopupSceltaDoubleViewModel(ConstsCentraleElettrica.AlbedoGeneratoreElettrico_IT, new Command((item) =>
                                                         {
                                                             SetAlbedo((PupupDoubleItemListView)item);
                                                         }), (int)PopupSceltaDoubleViewModel.PopupTipologiaLayout.Single), (int)PopupSceltaDouble.PopupLayouts.Long);
            Navigation.PushPopupAsync(p, false);
        }
        #endregion

        #region Methods
        private void SetAlbedo(PupupDoubleItemListView item)
        {
            // Unlike orientation, the first value is written directly to the model's
            // AlbedoMedioMensile.
            SpecificModel.AlbedoMedioMensile = item.Value[0];
        }
        #endregion
    }
}
