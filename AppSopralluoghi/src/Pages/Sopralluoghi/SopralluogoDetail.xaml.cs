/*
 * Shows the detail page for a Sopralluogo item. It binds four pickers to fixed dictionaries in
 * Consts, and each picker writes the chosen dictionary key back into the model. It caps the
 * section entry at five characters and stores the item's name in StaticUtils when the page
 * disappears. Both helper properties re-cast BindingContext on every access.
 */
using System.Linq;

using Xamarin.Forms;

using AppSopralluoghi.ViewModels.Sopralluoghi;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;

namespace AppSopralluoghi.Pages.Sopralluoghi
{

	public partial class SopralluogoDetail : BaseItemDetail
	{
		SopralluogoViewModel SpecificViewModel => BindingContext as SopralluogoViewModel;
		/// <summary>
		/// Throws a NullReferenceException if BindingContext is not a SopralluogoViewModel, since
		/// the cast then yields null.
		/// </summary>
		Sopralluogo SpecificModel => SpecificViewModel.Item as Sopralluogo;


		public SopralluogoDetail (ViewModels.ItemDetailViewModel viewModel) : base(viewModel)
		{
			InitializeComponent ();
			InitPicker();
		}
		private void InitPicker()
		{
			// Each callback maps SelectedIndex to the key at that position in the dictionary's key
			// order. For example, index 2 stores the third key, so the picker items must follow
			// the same order.
			StaticUtils.SetPickerToDictionary(tipoCatasto, Consts.TipoCatasto_IT, SpecificModel.tipoCatasto, () => { SpecificModel.tipoCatasto = Consts.TipoCatasto_IT.Keys.ToList()[tipoCatasto.SelectedIndex]; }, SpecificViewModel.IsNew);
			StaticUtils.SetPickerToDictionary(pickerTipologiaEdificio, Consts.TipologiaEdificio_IT, SpecificModel.tipologiaEdificio, () => { SpecificModel.tipologiaEdificio = Consts.TipologiaEdificio_IT.Keys.ToList()[pickerTipologiaEdificio.SelectedIndex]; }, SpecificViewModel.IsNew);
			StaticUtils.SetPickerToDictionary(pickerFacciateEsposte, Consts.FacciateEsposteAlVento_IT, SpecificModel.facciateEsposteAlVento, () => { SpecificModel.facciateEsposteAlVento = Consts.FacciateEsposteAlVento_IT.Keys.ToList()[pickerFacciateEsposte.SelectedIndex]; }, SpecificViewModel.IsNew);
			StaticUtils.SetPickerToDictionary(pickerPermeabilitaEdificio, Consts.PermeabilitaEdificio_IT, SpecificModel.permeabilitaEdificio, () => { SpecificModel.permeabilitaEdificio = Consts.PermeabilitaEdificio_IT.Keys.ToList()[pickerPermeabilitaEdificio.SelectedIndex]; }, SpecificViewModel.IsNew);

		}
		private void entrySezione_TextChanged(object sender, TextChangedEventArgs e)
		{
			// A null new text skips the check, because the lifted comparison is false. Six
			// characters shows the toast and restores the old text.
			if (e.NewTextValue?.Length > 5)
			{
				DependencyService.Get<IToastMessage>().LongAlert(Resx.Localization.WarningAlertSezioneMaggiore5);
				(sender as Entry).Text = e.OldTextValue;
			}
		}

		protected override string GetDefaultName()
		{
			return Resx.Localization.LabelShortSopralluogo;
		}

		protected override void OnDisappearing()
		{
			// to update the title with the OnAppearing,
			// it works for new, modify and delete, but we need this
			StaticUtils.SopralluogoName = SpecificModel.Nome;
			base.OnDisappearing();
		}
	}
}
