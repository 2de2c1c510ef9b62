/*
 * Lets the user link a zone to one power plant and one transport group through two pickers,
 * keeping the zone model's IDs in step with what is selected. When the binding context is set, the
 * view copies the view model's lists, fills both pickers, attaches their selection handlers and
 * preselects the entries whose KeyId matches the stored IDs, where 0 means none. Picking an entry
 * writes its KeyId to the model, and each clear button resets the ID to 0 and deselects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.CentraliUnita;
using AppSopralluoghi.Models;

namespace AppSopralluoghi.Views.PagesPanels.ZonaPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CentraliEGruppiDiTrasporto : ContentView
    {
        private ZonaViewModel SpecificViewModel => BindingContext as ZonaViewModel;
        private Zona SpecificModel => SpecificViewModel.Item as Zona;
        /// <summary>
        /// Copies of the view model's lists taken on binding; an index found in them is used as a
        /// picker index, so they must match the pickers' ItemsSource in order.
        /// </summary>
        List<CentraleElettrica> Centrali;
        List<GruppoDiTrasporto> Gruppi;

        public CentraliEGruppiDiTrasporto()
        {
            InitializeComponent();
            PowerPlants.Text = AppSopralluoghi.Resx.Localization.ListTitlePowerPlants.ToUpper();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            this.Centrali = SpecificViewModel.CentraliElettriche.ToList();
            Gruppi = SpecificViewModel.GruppiDiTrasporto.ToList();

            // The handler is attached before the preselection below, so setting SelectedIndex runs
            // it and writes the same KeyId back to the model.
            this.pickerCentraleElettrica.SelectedIndexChanged += PickerCentraleElettrica_SelectedIndexChanged;
            this.pickerCentraleElettrica.ItemsSource = SpecificViewModel.CentraliElettriche.ToList();
            if (this.SpecificModel.IDCentraleElettrica != 0)
            {
                // If no plant has the stored ID, FirstOrDefault yields null and IndexOf returns
                // -1, which leaves the picker with nothing selected.
                pickerCentraleElettrica.SelectedIndex = Centrali.IndexOf(Centrali.FirstOrDefault(f => f.KeyId == this.SpecificModel.IDCentraleElettrica));
            }

            pickerGruppiDiTrasporto.SelectedIndexChanged += PickerGruppiDiTrasporto_SelectedIndexChanged;
            pickerGruppiDiTrasporto.ItemsSource = SpecificViewModel.GruppiDiTrasporto.ToList();
            if (this.SpecificModel.IDGruppoDiTrasporto != 0)
            {
                this.pickerGruppiDiTrasporto.SelectedIndex = Gruppi.IndexOf(Gruppi.FirstOrDefault(f => f.KeyId == this.SpecificModel.IDGruppoDiTrasporto));
            }

        }

        private void PickerCentraleElettrica_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.pickerCentraleElettrica.SelectedIndex >= 0)
            {
                this.SpecificModel.IDCentraleElettrica = (this.pickerCentraleElettrica.SelectedItem as CentraleElettrica).KeyId;
            }
        }

        private void PickerGruppiDiTrasporto_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.pickerGruppiDiTrasporto.SelectedIndex >= 0)
            {
                this.SpecificModel.IDGruppoDiTrasporto = (this.pickerGruppiDiTrasporto.SelectedItem as GruppoDiTrasporto).KeyId;
            }
        }

        private void ButtonClearCentraleElettrica_Clicked(object sender, EventArgs e)
        {
            this.SpecificModel.IDCentraleElettrica = 0;
            // Setting -1 raises SelectedIndexChanged, but the handler's >= 0 check leaves the 0
            // just written in place.
            this.pickerCentraleElettrica.SelectedIndex = -1;
        }

        private void ButtonClearGruppiTrasporto_Clicked(object sender, EventArgs e)
        {
            this.SpecificModel.IDGruppoDiTrasporto = 0;
            // As with the plant picker, the handler ignores -1, so the ID stays 0.
            this.pickerGruppiDiTrasporto.SelectedIndex = -1;
        }

    }
}
