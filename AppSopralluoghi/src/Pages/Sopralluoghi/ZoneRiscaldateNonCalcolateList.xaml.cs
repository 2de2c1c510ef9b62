/*
 * Shows the ZonaRiscaldataNonCalcolata items for the ID held in StaticUtils.IDSopralluogoSelected
 * by overriding the hooks of DetailBaseList, in the same pattern as the ZonaNonRiscaldata list.
 * InitViewModel creates and binds the list view model. The add hook and the tap hook both push a
 * ZonaRiscaldataNonCalcolataDetail page without animation, and that detail page's view model
 * receives this page's ViewModel.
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

    public partial class ZoneRiscaldateNonCalcolateList : DetailBaseList
    {
        public ZoneRiscaldateNonCalcolateList() : base()
        {
            InitializeComponent();
        }

        protected override void GetAddItemEvent()
        {
            // The flag is true here for a freshly constructed item tied to the selected ID, and
            // false in the tap handler for an existing row.
            this.Navigation.PushAsync(new ZonaRiscaldataNonCalcolataDetail(new ZonaRiscaldataNonCalcolataViewModel(new ZonaRiscaldataNonCalcolata(StaticUtils.IDSopralluogoSelected), true, ViewModel)), false);
        }

        protected override string GetCustomNoItemsMessage()
        {
            return Localization.ListNoItemsZoneRiscaldateNonCalcolateMessage;
        }

        protected override void GetOnItemTapEvent(ItemTappedEventArgs e)
        {
            // Only items whose runtime type is exactly ZonaRiscaldataNonCalcolata open a detail
            // page; null or other items do nothing.
            if (e.Item != null && e.Item.GetType() == typeof(ZonaRiscaldataNonCalcolata))
                this.Navigation.PushAsync(new ZonaRiscaldataNonCalcolataDetail(new ZonaRiscaldataNonCalcolataViewModel((ZonaRiscaldataNonCalcolata)e.Item, false, ViewModel)), false);

        }

        protected override string GetTitlePage()
        {
            return StaticUtils.SopralluogoName;
        }

        protected override void InitViewModel()
        {
            // Both the add handler and the tap handler pass this ViewModel on to detail view
            // models, so it must be set before either one runs.
            this.ViewModel = new ZoneRiscaldateNonCalcolateViewModel(StaticUtils.IDSopralluogoSelected, true);
            this.BindingContext = ViewModel;
        }
    }
}
