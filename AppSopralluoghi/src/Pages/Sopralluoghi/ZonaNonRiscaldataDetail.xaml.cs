/*
 * Detail page for a non-heated zone: two pickers write the chosen dictionary key back into the
 * model, and a child list panel handles its structural elements. On iOS a toolbar button forwards
 * to that panel's add handler. On leaving, the chosen type's description goes into Detail.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;

using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.Sopralluoghi;
using AppSopralluoghi.Statics;

namespace AppSopralluoghi.Pages.Sopralluoghi
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class ZonaNonRiscaldataDetail : BaseItemDetail
	{

		Views.PagesPanels.ElementiStrutturaliList listaElemStrutt;

		/// <summary>
		/// The as-cast yields null for any other view model type, so SpecificModel would then
		/// throw.
		/// </summary>
		ZonaNonRiscaldataViewModel SpecificViewModel => BindingContext as ZonaNonRiscaldataViewModel;

		ZonaNonRiscaldata SpecificModel => SpecificViewModel.Item as ZonaNonRiscaldata;

		public ZonaNonRiscaldataDetail (ItemDetailViewModel viewModel) : base(viewModel)
		{
			InitializeComponent ();

			//Set the pickers
			StaticUtils.SetPickerToDictionary(tipo, Consts.TipologiaZonaNonRiscaldata_IT, SpecificModel.Tipologia,
				() => SpecificModel.Tipologia = Consts.TipologiaZonaNonRiscaldata_IT.Keys.ToList()[tipo.SelectedIndex],
				SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerClassificazione, ConstsZona.ClassificazioneZona_IT, SpecificModel.classificazione,
                () => SpecificModel.classificazione = ConstsZona.ClassificazioneZona_IT.Keys.ToList()[pickerClassificazione.SelectedIndex],
                SpecificViewModel.IsNew);
            
			stackListaElementiStrutturali.IsVisible = true;

			
			//Create the list of Elementi Strutturali
			listaElemStrutt = new Views.PagesPanels.ElementiStrutturaliList (TipoParentZona.ZonaNonRiscaldata, SpecificViewModel);
			stackListaElementiStrutturali.Children.Add (listaElemStrutt);

			//If it's iOS add the toolbar item
			if (Device.RuntimePlatform == Device.iOS)
				ToolbarItems.Add (StaticUtils.GetNewToolbarItem (AddItemiOS));	//Special for iOS
		}

		private void AddItemiOS(object o, System.EventArgs e)
		{
			// Passes the toolbar's sender and arguments to the panel's own add handler.
			listaElemStrutt.GetAddItemEvent().Invoke(o, e);
		}

		protected override void OnDisappearing()
		{
			// SelectedIndex -1 means nothing chosen; Detail then stays unchanged, as it does when
			// Tipologia is not a key.
			if (tipo.SelectedIndex > -1 && Consts.TipologiaZonaNonRiscaldata_IT.TryGetValue(SpecificModel.Tipologia, out string Desc))
                SpecificModel.Detail = Desc;

			base.OnDisappearing();
		}

		protected override string GetDefaultName()
        {
			return Localization.LabelShortZonaNonRiscaldata;
        }
    }
}
