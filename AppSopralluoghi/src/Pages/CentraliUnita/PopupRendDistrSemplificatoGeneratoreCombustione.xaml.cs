/*
 * Popup page that edits a heat generator model's simplified generation efficiency through five
 * chained pickers. Each picker callback writes the chosen dictionary key straight into the model
 * and asks the view model to recompute the efficiency. Category choice rebuilds the type list, and
 * type choice rebuilds the power-ratio list. The constructor snapshots the efficiency and eight
 * popup selections, Cancel restores them, and OK closes while keeping the live edits.
 */
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.CentraliUnita;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupRendDistrSemplificatoGeneratoreCombustione : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// Same object as BindingContext, so XAML bindings and these callbacks share its state.
        /// </summary>
        GeneratoreTermicoCombustioneViewModel ViewModel;
        /// <summary>
        /// Efficiency before editing, restored by Cancel.
        /// </summary>
        double ValorePrecedente;
        (int, int, int, int, int, bool, bool, bool) SceltePrecedenti;

        /// <summary>
        /// "as" yields null for any other Item type, so every member here assumes Item is a
        /// GeneratoreTermico.
        /// </summary>
        Models.GeneratoreTermico SpecificModel
        {
            get { return ViewModel.Item as Models.GeneratoreTermico; }
        }

        public PopupRendDistrSemplificatoGeneratoreCombustione(GeneratoreTermicoCombustioneViewModel viewmodel)
        {
            InitializeComponent();

            BindingContext = ViewModel = viewmodel;

            // Snapshot is taken before the pickers are wired, so it holds the values from before
            // this popup changed anything.
            ValorePrecedente = SpecificModel.RendimentoGenerazione;
            SceltePrecedenti = (SpecificModel.PopupCategoriaGeneratore, SpecificModel.PopupTipoGeneratore, SpecificModel.PopupRapportoPotInstallataProgetto,
                SpecificModel.PopupDifferenzaFumi, SpecificModel.PopupTempRitornoCaldaia, SpecificModel.PopupInstallazioneEsterno,
                SpecificModel.PopupCaminoMaggiore10m, SpecificModel.PopupTempMediaMaggiore65);

            InitPickers();          
        }

        private void InitPickers()
        {
            StaticUtils.SetPickerToDictionary(pickerCategoriaGeneratore, ConstsGeneratoreTermico.CategoriaGeneratoreRendGenCombustione_IT, SpecificModel.PopupCategoriaGeneratore, () =>
            {
                // The selected position maps to the key at that position in dictionary order, e.g.
                // SelectedIndex 2 stores the third key.
                SpecificModel.PopupCategoriaGeneratore = ConstsGeneratoreTermico.CategoriaGeneratoreRendGenCombustione_IT.Keys.ToList()[pickerCategoriaGeneratore.SelectedIndex];

                // A new category changes the available types, so the type picker gets a fresh copy
                // of the rebuilt list.
                ViewModel.UpdateListaTipoGeneratore();

                pickerTipoGeneratore.ItemsSource = ViewModel.ListaTipoGeneratore.ToList();

            }, ViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerTipoGeneratore, ViewModel.ListaTipoGeneratore, SpecificModel.PopupTipoGeneratore, () =>
            {
                SpecificModel.PopupTipoGeneratore = ViewModel.ListaTipoGeneratore.Keys.ToList()[pickerTipoGeneratore.SelectedIndex];

                // Type 7 is the class 4 case. Values below 7 set only the first flag, 7 sets only
                // the second, and higher values set neither.
                ViewModel.IsGenCaloreNoClass4 = SpecificModel.PopupTipoGeneratore < 7;   // Non-Uguale a CLASS 4                

                ViewModel.IsGenCaloreClass4 = SpecificModel.PopupTipoGeneratore == 7;    // Uguale a CLASS 4

                // Types 3 and 7 hide the chimney option, and every other listed type shows it.
                ViewModel.ShowCaminoMagg10m = new List<int>() { 0, 1, 2, 4, 5, 6 }.Contains(SpecificModel.PopupTipoGeneratore);

                // Efficiency is recomputed for the new type before the power-ratio list is rebuilt
                // and reassigned.
                ViewModel.UpdateRendimentoGenerazione();
                ViewModel.UpdateListaF1();

                pickerRapportoPotenza.ItemsSource = ViewModel.ListaF1.ToList();

            }, ViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerRapportoPotenza, ViewModel.ListaF1, SpecificModel.PopupRapportoPotInstallataProgetto, () =>
            {
                SpecificModel.PopupRapportoPotInstallataProgetto = ViewModel.ListaF1.Keys.ToList()[pickerRapportoPotenza.SelectedIndex];

                ViewModel.UpdateRendimentoGenerazione();

            }, ViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerDiffTempFumi, ConstsGeneratoreTermico.CondensazioneRendGenCombustione_IT, SpecificModel.PopupDifferenzaFumi, () =>
            {
                SpecificModel.PopupDifferenzaFumi = ConstsGeneratoreTermico.CondensazioneRendGenCombustione_IT.Keys.ToList()[pickerDiffTempFumi.SelectedIndex];

                ViewModel.UpdateRendimentoGenerazione();

            }, ViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerTempRitornoMeseFreddo, ConstsGeneratoreTermico.TemperaturaRitornoCaldaiaMesePiuFreddo_IT, SpecificModel.PopupTempRitornoCaldaia, () =>
            {
                SpecificModel.PopupTempRitornoCaldaia = ConstsGeneratoreTermico.TemperaturaRitornoCaldaiaMesePiuFreddo_IT.Keys.ToList()[pickerTempRitornoMeseFreddo.SelectedIndex];

                ViewModel.UpdateRendimentoGenerazione();

            }, ViewModel.IsNew);
        }

        private void OK_Tapped(object sender, EventArgs e)
        {
            // The model was already updated by each callback, so closing is enough to keep the
            // changes.
            Navigation.PopPopupAsync();
        }

        private void Cancel_Tapped(object sender, EventArgs e)
        {
            // The tuple deconstruction restores all eight selections in the same order the
            // constructor captured them.
            SpecificModel.RendimentoGenerazione = ValorePrecedente;
            (SpecificModel.PopupCategoriaGeneratore, SpecificModel.PopupTipoGeneratore, SpecificModel.PopupRapportoPotInstallataProgetto,
                SpecificModel.PopupDifferenzaFumi, SpecificModel.PopupTempRitornoCaldaia, SpecificModel.PopupInstallazioneEsterno,
                SpecificModel.PopupCaminoMaggiore10m, SpecificModel.PopupTempMediaMaggiore65) = SceltePrecedenti;

            Navigation.PopPopupAsync();
        }
    }
}
