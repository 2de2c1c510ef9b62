/*
 * Detail page for a structural element that binds an orientation picker to the model and hosts a
 * quote list whose changes redraw the quote layer over the photo. It also sizes the photo and the
 * form to fit the page. For a new element it starts photo capture right away: from the constructor
 * on Android, and on the first appearance on iOS. If capture reports an error or leaves no file
 * name, the page pops itself.
 */
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.Sopralluoghi;
using System;
using System.Linq;
using System.Collections.Specialized;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;

namespace AppSopralluoghi.Pages.Sopralluoghi
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ElementoStrutturaleDetail : BaseItemDetail
	{
		Views.PagesPanels.QuoteList QuoteList;
		ManageQuoteImageSize mgQuote;

		ElementoStrutturaleViewModel SpecificViewModel
		{
			get { return BindingContext as ElementoStrutturaleViewModel; }
		}

		ElementoStrutturale SpecificModel
		{
			get { return SpecificViewModel.Item as ElementoStrutturale; }
		}

		public ElementoStrutturaleDetail(ItemDetailViewModel viewModel) : base(viewModel)
		{
			InitializeComponent();

			mgQuote = new ManageQuoteImageSize();

			//covert the displayed item to valued picker item   
			StaticUtils.SetPickerToDictionary(
				PickerOrientamento,
				Statics.Consts.Esposizione_IT,
				SpecificModel.orientamento,
				() => SpecificModel.orientamento = Statics.Consts.Esposizione_IT.Keys.ToList()[PickerOrientamento.SelectedIndex],
				SpecificViewModel.IsNew);

			//create quote list
			listaQuoteContainer.Children.Add(QuoteList = new Views.PagesPanels.QuoteList(SpecificViewModel) { HeightRequest = 250 });
			// Keeps the quote overlay in step whenever quotes are added to or removed from the
			// list.
			QuoteList.ViewModel.Items.CollectionChanged += Items_CollectionChanged;

			// Only on iOS is adding a quote offered as a toolbar item, wired to the quote list's
			// own add handler.
			var siQuota = Device.RuntimePlatform == Device.iOS;
			if (siQuota)
				ToolbarItems.Add(Statics.StaticUtils.GetNewToolbarItem(QuoteList.GetAddItemEvent()));

			if (Device.RuntimePlatform == Device.Android && SpecificViewModel.IsNew)
				TakePhoto();
		}

		private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			QuoteList.ViewModel.DrawQuotesLayer();
		}

		/// <summary>
		/// Marks whether the page has already appeared once; later appearances, such as returning
		/// from the zoom page, only redraw the quotes.
		/// </summary>
		bool Init = false;
		protected override void OnAppearing()
		{
			base.OnAppearing();

			if (Init)
			{
				QuoteList.ViewModel.DrawQuotesLayer();
				return;
			}

			var iOS = Device.RuntimePlatform == Device.iOS;
			// On iOS the capture is queued on the main thread during the first appearance.
			if (SpecificViewModel.IsNew && iOS)
				Device.BeginInvokeOnMainThread(async () => await TakePhoto());

			Init = true;
		}

		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);

			pageContainer.Orientation = Orientation;

			// The photo takes the suggested size and the form gets what remains along the stacking
			// direction. For example, a vertical 400x800 page with a suggested height of 300
			// leaves the form 400x500.
			var size = mgQuote.SuggestImageSize(pageContainer.Width, pageContainer.Height);
			double w = size.X;
			double h = size.Y;

			photoContainer.WidthRequest = w;
			photoContainer.HeightRequest = h;

			Picture.WidthRequest = photoContainer.WidthRequest;
			Picture.HeightRequest = photoContainer.HeightRequest;

			if (Orientation == StackOrientation.Vertical)
			{
				formContainer.WidthRequest = pageContainer.Width;
				formContainer.HeightRequest = pageContainer.Height - h;
			}

			if (Orientation == StackOrientation.Horizontal)
			{
				formContainer.WidthRequest = pageContainer.Width - w;
				formContainer.HeightRequest = pageContainer.Height;

			}
		}

		void TapGestureRecognizer_Tapped(object sender, System.EventArgs e)
		{
			Navigation.PushAsync(new ZoomImmagine(SpecificModel));
		}

		async System.Threading.Tasks.Task TakePhoto()
		{
			ErrorAlert _ea = null;
			// The spinner stays visible for as long as the capture call runs.
			ActivityIndicatorContainer.IsVisible = true;
			_ea = await Statics.Photo.TakeAndAddPhoto(SpecificModel, _ea, StaticUtils.IDSopralluogoSelected, true);
			ActivityIndicatorContainer.IsVisible = false;

			if (_ea != null)
			{
				// No photo was saved, so the new element is abandoned as below.
				await _ea.DisplayErrorAlert(this);
				await Navigation.PopAsync();
			}
			else if (!string.IsNullOrEmpty(SpecificModel.Nomefile))
			{
				// A saved file name means the photo exists, so the name fields are shown.
				LabelNome.IsVisible = true;
				EntryNome.IsVisible = true;
			}
			else
				await Navigation.PopAsync();

			// Runs on every path, including after the page has been popped.
			QuoteList.ViewModel.DrawQuotesLayer();
		}

		protected override string GetDefaultName()
		{
			return "";
		}
	}
}
