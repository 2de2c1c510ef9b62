/*
 * Shows the measurements of a structural element and opens the image editor to add or edit one.
 * The constructor stores the parent view model first, because ParentElemento reads from it. It
 * then binds a QuoteViewModel for that element and starts loading its items. Adding is wired only
 * on Android. Tapping a Quota opens it in the editor with the element's runtime image and this
 * list's view model.
 */
using System;
using AppSopralluoghi.Pages;
using AppSopralluoghi.Pages.Sopralluoghi;
using AppSopralluoghi.Resx;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.Sopralluoghi;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class QuoteList : ItemsListView
	{
		public QuoteViewModel ViewModel { get; private set; }
		/// <summary>
		/// Null when the parent view model's Item is not an ElementoStrutturale.
		/// </summary>
		private Models.ElementoStrutturale ParentElemento => ParentViewModel.Item as Models.ElementoStrutturale;
		private ItemDetailViewModel ParentViewModel;

		public QuoteList(ItemDetailViewModel parentViewModel) : base()
		{
            InitializeComponent();
            ParentViewModel = parentViewModel;

			SetCustomLabel(Localization.ListNoItemsQuote);

			BindingContext = ViewModel = new QuoteViewModel(ParentElemento, true);
			ViewModel.LoadItemsCommand.Execute(null);

			if (Device.RuntimePlatform == Device.Android)
				OnAddItem = GetAddItemEvent();

			OnItemTapped += GetOnItemTapEvent();
		}

		public Action<object, EventArgs> GetAddItemEvent()
		{
			return async (o, ea) =>
			{
				// Runs AddOrUpdate on the parent view model before any of the checks below.
				ParentViewModel.AddOrUpdate();

				var navStacks = Navigation.NavigationStack;
				bool isAlreadyOpenedAdd = true;
				// When the top page is already an EditQuoteImmagine the handler stops here, so a
				// repeated tap does not push a second editor.
				if (navStacks.Count == 0 || navStacks[navStacks.Count - 1].GetType() != typeof(EditQuoteImmagine))
					isAlreadyOpenedAdd = false;

				var currentPage = navStacks[navStacks.Count - 1];

                if (!isAlreadyOpenedAdd)
                {
					// The top page is read as a BaseItemDetail. In vertical orientation an alert
					// is shown instead of opening the editor.
					if (((BaseItemDetail)currentPage).Orientation == StackOrientation.Vertical)
                    {
						await currentPage.DisplayAlert(Localization.TitleWarningAlert, Localization.ErrorQuotaInPortraitiOS, Localization.ButtonWarningAlert);
                    }
					else
					{
						await Navigation.PushAsync(new EditQuoteImmagine(new QuotaViewModel(new Models.Quota(ParentElemento.KeyId, ParentElemento.IDSopralluogo), true, ParentElemento.ImageRuntime, ViewModel), ViewModel), false);
                    }						
				}				
			};
		}
		private EventHandler<ItemTappedEventArgs> GetOnItemTapEvent()
		{
			return async (o, e) =>
			{
				// Taps on anything other than a Quota are ignored.
				if (e.Item != null && e.Item.GetType() == typeof(Models.Quota))
					await Navigation.PushAsync(new EditQuoteImmagine(new QuotaViewModel(e.Item as Models.Quota, false, ParentElemento.ImageRuntime, ViewModel), ViewModel), false);
			};
		}
	}
}
