/*
 * A form page that lets the user pick a zone classification from a dictionary-backed picker and
 * stores the chosen key on the bound model. When a classification is chosen, it can also fill the
 * model's winter and summer design temperatures from a per-classification lookup table. The two
 * temperature entries are then registered for validation.
 */
using System.Linq;
using AppSopralluoghi.Models;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.Sopralluoghi;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.Sopralluoghi
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZonaRiscaldataNonCalcolataDetail : BaseItemDetail
    {
        #region Private Properties

        private ZonaRiscaldataNonCalcolataViewModel SpecificViewModel { get => BindingContext as ZonaRiscaldataNonCalcolataViewModel; }
        private ZonaRiscaldataNonCalcolata SpecificModel { get => SpecificViewModel.Item as ZonaRiscaldataNonCalcolata; }
        #endregion

        #region Private Methods
        protected override string GetDefaultName()
        {
            return Resx.Localization.LabelShortZonaRiscaldataNonCalcolata;
        }

        bool Init;

        #endregion

        public ZonaRiscaldataNonCalcolataDetail(ItemDetailViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();

            //Init Selector
            StaticUtils.SetPickerToDictionary(
                pickerClassificazione,
                ConstsZona.ClassificazioneZona_IT,
                SpecificModel.classificazione,
                () => {
                    // The picker index is mapped to a key by its position in the dictionary's key
                    // order, so the picker items must keep that same order.
                    SpecificModel.classificazione = ConstsZona.ClassificazioneZona_IT.Keys
                        .ToList()[pickerClassificazione.SelectedIndex];

                    // For an existing item, the first callback only sets Init, which keeps the
                    // stored temperatures; every later selection overwrites them.
                    if (SpecificViewModel.IsNew || Init)
                    {
                        // Index 0 of the lookup array is the winter temperature and index 1 is the
                        // summer temperature.
                        double[] temp = ConstsZona.ClassificazioneTemperature[SpecificModel.classificazione];
                        SpecificModel.tempProgettoInvernale = temp[0];
                        SpecificModel.tempProgettoEstiva = temp[1];
                    }
                    else
                        Init = true;
                },
                SpecificViewModel.IsNew);

            // Aggiungo ai controlli da verificare nella validazione
            ValuesToCheck.Add(entryTempProgettoInvernale);
            ValuesToCheck.Add(entryTempProgettoEstiva);
        }
    }
}
