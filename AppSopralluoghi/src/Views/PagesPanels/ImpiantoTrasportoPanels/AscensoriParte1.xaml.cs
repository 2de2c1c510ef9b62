/*
 * Hosts the building-type selection for a transport installation, with the view model as binding
 * context. The three numeric entries from the XAML are exposed to hosting code, and a popup's
 * selection callback writes the chosen building type back onto the model item.
 */
using System;
using AppSopralluoghi.Pages.GruppiTrasporto;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.GruppiTrasporto;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels.ImpiantoTrasportoPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AscensoriParte1 : ContentView
    {
        public EntryNumericValidatedView Dislivello { get { return entryDislivello; } }
        public EntryNumericValidatedView Portata { get { return entryPortata; } }
        public EntryNumericValidatedView Potenza { get { return entryPotenzaMotore; } }

        public AscensoriParte1(ImpiantoDiTrasportoViewModel viewmodel)
        {
            BindingContext = viewmodel;

			InitializeComponent ();
		}

        private void btnTipologiaEdificio_Clicked(object sender, EventArgs e)
        {
            // The binding context must be an ImpiantoDiTrasportoViewModel whose Item is a
            // Models.ImpiantoDiTrasporto, or these casts throw InvalidCastException.
            var _item = (Models.ImpiantoDiTrasporto)((ImpiantoDiTrasportoViewModel)BindingContext).Item;

            // The popup's list depends on the item's current tipologia, cast to
            // TipoImpiantoTrasporto.
            PopupTipologiaEdificio popup = new PopupTipologiaEdificio(
                                                new PopupTipologiaEdificioViewModel((Statics.TipoImpiantoTrasporto)_item.tipologia,
                                                        new Command((item) =>
                                                        {
                                                            // The command parameter must be a
                                                            // TipologiaEdificioItem. Both its KeyId and its
                                                            // Chiave are stored together.
                                                            _item.tipologiaEdificio = ((TipologiaEdificioItem)item).KeyId;
                                                            _item.strtipologiaEdificio = ((TipologiaEdificioItem)item).Chiave;

                                                        })));

            // The popup opens without animation. The call is not awaited, so the handler returns
            // while the popup is still open.
            Navigation.PushPopupAsync(popup, false);

        }
    }
}
