/*
 * Lists the electric generators of an electrical plant by filling in the hooks of
 * DetailBaseListView. The base class calls these overrides for the list view model, the empty-list
 * message, the type choice shown before adding, and the page to open. Adding builds a new
 * generator from the parent's inspection id, the parent's KeyId and the chosen type key, marked
 * new with true. Tapping opens the existing generator with false.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppSopralluoghi.Models;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.CentraliUnita;
using AppSopralluoghi.Pages.CentraliUnita;
using System.Collections.Generic;
using AppSopralluoghi.Statics;

namespace AppSopralluoghi.Views.PagesPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GeneratoriElettriciList : DetailBaseListView
    {

        public GeneratoriElettriciList(Item parentItem, Page ownerpage) : base(parentItem, null, ownerpage)
        {
            InitializeComponent();
        }
        /// <summary>
        /// The keys of this dictionary are the values later cast to TipoGeneratoreElettrico in
        /// GetAddItemPage. It is returned as is, so every listed type can be chosen.
        /// </summary>
        protected override Dictionary<int, string> GetChoiseBeforeAdd()
        {
            return ConstsCentraleElettrica.TipoGeneratoreElettrico_IT;
        }

        protected override string GetTitleChoiseBeforeAdd()
        {
            return AppSopralluoghi.Resx.Localization.TitlePopupElectricGeneratorType;
        }

        public override Page GetAddItemPage()
        {
            return new GeneratoreElettricoDetail(new GeneratoreElettricoViewModel(
                    new GeneratoreElettrico(
                        (ParentItem as ItemDetail).IDSopralluogo, ParentItem.KeyId, (TipoGeneratoreElettrico)this.ChoiseBeforeAdd.Value),
                    true, ViewModel));
        }

        protected override string GetCustomNoItemsMessage()
        {
            return AppSopralluoghi.Resx.Localization.ListNoItemsElectricGeneratorsMessage;
        }

        protected override Page GetOnItemTapPage(ItemTappedEventArgs e)
        {
            return new GeneratoreElettricoDetail(new GeneratoreElettricoViewModel((GeneratoreElettrico)e.Item,
                        false, ViewModel));
        }

        protected override void InitViewModel()
        {
            // The direct cast throws if ParentItem is not a CentraleElettrica.
            this.ViewModel = new GeneratoriCentraleElettricaViewModel((CentraleElettrica)ParentItem, true);
            this.BindingContext = ViewModel;
        }
    }
}
