/*
 * Code-behind for the thermal plant detail page. After the XAML content is built, it copies the
 * stored plant type into the panel's picker. It then adds twenty numeric entries of the thermal
 * detail panel to ValuesToCheck, a collection inherited from BaseItemDetail. It also supplies the
 * localized default name.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Newtonsoft.Json;
using Plugin.DradeVo.Utils;

using AppSopralluoghi.Models;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.Views;
using AppSopralluoghi.Views.PagesPanels;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.CentraliUnita;

namespace AppSopralluoghi.Pages.CentraliUnita
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CentraleTermicaDetail : BaseItemDetail
	{
        /// <summary>
        /// Typed access to the thermal plant model. The BindingContext must be a
        /// CentraleTermicaViewModel, otherwise the as-cast gives null and reading Item throws. It
        /// is read in the constructor, so the binding context must already be set when
        /// InitializeComponent returns.
        /// </summary>
        CentraleTermica SpecificModel
        {
            get
            {
                return (BindingContext as CentraleTermicaViewModel).Item as CentraleTermica;
            }
        }

        public CentraleTermicaDetail (ItemDetailViewModel viewModel)
			: base (viewModel)
		{
			InitializeComponent ();

			// TipoImpianto is stored as an integer and used directly as the picker index, so its
			// value must match the position of the item order in the picker; for example, 0
			// selects the first option.
			DetailCentraleTermica.TipoImpianto.SelectedIndex = SpecificModel.TipoImpianto;

			// The entries below cover the recovery unit, supply and return air, hot water, cooling
			// and heating circuits. They are registered in the inherited ValuesToCheck list, and
			// an entry left out here is not part of that collection.
			ValuesToCheck.Add(DetailCentraleTermica.EntryEfficienzaNominaleRecuperatore);
			ValuesToCheck.Add(DetailCentraleTermica.EntryPortataNominaleMandata);
			ValuesToCheck.Add(DetailCentraleTermica.EntryPortataNominaleRecuperatore);
			ValuesToCheck.Add(DetailCentraleTermica.EntryPortataNominaleRipresa);
			ValuesToCheck.Add(DetailCentraleTermica.EntryRendimentoDistribuzioneAcs);
			ValuesToCheck.Add(DetailCentraleTermica.EntryTempMandataRaffr);
			ValuesToCheck.Add(DetailCentraleTermica.EntryTempRitornoRaffr);
			ValuesToCheck.Add(DetailCentraleTermica.EntryPortataDistrRaffr);
			ValuesToCheck.Add(DetailCentraleTermica.EntryRendimentoDistribuzioneRaffr);
			ValuesToCheck.Add(DetailCentraleTermica.EntryPotenzaAuxPerditeAcs);
			ValuesToCheck.Add(DetailCentraleTermica.EntryAssorbimentoElettricoMandata);
			ValuesToCheck.Add(DetailCentraleTermica.EntryAssorbimentoElettricoRipresa);
			ValuesToCheck.Add(DetailCentraleTermica.EntryPotenzaAuxPerditeRaffr);
			ValuesToCheck.Add(DetailCentraleTermica.EntryPotenzaAuxRaffr);
			ValuesToCheck.Add(DetailCentraleTermica.EntryTempMandataRisc);
			ValuesToCheck.Add(DetailCentraleTermica.EntryTempRitornoRisc);
			ValuesToCheck.Add(DetailCentraleTermica.EntryPortataDistrRisc);
			ValuesToCheck.Add(DetailCentraleTermica.EntryRendimentoDistribuzioneRisc);
			ValuesToCheck.Add(DetailCentraleTermica.EntryPotenzaAuxPerditeRisc);
			ValuesToCheck.Add(DetailCentraleTermica.EntryPotenzaAuxRisc);
		}

		/// <summary>
		/// Default name for a thermal plant item, from the localized short label.
		/// </summary>
		protected override string GetDefaultName()
		{
			return Localization.LabelShortThermalPlant;
		}
	}
}
