/*
 * Shows the group-link picker of a transport-installation form only while the entered lift count
 * is above one, and writes the picker's choice into the model's collegamentoGruppo.
 */
using System;
using System.Linq;
using AppSopralluoghi.Models;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.GruppiTrasporto;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels.ImpiantoTrasportoPanels
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AscensoriParte3 : ContentView
	{
        ImpiantoDiTrasportoViewModel SpecificViewModel => BindingContext as ImpiantoDiTrasportoViewModel;
        /// <summary>
        /// Throws if the binding context is not an ImpiantoDiTrasportoViewModel, because
        /// SpecificViewModel is then null.
        /// </summary>
        ImpiantoDiTrasporto SpecificModel => SpecificViewModel.Item as ImpiantoDiTrasporto;
        public EntryNumericValidatedView EntryNumAscensoriGruppo => entryNumAscensoriGruppo;
        public AscensoriParte3(ImpiantoDiTrasportoViewModel viewmodel)
        {
            BindingContext = viewmodel;

			InitializeComponent();
			EntryNumAscensoriGruppo.MainEntry.TextChanged += MainEntry_TextChanged;
			// The bound number is already in the entry, so the picker's visibility is worked out once here.
			MainEntry_TextChanged(this, new TextChangedEventArgs(null, EntryNumAscensoriGruppo.MainEntry.Text));
			StaticUtils.SetPickerToDictionary(pickerCollegamentoInGruppo, ConstsGruppoTrasporto.CollegamentoInGruppo_IT, SpecificModel.collegamentoGruppo, () => 
			{
				// The selected index takes the key at that position of the dictionary's key list;
				// e.g. index 1 stores the second key.
				SpecificModel.collegamentoGruppo = ConstsGruppoTrasporto.CollegamentoInGruppo_IT.Keys.ToList()[pickerCollegamentoInGruppo.SelectedIndex];
			}, SpecificViewModel.IsNew);
		}

        private void MainEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Empty or non-numeric text hides the picker; e.g. "2" shows it, while "1", "" or
            // "abc" hide it.
            SpecificViewModel.ShowCollegamentoInGruppo = !string.IsNullOrEmpty(e.NewTextValue) && double.TryParse(e.NewTextValue, out double numAscensori) && numAscensori > 1;
        }
    }
}
