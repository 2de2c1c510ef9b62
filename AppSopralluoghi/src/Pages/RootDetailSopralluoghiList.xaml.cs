/*
 * The app's first page, built on DetailBaseList, lists the stored inspections. It pushes a detail
 * page for a new inspection and a menu page for a tapped one. Before navigating it records the
 * current inspection's id and name in StaticUtils. The list's view model is handed to each
 * SopralluogoViewModel it creates.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Pages.Sopralluoghi;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.Sopralluoghi;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages
{
    /// <summary>
    /// The first page: every stored inspection. A new one opens its detail; a tapped one becomes
    /// the selected inspection and opens its menu.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RootDetailSopralluoghiList : DetailBaseList
    {
        public RootDetailSopralluoghiList() : base()
        {
            InitializeComponent();
        }

        protected override void InitViewModel()
        {
            this.ViewModel = new SopralluoghiViewModel(true);
            this.BindingContext = ViewModel;
        }

        protected override string GetTitlePage()
        {
            return Localization.TitlePageSopralluoghi;
        }

        protected override void GetAddItemEvent()
        {
            // A new inspection has no name yet, so the name left by an earlier selection is
            // cleared. The selected id is left unchanged.
            StaticUtils.SopralluogoName = "";
            this.Navigation.PushAsync(new SopralluogoDetail(new SopralluogoViewModel(new Sopralluogo(), true, ViewModel)), false);
        }

        protected override void GetOnItemTapEvent(ItemTappedEventArgs e)
        {
            // A tapped row that is not a Sopralluogo opens nothing.
            if (e.Item is Sopralluogo sopralluogo)
            {
                StaticUtils.IDSopralluogoSelected = sopralluogo.KeyId;
                StaticUtils.SopralluogoName = sopralluogo.Nome;
                // The second argument is false here and true for a new inspection.
                this.Navigation.PushAsync(new SopralluogoMenu(new SopralluogoViewModel(sopralluogo, false, ViewModel)), false);
            }
        }

        protected override string GetCustomNoItemsMessage()
        {
            return "";
        }
    }
}
