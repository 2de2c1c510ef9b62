/*
 * Shows the ZonaNonRiscaldata items for the ID held in StaticUtils.IDSopralluogoSelected by
 * overriding the hooks of DetailBaseList. InitViewModel builds the list view model from that ID
 * and binds it to the page. Adding or tapping a row pushes a ZonaNonRiscaldataDetail page without
 * animation, and the detail view model is handed this page's ViewModel.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.Sopralluoghi;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.Sopralluoghi
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class ZoneNonRiscaldateList : DetailBaseList
    {
        public ZoneNonRiscaldateList() : base()
        {
            InitializeComponent();
        }

        protected override void GetAddItemEvent()
        {
            // A new ZonaNonRiscaldata tied to the selected ID is opened with the flag true, while
            // tapped rows pass false.
            this.Navigation.PushAsync(new ZonaNonRiscaldataDetail(new ZonaNonRiscaldataViewModel(new ZonaNonRiscaldata(StaticUtils.IDSopralluogoSelected), true, ViewModel)), false);
        }

        protected override string GetCustomNoItemsMessage()
        {
            return Localization.ListNoItemsUnheatedAreasMessage;
        }

        protected override void GetOnItemTapEvent(ItemTappedEventArgs e)
        {
            // The exact type comparison ignores null taps and items of any other type, including
            // subclasses of ZonaNonRiscaldata.
            if (e.Item != null && e.Item.GetType() == typeof(ZonaNonRiscaldata))
                this.Navigation.PushAsync(new ZonaNonRiscaldataDetail(new ZonaNonRiscaldataViewModel((ZonaNonRiscaldata)e.Item, false, ViewModel)), false);

        }

        protected override string GetTitlePage()
        {
            return StaticUtils.SopralluogoName;
        }

        protected override void InitViewModel()
        {
            this.ViewModel = new ZoneNonRiscaldateViewModel(StaticUtils.IDSopralluogoSelected, true);
            this.BindingContext = ViewModel;
        }
    }
}
