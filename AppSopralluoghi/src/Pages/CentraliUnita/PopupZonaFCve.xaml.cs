/*
 * Popup page for editing a zone's fcve choices (sensor, system and room type) through three
 * pickers filled from the view model's dictionaries. Each picker change writes the chosen key into
 * the Zona model and calls CalcolaFCve. Changing the sensor also rebuilds the system list and
 * updates which sections are visible. The constructor saves the starting fcve value and the three
 * choices so that Cancel can restore them.
 */
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using AppSopralluoghi.Models;
using AppSopralluoghi.ViewModels.CentraliUnita;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppSopralluoghi.Statics;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupZonaFCve : PopupPage
    {
        ZonaViewModel ViewModel;
        /// <summary>
        /// Reads ViewModel.Item again on every access, so it always reflects the item the view
        /// model currently holds.
        /// </summary>
        Zona SpecificModel => ViewModel.Item as Zona;
        double ValorePrecedente;
        (int, int, int) SceltePrecedenti;

        public PopupZonaFCve(ZonaViewModel viewmodel)
        {
            InitializeComponent();

            BindingContext = ViewModel = viewmodel;

            // The snapshot is taken before the pickers are wired up, so Cancel restores the values
            // the popup opened with.
            ValorePrecedente = SpecificModel.fcve;
            SceltePrecedenti = (SpecificModel.fcveSensore, SpecificModel.fcveImpianto, SpecificModel.fcveLocale);
            entryClassificazione.Text = ConstsZona.ClassificazioneZonaShort_IT[SpecificModel.Classificazione];
            // the classification may have changed since the zone's view model was made
            ViewModel.InitListaSensori();
            ViewModel.InitListaLocali();

            InitPicker();
        }
        
        void InitPicker()
        {
            StaticUtils.SetPickerToDictionary(pickerTipoLocale, ViewModel.listaLocali, SpecificModel.fcveLocale, eventhandler: () => {
                // The index is mapped back to a key only when it falls inside the dictionary, by
                // position in the dictionary's key order.
                if (pickerTipoLocale.SelectedIndex < ViewModel.listaLocali.Count)
                {
                    SpecificModel.fcveLocale = ViewModel.listaLocali.Keys.ToList()[pickerTipoLocale.SelectedIndex];
                    ViewModel.CalcolaFCve();
                }
            }, isnew: ViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerImpianto, ViewModel.listaImpianti, SpecificModel.fcveImpianto, eventhandler: () => {
                if (pickerImpianto.SelectedIndex < ViewModel.listaImpianti.Count)
                {
                    SpecificModel.fcveImpianto = ViewModel.listaImpianti.Keys.ToList()[pickerImpianto.SelectedIndex];
                    UpdateVisibleLocali();
                    ViewModel.CalcolaFCve();
                }
            }, isnew: ViewModel.IsNew);

            // The sensor picker cascades: it reloads the system list and refreshes that picker at
            // the current fcveImpianto. It hides the system section for Assente or
            // UmiditaRelativa, updates room visibility and then recalculates.
            StaticUtils.SetPickerToDictionary(pickerTipoSensore, ViewModel.listaSensori, SpecificModel.fcveSensore, eventhandler: () => {
                if (pickerTipoSensore.SelectedIndex < ViewModel.listaSensori.Count)
                {
                    SpecificModel.fcveSensore = ViewModel.listaSensori.Keys.ToList()[pickerTipoSensore.SelectedIndex];
                    ViewModel.InitListaImpianti();
                    StaticUtils.RefreshPickerDictionary(pickerImpianto, ViewModel.listaImpianti, SpecificModel.fcveImpianto);
                    ViewModel.showImpianto = !new List<ConstsZona.TipoSensoreFCve>() { ConstsZona.TipoSensoreFCve.Assente, ConstsZona.TipoSensoreFCve.UmiditaRelativa }.Contains((ConstsZona.TipoSensoreFCve)SpecificModel.fcveSensore);
                    UpdateVisibleLocali();
                    ViewModel.CalcolaFCve();
                }
            }, isnew: ViewModel.IsNew);
        }

        void UpdateVisibleLocali()
        {
            // Rooms show only when a sensor is set and the classification is 4 or 13. For example,
            // classification 13 with fcveSensore -1 hides them.
            ViewModel.showLocali = SpecificModel.fcveSensore != -1 && new List<int>() { 4, 13 }.Contains(SpecificModel.Classificazione);
        }

        void OK_Tapped(object sender, EventArgs e)
        {
            // Closes the popup and keeps every edit already written to the model.
            Navigation.PopPopupAsync(true);
        }

        void Cancel_Tapped(object sender, EventArgs e)
        {
            (SpecificModel.fcveSensore, SpecificModel.fcveImpianto, SpecificModel.fcveLocale) = SceltePrecedenti;
            // The fcve value is restored directly from the snapshot, not recomputed.
            SpecificModel.fcve = ValorePrecedente;
            Navigation.PopPopupAsync(true);
        }
    }
}
