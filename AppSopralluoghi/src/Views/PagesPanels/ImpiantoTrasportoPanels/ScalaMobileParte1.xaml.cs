/*
 * Xamarin.Forms view section that takes its viewmodel in the constructor, fills two pickers from
 * dictionaries and writes the chosen keys back to the model. It also keeps four time entries whose
 * combined total may not pass 24. Pickers are set up once during construction. The time entries
 * are checked on every text change: when an edit pushes the sum past 24, that edit is rolled back
 * and a toast warning is shown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.GruppiTrasporto;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels.ImpiantoTrasportoPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScalaMobileParte1 : ContentView
    {
        /// <summary>
        /// Both accessors read BindingContext on each call, so they only work once the constructor
        /// has assigned it; a different context type makes SpecificModel throw.
        /// </summary>
        private ImpiantoDiTrasportoViewModel SpecificViewModel => this.BindingContext as ImpiantoDiTrasportoViewModel;
        private ImpiantoDiTrasporto SpecificModel => SpecificViewModel.Item as ImpiantoDiTrasporto;


        /// <summary>
        /// These properties expose the named XAML entries so code holding this view can reach them.
        /// </summary>
        public EntryNumericValidatedView EntryPotenza => entryPotenzaMotore;
        public EntryNumericValidatedView EntryDislivello => entryDislivello;
        public EntryNumericValidatedView EntryVelocita => entryVelocita;
        public EntryNumericValidatedView EntryTempoDiAttesa => entryTempoDiAttesa;
        public EntryNumericValidatedView EntryTempoAvviamentoAutomatico => entryTempoAvviamentoAutomatico;
        public EntryNumericValidatedView EntryTempoBassaVelocita => entryTempoBassaVelocita;
        public EntryNumericValidatedView EntryTempoVelocitaNominale => entryTempoVelocitaNominale;
        public EntryNumericValidatedView EntryPotenzaSenzaCarico => entryPotenzaSenzaCarico;

        /// <summary>
        /// The time entries whose values are summed against the 24 limit; filled only by
        /// AddEntryTempi.
        /// </summary>
        private List<EntryNumericValidatedView> listaEntryTempi = new List<EntryNumericValidatedView>();

        public ScalaMobileParte1(ImpiantoDiTrasportoViewModel viewmodel)
        {
            // BindingContext must be set before InitPicker, which reads the model through it.
            BindingContext = viewmodel;
            InitializeComponent();
            InitPicker();

            AddEntryTempi(entryTempoDiAttesa);
            AddEntryTempi(entryTempoAvviamentoAutomatico);
            AddEntryTempi(entryTempoBassaVelocita);
            AddEntryTempi(entryTempoVelocitaNominale);
        }

        void AddEntryTempi(EntryNumericValidatedView entry)
        {
            listaEntryTempi.Add(entry);
            entry.MainEntry.TextChanged += MainEntry_TextChanged;
        }


        /// <summary>
        /// Any of the four time entries can trigger this, and it re-sums all of them rather than
        /// only the one edited.
        /// </summary>
        private void MainEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            double total = 0;
            foreach (var entry in listaEntryTempi)
            {
                double val = 0;
                // A comma is turned into a dot so "7,5" parses as 7.5; empty or unparseable text
                // adds 0.
                if (Double.TryParse(entry.TextView.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out val))
                {
                    total += val;
                }
            }

            // Example: 10 + 8 + 7 gives 25, so the edited entry goes back to its previous text and
            // the warning is shown.
            if (total > 24)
            {
                (sender as EntryNumericOnlyView).Text = e.OldTextValue;
                DependencyService.Get<IToastMessage>().LongAlert(Localization.WarningAlertOltre24Ore);
            }
        }

        private void InitPicker()
        {
            // The callback maps SelectedIndex to the key at that position in the dictionary's key
            // order, e.g. index 2 stores the third key.
            StaticUtils.SetPickerToDictionary(pickerTipologiaEdificio, ConstsGruppoTrasporto.TipologiaEdificioScaleMobili_IT,
                SpecificModel.tipologiaEdificio, () =>
                {
                    SpecificModel.tipologiaEdificio = ConstsGruppoTrasporto.TipologiaEdificioScaleMobili_IT.Keys
                        .ToList()[
                            pickerTipologiaEdificio.SelectedIndex];
                }, SpecificViewModel.IsNew);

            // The list is refreshed first because the second picker is filled from it.
            SpecificViewModel.UpdateListaTipologiaImpianto();
            StaticUtils.SetPickerToDictionary(pickerTipologiaImpianto, SpecificViewModel.ListaTipoImpiantoScalaMobile,
                SpecificModel.tipologiaImpianto, () =>
                {
                    SpecificModel.tipologiaImpianto = SpecificViewModel.ListaTipoImpiantoScalaMobile.Keys.ToList()[
                        pickerTipologiaImpianto.SelectedIndex];

                    SpecificViewModel.UpdateLabelDislivello();

                    // Plant-type key 2 hides the inclination angle; any other key shows it.
                    SpecificViewModel.ShowAngoloInclinazione = SpecificModel.tipologiaImpianto != 2;
                }, SpecificViewModel.IsNew);

            // A tipologia of 4 locks the plant-type picker, and on a new item it also presets it.
            bool isTipoImpiantoOrizzontale = SpecificModel.tipologia == 4;

            if (isTipoImpiantoOrizzontale && SpecificViewModel.IsNew)
            {
                pickerTipologiaImpianto.SelectedIndex = SpecificViewModel.ListaTipoImpiantoScalaMobile.Keys.ToList()[0];
            }

            SpecificViewModel.IsTipologiaImpiantoEnabled = !isTipoImpiantoOrizzontale;
        }
    }
}
