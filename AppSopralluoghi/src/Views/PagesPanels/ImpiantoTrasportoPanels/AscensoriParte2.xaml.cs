/*
 * Builds the second panel of the transport-system form, whose picker contents and label texts
 * depend on the model's system category. The constructor sets the binding context before
 * InitPicker runs, because SpecificModel reads the view model through BindingContext. InitPicker
 * picks the plant-type dictionary and label texts for the category. It then binds each picker to a
 * dictionary and a model field through StaticUtils.SetPickerToDictionary, with a callback that
 * writes the chosen key back into the model. Choosing a plant type also recomputes the winch and
 * counterweight visibility flags and reloads the winch picker's items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.GruppiTrasporto;
using AppSopralluoghi.Models;

namespace AppSopralluoghi.Views.PagesPanels.ImpiantoTrasportoPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AscensoriParte2 : ContentView
    {
        /// <summary>
        /// The as-cast yields null if BindingContext is another type, and SpecificModel would then
        /// throw a NullReferenceException when it reads Item.
        /// </summary>
        ImpiantoDiTrasportoViewModel SpecificViewModel => BindingContext as ImpiantoDiTrasportoViewModel;
        ImpiantoDiTrasporto SpecificModel => SpecificViewModel.Item as ImpiantoDiTrasporto;

        public AscensoriParte2(ImpiantoDiTrasportoViewModel viewmodel)
        {
            // Must come before InitPicker, since every SpecificModel and SpecificViewModel access
            // goes through BindingContext.
            BindingContext = viewmodel;
            InitializeComponent();
            InitPicker();
        }

        void InitPicker()
        {
            // Stays null for ScalaMobile, MarciapiedeMobile and any category value the switch does
            // not list.
            Dictionary<int, string> _tipologiaImpianto = null;

            // The stored category is a number, cast to the enum so the switch can branch on it.
            TipoImpiantoTrasporto tipologiaImpianto = (TipoImpiantoTrasporto)SpecificModel.tipologia;
            switch (tipologiaImpianto)
            {
                case TipoImpiantoTrasporto.Ascensore:
                    _tipologiaImpianto = ConstsGruppoTrasporto.TipologiaImpiantoAscensori_IT;
                    // Replaces the label text set in XAML.
                    labelTipologiaQuadro.Text = AppSopralluoghi.Resx.Localization.DataLabelTipologiaQuadro2;
                    labelPresenzaArgano.Text = AppSopralluoghi.Resx.Localization.DataLabelPresenzaArganoInverter;
                    break;
                case TipoImpiantoTrasporto.Montascale:
                    _tipologiaImpianto = ConstsGruppoTrasporto.TipologiaImpiantoMontascale_IT;
                    labelPresenzaArgano.Text = AppSopralluoghi.Resx.Localization.DataLabelPresenzaInverter;
                    break;
                case TipoImpiantoTrasporto.Montacarichi:
                    // Montacarichi reuses the lift dictionary and the same two label texts as
                    // Ascensore.
                    _tipologiaImpianto = ConstsGruppoTrasporto.TipologiaImpiantoAscensori_IT;
                    labelTipologiaQuadro.Text = AppSopralluoghi.Resx.Localization.DataLabelTipologiaQuadro2;
                    labelPresenzaArgano.Text = AppSopralluoghi.Resx.Localization.DataLabelPresenzaArganoInverter;
                    break;
                case TipoImpiantoTrasporto.ScalaMobile:
                    break;
                case TipoImpiantoTrasporto.MarciapiedeMobile:
                    break;
            }
            StaticUtils.SetPickerToDictionary(pickerTipologiaImpianto, _tipologiaImpianto, SpecificModel.tipologiaImpianto,
                () =>
                {
                    // The picker index is mapped back to a key by position in the dictionary's key
                    // order, so index 2 stores the third key.
                    SpecificModel.tipologiaImpianto = new List<int>(_tipologiaImpianto.Keys)[pickerTipologiaImpianto.SelectedIndex];
                    // The winch section shows only for the two rope-driven plant types listed
                    // here.
                    SpecificViewModel.ShowArgano = new List<TipologiaImpiantoAscensori>
                    {
                        TipologiaImpiantoAscensori.ImpiantiElettriciAFuneConArgano,
                        TipologiaImpiantoAscensori.ImpiantiElettriciAFuneConContrappeso
                    }.Contains((TipologiaImpiantoAscensori)SpecificModel.tipologiaImpianto);
                    SpecificViewModel.UpdateListaPresenzaArgano();
                    // Always false for Montascale; otherwise true only for the rope-with-winch and
                    // hydraulic types.
                    SpecificViewModel.ShowMassaBilanciamento = (tipologiaImpianto != TipoImpiantoTrasporto.Montascale) && new List<TipologiaImpiantoAscensori>
                    {
                        TipologiaImpiantoAscensori.ImpiantiElettriciAFuneConArgano,
                        TipologiaImpiantoAscensori.ImpiantiIdraulici
                    }.Contains((TipologiaImpiantoAscensori)SpecificModel.tipologiaImpianto);
                    pickerPresenzaArgano.ItemsSource = (System.Collections.IList)new List<KeyValuePair<int, string>>(SpecificViewModel.ListaPresenzaArgano);
                    // The old selection may not exist in the new list, so the selection is reset
                    // to the first entry.
                    pickerPresenzaArgano.SelectedIndex = 0;
                }, SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerTipologiaQuadro, ConstsGruppoTrasporto.TipologiaQuadro_IT, SpecificModel.tipologiaQuadro, () =>
            {
                SpecificModel.tipologiaQuadro = new List<int>(ConstsGruppoTrasporto.TipologiaQuadro_IT.Keys)[pickerTipologiaQuadro.SelectedIndex];
            }, SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerTipologiaIlluminazione, ConstsGruppoTrasporto.TipologiaIlluminazione_IT, SpecificModel.tipologiaIlluminazione, () =>
            {
                SpecificModel.tipologiaIlluminazione = new List<int>(ConstsGruppoTrasporto.TipologiaIlluminazione_IT.Keys)[pickerTipologiaIlluminazione.SelectedIndex];
            }, SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerPresenzaArgano, SpecificViewModel.ListaPresenzaArgano, SpecificModel.presenzaArganoInverter, () =>
            {
                // Reads ListaPresenzaArgano when the selection changes, so the index is matched
                // against whichever list the picker holds at that moment.
                SpecificModel.presenzaArganoInverter = new List<int>(SpecificViewModel.ListaPresenzaArgano.Keys)[pickerPresenzaArgano.SelectedIndex];
            }, SpecificViewModel.IsNew);

            StaticUtils.SetPickerToDictionary(pickerMassaDiBilanciamento, ConstsGruppoTrasporto.MassaDiBilanciamento_IT, SpecificModel.massaBilanciamento, () =>
            {
                SpecificModel.massaBilanciamento = new List<int>(ConstsGruppoTrasporto.MassaDiBilanciamento_IT.Keys)[pickerMassaDiBilanciamento.SelectedIndex];
            }, SpecificViewModel.IsNew);
        }
    }
}
