using AppSopralluoghi.Models;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.CentraliUnita;
using System;
using System.Linq;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Extensions;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupRendDistrSemplificato : PopupPage
    {
        /// <summary>
        /// View model shared as BindingContext; its TipoRendimentoDistribuzione picks which of the
        /// three sections (heating, hot water, cooling) this popup drives.
        /// </summary>
        DistribuzioneViewModel ViewModel;

        /// <summary>
        /// Per-row loss tables for heating: each key is a distribution layout, each array holds one
        /// value per insulation level, with zero or less meaning that level does not apply.
        /// </summary>
        Dictionary<string, double[]> ListaValori;

        /// <summary>
        /// Insulation label to efficiency for the rows currently offered; stays null until a
        /// heating table row has been expanded, so insulation changes are ignored before then.
        /// </summary>
        Dictionary<string, double> ValoriFinali = null;

        /// <summary>
        /// Efficiency and choices captured on open so Cancel can write them back, because every picker
        /// handler writes straight into the plant record.
        /// </summary>
        double ValorePrecedente;
        (int, int, int, int, int, int) SceltePrecedenti;

        /// <summary>
        /// The cast yields null when Item is not a CentraleTermica, and every member below then
        /// throws.
        /// </summary>
        CentraleTermica SpecificModel =>
            ViewModel.Item as CentraleTermica;


        public PopupRendDistrSemplificato(DistribuzioneViewModel viewmodel)
        {
            InitializeComponent();
            ViewModel = viewmodel;

            // Captured before the BindingContext is set, whose restored selections already write
            // into the plant record. Only the efficiency for the active section is saved; any other
            // type leaves ValorePrecedente at zero.
            SceltePrecedenti = (SpecificModel.RendimentoRiscProspettiTipoDistrA, SpecificModel.RendimentoRiscProspettiTipoDistrB,
                SpecificModel.RendimentoRiscProspettiTipoMontanti, SpecificModel.RendimentoRiscProspettiTipoIsolamento,
                SpecificModel.TipologiaSistemaACS, SpecificModel.TipologiaDistribuzioneRaffr);
            switch (ViewModel.TipoRendimentoDistribuzione)
            {
                case PopupRendimentoType.Riscaldamento:
                    ValorePrecedente = SpecificModel.RendimentoDistribuzioneRisc;
                    break;
                case PopupRendimentoType.Acs:
                    ValorePrecedente = SpecificModel.RendimentoDistribuzioneAcs;
                    break;
                case PopupRendimentoType.Raffrescamento:
                    ValorePrecedente = SpecificModel.RendimentoDistribuzioneRaffr;
                    break;
                default:
                    break;
            }
            BindingContext = ViewModel;
        }


        /// <summary>
        /// Pickers are filled here rather than in the constructor because the handlers need
        /// ViewModel, which is set together with the BindingContext.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            this.pickerTipoImpianto.ItemsSource = Consts.TipoImpiantoTermico_IT;
            this.pickerTipoImpianto.SelectedIndex = SpecificModel.TipoImpianto;

            switch (ViewModel.TipoRendimentoDistribuzione)
            {
                case PopupRendimentoType.Riscaldamento:
                    {
                        // Handlers are attached before ItemsSource and SelectedIndex are set, so
                        // the restored selections fire them and rebuild the dependent pickers and
                        // the efficiency from the stored record.
                        this.pickerTipoDistribuzioneA.SelectedIndexChanged += PickerTipoDistribuzioneA_SelectedIndexChanged;
                        this.pickerTipoDistribuzioneB.SelectedIndexChanged += PickerTipoDistribuzioneB_SelectedIndexChanged;
                        this.pickerTipoMontanti.SelectedIndexChanged += PickerTipoMontanti_SelectedIndexChanged;
                        this.pickerLivelloIsolamento.SelectedIndexChanged += PickerLivelloIsolamento_SelectedIndexChanged;

                        // Plant type 0 is the autonomous case and uses the 21 table; every other
                        // type uses the 22/23 table.
                        if (SpecificModel.TipoImpianto == 0)
                        {
                            this.pickerTipoDistribuzioneA.ItemsSource =
                                ConstsCentraleTermica.Prospetto21Autonomi_IT.Values.ToList();
                        
                            // The stored value is looked up among the dictionary keys to get a
                            // list position; a value not among the keys gives -1, which leaves
                            // nothing selected.
                            this.pickerTipoDistribuzioneA.SelectedIndex =
                                ConstsCentraleTermica.Prospetto21Autonomi_IT.Keys.
                                    ToList().IndexOf(SpecificModel.RendimentoRiscProspettiTipoDistrA);
                        }
                        else
                        {
                            this.pickerTipoDistribuzioneA.ItemsSource =
                                ConstsCentraleTermica.Prospetto22_23_IT.Values.ToList();

                            this.pickerTipoDistribuzioneA.SelectedIndex =
                                ConstsCentraleTermica.Prospetto22_23_IT.Keys.
                                    ToList().IndexOf(SpecificModel.RendimentoRiscProspettiTipoDistrA);
                        }

                        // The insulation list may still be empty or shorter than the stored index,
                        // so an out-of-range index falls back to the first entry.
                        try
                        {
                            this.pickerLivelloIsolamento.SelectedIndex =
                                 SpecificModel.RendimentoRiscProspettiTipoIsolamento;
                        }
                        catch
                        {
                            this.pickerLivelloIsolamento.SelectedIndex = 0;
                        }
                    }
                    break;

                case PopupRendimentoType.Acs:
                    {
                        // For hot water the table maps labels straight to efficiencies, so it is
                        // used as ValoriFinali without being filtered by insulation level.
                        ValoriFinali = ConstsCentraleTermica.RendimentoDistrACSTipologiaSistema_IT;
                        
                        this.pickerTipologiaSistemaAcs.SelectedIndexChanged += PickerTipologiaSistemaAcs_SelectedIndexChanged;
                        this.pickerTipologiaSistemaAcs.ItemsSource =
                            ConstsCentraleTermica.RendimentoDistrACSTipologiaSistema_IT.Keys.ToList();

                        pickerTipologiaSistemaAcs.SelectedIndex =
                            SpecificModel.TipologiaSistemaACS;                   
                    }
                    break;
                case PopupRendimentoType.Raffrescamento:
                    {
                        this.pickerTipoDistribuzioneRaffr.SelectedIndexChanged +=
                            PickerTipoDistribuzioneRaffr_SelectedIndexChanged;

                        this.pickerTipoDistribuzioneRaffr.ItemsSource = 
                            ConstsCentraleTermica.RendimentoDistrRaffrTipologiaDistribuzione_IT.Keys.ToList();

                        this.pickerTipoDistribuzioneRaffr.SelectedIndex = SpecificModel.TipologiaDistribuzioneRaffr;
                    }
                    break;
            }
        }

        //----------------------------------------------------------------
        void PickerTipoDistribuzioneRaffr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.pickerTipoDistribuzioneRaffr.SelectedIndex < 0)
                return;

            SpecificModel.TipologiaDistribuzioneRaffr = this.pickerTipoDistribuzioneRaffr.SelectedIndex;

            // Picks the column for the building's floor count; the row comes from the chosen
            // distribution type.
            int i = ViewModel.NumeroPianiToIndexProspetto23;
            ViewModel.RendimentoDistribuzione =
                ConstsCentraleTermica.RendimentoDistrRaffrTipologiaDistribuzione_IT.Values.ToList()
                    .ElementAtOrDefault(this.pickerTipoDistribuzioneRaffr.SelectedIndex)[i];

            // Tables may hold fractions or percentages; a value below 1 is taken as a fraction and
            // scaled, e.g. 0.93 becomes 93.
            if (ViewModel.RendimentoDistribuzione < 1)
                ViewModel.RendimentoDistribuzione *= 100;

            SpecificModel.RendimentoDistribuzioneRaffr = ViewModel.RendimentoDistribuzione;
        }
        //----------------------------------------------------------------
        void PickerTipologiaSistemaAcs_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SpecificModel.TipologiaSistemaACS = pickerTipologiaSistemaAcs.SelectedIndex;

            ViewModel.RendimentoDistribuzione = 
                ValoriFinali.Values.ElementAtOrDefault(pickerTipologiaSistemaAcs.SelectedIndex);

            if (ViewModel.RendimentoDistribuzione < 1)
                ViewModel.RendimentoDistribuzione *= 100;

            SpecificModel.RendimentoDistribuzioneAcs = 
                ViewModel.RendimentoDistribuzione;
        }

        //===========================================================================

        private void PickerTipoMontanti_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.pickerTipoMontanti.SelectedIndex < 0)
                return;

            // Maps the picker position back to the stored key; keys 0 and 1 select their own
            // tables and any other key selects the internal-wall table.
            SpecificModel.RendimentoRiscProspettiTipoMontanti = 
                ConstsCentraleTermica.Prospetto23_IT.Keys.ToList().ElementAtOrDefault(this.pickerTipoMontanti.SelectedIndex);

            if (SpecificModel.RendimentoRiscProspettiTipoMontanti == 0)
                this.ListaValori = ConstsCentraleTermica.IsolPerditeRisc_23Intercapedine_IT;

            else if (SpecificModel.RendimentoRiscProspettiTipoMontanti == 1)
                this.ListaValori = ConstsCentraleTermica.IsolPerditeRisc_23InTracciaPareteEsterna_IT;

            else
                this.ListaValori = ConstsCentraleTermica.IsolPerditeRisc_23InTracciaPareteInterna_IT;

            // A negative floor index means no column applies, so the insulation list is not
            // rebuilt.
            if (ViewModel.NumeroPianiToIndexProspetto23 >= 0)
                this.UpdateLivelloIsolamento(ViewModel.NumeroPianiToIndexProspetto23);
        }

        //===========================================================================

        private void PickerLivelloIsolamento_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Nothing is written until UpdateLivelloIsolamento has built the label-to-value map,
            // nor when clearing the list drops the selection to -1.
            if (this.ValoriFinali == null || this.pickerLivelloIsolamento.SelectedIndex < 0)
                return;
            ViewModel.RendimentoDistribuzione =
                 this.ValoriFinali.Values.ElementAtOrDefault(this.pickerLivelloIsolamento.SelectedIndex);
            if (ViewModel.RendimentoDistribuzione < 1)
                ViewModel.RendimentoDistribuzione *= 100;
            SpecificModel.RendimentoDistribuzioneRisc = ViewModel.RendimentoDistribuzione;
            // This index refers to the filtered list, so it only matches the full insulation list
            // when no level was skipped.
            SpecificModel.RendimentoRiscProspettiTipoIsolamento = this.pickerLivelloIsolamento.SelectedIndex;
        }

        //===========================================================================

        private void PickerTipoDistribuzioneB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // For the B layouts the selected row number is the row used in ListaValori.
            SpecificModel.RendimentoRiscProspettiTipoDistrB = this.pickerTipoDistribuzioneB.SelectedIndex;
            this.UpdateLivelloIsolamento(pickerTipoDistribuzioneB.SelectedIndex);
        }

        //===========================================================================

        private void UpdateLivelloIsolamento(int index)
        {
            if (this.ListaValori == null || index < 0)
                return;

            // Clearing the source first drops the old selection before the keys are replaced.
            this.pickerLivelloIsolamento.ItemsSource = null;
            this.ValoriFinali = new Dictionary<string, double>();

            int i = 0;
            foreach (double valore in this.ListaValori.Values.ElementAtOrDefault(index))
            {
                // Levels with no value are skipped, but i still advances so each kept value stays
                // paired with its own insulation label; e.g. values {0, 0.9, 0.95} give labels 2
                // and 3 only.
                if (valore > 0)
                    ValoriFinali.Add(ConstsCentraleTermica.LivelliIsolamento_IT.Values.ElementAtOrDefault(i), valore);

                i++;
            }

            this.pickerLivelloIsolamento.ItemsSource = this.ValoriFinali.Keys.ToList();
        }

        //===========================================================================

        private void PickerTipoDistribuzioneA_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SpecificModel.RendimentoRiscProspettiTipoDistrA = this.pickerTipoDistribuzioneA.SelectedIndex;


            // Risers and floor count only apply to centralised plants (type 1) with horizontal
            // layout (A = 1); this flag switches between the risers picker and the B picker.
            ViewModel.ShowPopupRendimentoRiscCentralizzatoDistrOrizz =
                (this.pickerTipoImpianto.SelectedIndex == 1 && SpecificModel.RendimentoRiscProspettiTipoDistrA == 1);

            if (this.pickerTipoImpianto.SelectedIndex == 0 /*autonomi*/)
            {
                if (SpecificModel.RendimentoRiscProspettiTipoDistrA == 0)
                    this.ListaValori = ConstsCentraleTermica.IsolPerditeRisc_21AutonomiGeneratoreUnifamCondominio_IT;
                else
                    this.ListaValori = ConstsCentraleTermica.IsolPerditeRisc_21AutonomiEdificioSingolo_IT;

                // Setting ItemsSource and then SelectedIndex fires the B handler, which rebuilds
                // the insulation list from the new table.
                pickerTipoDistribuzioneB.ItemsSource = ListaValori.Keys.ToList();
                pickerTipoDistribuzioneB.SelectedIndex = SpecificModel.RendimentoRiscProspettiTipoDistrB;
            }
            else //centralizzati
            {
                if (SpecificModel.RendimentoRiscProspettiTipoDistrA == 0)
                {
                    this.ListaValori = ConstsCentraleTermica.IsolPerditeRisc_22UnifamiliariAZone_IT;

                    pickerTipoDistribuzioneB.ItemsSource = ListaValori.Keys.ToList();
                    pickerTipoDistribuzioneB.SelectedIndex = SpecificModel.RendimentoRiscProspettiTipoDistrB;
                }
                else
                {
                    pickerTipoMontanti.ItemsSource = ConstsCentraleTermica.Prospetto23_IT.Values.ToList();

                    pickerTipoMontanti.SelectedIndex =
                        ConstsCentraleTermica.Prospetto23_IT.Keys.ToList().IndexOf(SpecificModel.RendimentoRiscProspettiTipoMontanti);
                }
            }
        }


        /// <summary>
        /// The handlers have already written the values, so OK only closes the popup.
        /// </summary>
        void OK_Tapped(object sender, EventArgs e)
        {
            Navigation.PopPopupAsync();
        }


        void Cancel_Tapped(object sender, EventArgs e)
        {
            (SpecificModel.RendimentoRiscProspettiTipoDistrA, SpecificModel.RendimentoRiscProspettiTipoDistrB,
                SpecificModel.RendimentoRiscProspettiTipoMontanti, SpecificModel.RendimentoRiscProspettiTipoIsolamento,
                SpecificModel.TipologiaSistemaACS, SpecificModel.TipologiaDistribuzioneRaffr) = SceltePrecedenti;
            switch (ViewModel.TipoRendimentoDistribuzione)
            {
                case PopupRendimentoType.Riscaldamento:
                    SpecificModel.RendimentoDistribuzioneRisc = ValorePrecedente;
                    break;
                case PopupRendimentoType.Acs:
                    SpecificModel.RendimentoDistribuzioneAcs = ValorePrecedente;
                    break;
                case PopupRendimentoType.Raffrescamento:
                    SpecificModel.RendimentoDistribuzioneRaffr = ValorePrecedente;
                    break;
            }

            Navigation.PopPopupAsync();
        }
    }
}
