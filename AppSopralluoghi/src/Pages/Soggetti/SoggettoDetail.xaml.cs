/*
 * Builds the detail page for a Soggetto: it adds a DetailSoggetto panel for the view model to
 * Container, then preselects the title and order pickers from the model's Titolo and Ordine
 * values.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.Soggetti;
using AppSopralluoghi.Views.PagesPanels;
using System.Linq;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.Soggetti
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SoggettoDetail : BaseItemDetail
    {
        DetailSoggetto PannelloDati;

        Soggetto SpecificModel => (BindingContext as SoggettoViewModel).Item as Soggetto;

        TipoSoggetto Tipo;

        public SoggettoDetail(ItemDetailViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
            Tipo = (TipoSoggetto)(viewModel.Item as Soggetto).Tipo;
            PannelloDati = new DetailSoggetto(viewModel as SoggettoViewModel, true);

            Container.Children.Add(PannelloDati);
            // The picker index is the value's position among the dictionary keys; if the value is
            // not a key, IndexOf returns -1 and the picker shows no selection.
            PannelloDati.PickerTitolo.SelectedIndex = ConstsSoggetti.TitoloTecnico_IT.Keys.ToList().IndexOf(SpecificModel.Titolo);
            PannelloDati.PickerOrdine.SelectedIndex = ConstsSoggetti.OrdineTecnico_IT.Keys.ToList().IndexOf(SpecificModel.Ordine);
        }

        protected override string GetDefaultName()
        {
            // The default name is empty.
            return "";
        }
    }
}
