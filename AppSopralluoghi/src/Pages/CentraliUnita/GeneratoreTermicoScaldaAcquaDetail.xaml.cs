using System;
using System.Linq;
using AppSopralluoghi.Statics;
using AppSopralluoghi.Resx;
using AppSopralluoghi.ViewModels.CentraliUnita;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppSopralluoghi.Models;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GeneratoreTermicoScaldaAcquaDetail : BaseItemDetail
    {
        GeneratoreTermicoScaldaAcquaViewModel SpecificViewModel => BindingContext as GeneratoreTermicoScaldaAcquaViewModel;
        GeneratoreTermico SpecificModel => SpecificViewModel.Item as GeneratoreTermico;

        public GeneratoreTermicoScaldaAcquaDetail(ViewModels.ItemDetailViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
            // SpecificViewModel is a cast of BindingContext, so the base constructor must have set
            // it before this line.
            Title = SpecificViewModel.TitoloGeneratore;
            InitPicker();

            //add the views to be validated
            ValuesToCheck.Add(entryPotenzaUtileNominale);
        }

        //set a default name if empty
        protected override string GetDefaultName()
        {
            return Localization.LabelShortScaldaAcqua;
        }

        //init pickers
        void InitPicker()
        {
            //tipoServizi
            StaticUtils.SetPickerToDictionary(tipoServizi, SpecificViewModel.ListaServiziDisponibili, SpecificModel.ServiziGeneratoreTermico, () =>
            {
                //nothing to do
            }, SpecificViewModel.IsNew);

            if (SpecificViewModel.IsNew)
            {
                //set default servizi = 2 : solo acqua calda sanitaria
                SpecificModel.ServiziGeneratoreTermico = 2;
                // Selects the picker entry whose key is 2 by looking up its position among the
                // dictionary keys; IndexOf returns -1 if the services list lacks key 2.
                tipoServizi.SelectedIndex = SpecificViewModel.ListaServiziDisponibili.Keys.ToList().IndexOf(SpecificModel.ServiziGeneratoreTermico);
            }

            //pickerTipoApparecchio
            StaticUtils.SetPickerToDictionary(pickerTipoApparecchio, ConstsGeneratoreTermico.TipoScaldaAcqua_IT, SpecificModel.TipoScaldaAcqua, () =>
            {
                // Maps the picker position back to the appliance-type key; the order of
                // TipoScaldaAcqua_IT keys must match the picker items.
                SpecificModel.TipoScaldaAcqua = ConstsGeneratoreTermico.TipoScaldaAcqua_IT.Keys.ToList()[pickerTipoApparecchio.SelectedIndex];

                SpecificViewModel.RefreshVersione();
                // ItemsSource is reassigned with a fresh ToList copy after RefreshVersione so the
                // picker rebuilds its items; its index must then map into the same ListaVersioni
                // keys that the version callback reads.
                pickerVersione.ItemsSource = SpecificViewModel.ListaVersioni.ToList();

                //aggiorna lista Fuel
                SpecificViewModel.UpdateListaCombustibili(SpecificModel.TipoScaldaAcqua != 3 /*elettrico*/ && SpecificModel.TipoScaldaAcqua != 0);
                pickerCombustibile.ItemsSource = SpecificViewModel.ListaCombustibili.ToList();

                // combustibile abilitato solo se lo scaldaacqua non e elettrico
                SpecificViewModel.IsEnabledCombustibile = (SpecificModel.TipoScaldaAcqua != 3 /*elettrico*/);

                // When fuel is disabled the picker is forced to the first entry so its selection
                // matches the rebuilt list; when re-enabled, index 0 is set only if no fuel was
                // chosen, since a stale index can fall outside the new list and throw
                // ArgumentException.
                if(!SpecificViewModel.IsEnabledCombustibile)
                {
                    // se non abilitata si deve aggiornare lo sviluppo
                    pickerCombustibile.SelectedIndex = 0;
                }
                else
                {
                    // quando non e abilitato la selectedindex rimane alla cosa precedente e quando riattivo segnala errore 
                    //System.ArgumentException
                    //HResult = 0x80070057
                    //Message = Value does not fall within the expected range.
                    if (SpecificModel.Combustibile == 0)
                        pickerCombustibile.SelectedIndex = 0;
                }


            }, SpecificViewModel.IsNew);

            //pickerCombustibile
            StaticUtils.SetPickerToDictionary(pickerCombustibile, SpecificViewModel.ListaCombustibili, SpecificModel.Combustibile, () =>
            {
                // SelectedIndex indexes the current ListaCombustibili keys, so the list and the
                // picker items must stay in the same order.
                SpecificModel.Combustibile = SpecificViewModel.ListaCombustibili.Keys.ToList()[pickerCombustibile.SelectedIndex];

            }, SpecificViewModel.IsNew);

            //pickerVersione
            StaticUtils.SetPickerToDictionary(pickerVersione, SpecificViewModel.ListaVersioni, SpecificModel.VersioneScaldaAcqua, () =>
            {
                SpecificModel.VersioneScaldaAcqua = SpecificViewModel.ListaVersioni.Keys.ToList()[pickerVersione.SelectedIndex];
            }, SpecificViewModel.IsNew);
        }
    }
}
