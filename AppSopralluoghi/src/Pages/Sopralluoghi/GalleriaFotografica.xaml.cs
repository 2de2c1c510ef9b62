/*
 * Shows the images of the selected sopralluogo as a grid of tappable thumbnails, optionally
 * limited to one image section by the filter passed to the constructor. The constructor builds the
 * view model, starts loading, and hooks collection changes, so every add or remove rebuilds the
 * whole grid through ApplyLayout. ApplyLayout is also passed to each ImmagineViewModel as a
 * callback, and OnSizeAllocated calls it when the page size changes. The column count follows
 * orientation and device idiom, and the row count is derived from it. New pictures start from an
 * action sheet offering the device gallery or the camera.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.Sopralluoghi;
using System;
using System.Collections.Specialized;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.Sopralluoghi {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class GalleriaFotografica : ContentPage
	{
		private const int MAX_COL_PORTRAIT = 3;
		private const int MAX_COL_LANDSCAPE = 4;
		private const int COL_OFFSET_TABLET = 2;

		/// <summary>
		/// Last size seen by OnSizeAllocated; ApplyLayout compares FHeight against the grid height
		/// to choose the scroll view bounds, and it is zero until the first allocation.
		/// </summary>
		private double FHeight, FWidth;

		private int NumCol;
		private GalleriaFotograficaViewModel ViewModel;
		TipoSezioneImmagine? Filtro;

		/// <summary>
		/// Items left over in the last, partial row, e.g. 7 items in 3 columns gives 1.
		/// </summary>
		private int ModRow => ViewModel.Items.Count % NumCol;
		/// <summary>
		/// Ceiling of Items.Count / NumCol: 7 items in 3 columns gives 2 + 1 = 3 rows, 6 items give
		/// 2, and 0 items give 0.
		/// </summary>
		private int NumRow {
			get {

				var t = ViewModel.Items.Count / NumCol;

				if (ModRow != 0) {
					return t + 1;
				}
				return t;
			}

		}

		public GalleriaFotografica(TipoSezioneImmagine? filtro = null)
		{
			// Set before anything reads NumRow, because ApplyLayout runs in the constructor before
			// OnSizeAllocated and a zero column count would divide by zero.
			NumCol = MAX_COL_PORTRAIT;
			InitializeComponent();

			Filtro = filtro;

			ViewModel = new GalleriaFotograficaViewModel(
				idParent: StaticUtils.IDSopralluogoSelected,
				canAddItems: true,
				filtro: Filtro
				);

			BindingContext = ViewModel;

			this.ViewModel.LoadItemsCommand.Execute(null);

			Title = StaticUtils.SopralluogoName;

			SetToolBarItems();

			
			// Android adds pictures through the button in the page, iOS through the toolbar item
			// created by SetToolBarItems.
			if (Device.RuntimePlatform == Device.Android)
			{
				AddNewPictureButton.Clicked = this.GetAddItemEvent;
			}
			

			// Attached after the load command is executed, so the ApplyLayout call below draws
			// whatever Items holds at that point, and later changes redraw through this handler.
			ViewModel.Items.CollectionChanged += this.CollectionChanged;

			LabelNoItems.AddCustomText(AppSopralluoghi.Resx.Localization.ListNoItemsImagesMessage);

			ApplyLayout();

			On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(true);
		}

		void SetToolBarItems() {
			// Cleared first so repeated calls do not stack duplicate toolbar items.
			ToolbarItems.Clear();

			if (Device.RuntimePlatform == Device.iOS) {
				ToolbarItems.Add(StaticUtils.GetNewToolbarItem(this.GetAddItemEvent()));
			}

		}

		/// <summary>
		/// Wraps the handler overload in an Action so it can be handed to the toolbar item factory.
		/// </summary>
		Action<object,EventArgs> GetAddItemEvent()
		{
			return (object o,EventArgs ea) => this.GetAddItemEvent(o, ea);
		}

		async void GetAddItemEvent(object o, EventArgs e)
		{

			try
			{

				// Cancel or dismissing the sheet returns a value matching neither option, so no
				// branch runs.
				var action = await DisplayActionSheet(AppSopralluoghi.Resx.Localization.TitleChooseActionNewPhoto,
								AppSopralluoghi.Resx.Localization.ButtonCancel, null, AppSopralluoghi.Resx.Localization.ButtonPickImageFromDevice, AppSopralluoghi.Resx.Localization.ButtonPickImageFromCamera);



				// With a filter, the new image is tagged with that section up front.
				var model = new Immagine();
				if (Filtro.HasValue)
					model.TipoSezione = (int)Filtro.Value;

				if (action == AppSopralluoghi.Resx.Localization.ButtonPickImageFromDevice)
				{

					var vm = new ImmagineViewModel(model, true, ApplyLayout, ViewModel);

					// A null result means nothing to report; only a result in error shows an alert
					// on this page.
					var ea = await AppSopralluoghi.Statics.Photo.PickAndAddPhoto(model, StaticUtils.IDSopralluogoSelected, vm);
					if (ea != null && ea.IsInError()) ea.DisplayErrorAlert(this);



				}
				else if (action == AppSopralluoghi.Resx.Localization.ButtonPickImageFromCamera)
				{

					var vm = new ImmagineViewModel(model, true, ApplyLayout, ViewModel);

					var detail = new ImmagineDetail(vm);

					// The camera option takes no picture here; it pushes the detail page for the
					// empty model, on the main thread and without animation.
					Device.BeginInvokeOnMainThread(async () =>
					{
						await Navigation.PushAsync(detail, false);
					});


				}
			}
			catch (Exception ex)
			{
				// Failures are only written to the console; the user sees nothing.
				System.Console.WriteLine(ex.Message);
			}
		}

		private void CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			this.ApplyLayout();
			this.ViewModel.UpdateListVisible();
		}

		

		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);


			// Rebuilding is skipped when the size is unchanged, since this override can be called
			// repeatedly with the same values.
			if (FHeight != height || FWidth != width)
			{
				FWidth = width;
				FHeight = height;
				// Landscape gives 4 columns and portrait 3; tablets add 2, giving 6 or 5.
				if (width > height)
				{
					NumCol = MAX_COL_LANDSCAPE;
				}
				else
				{
					NumCol = MAX_COL_PORTRAIT;
				}
				if (Device.Idiom == TargetIdiom.Tablet)
				{
					NumCol += COL_OFFSET_TABLET;
				}
				ApplyLayout();
			}

		}

		/// <summary>
		/// Rebuilds from scratch each time: existing cells and definitions are discarded and
		/// recreated from Items.
		/// </summary>
		private void ApplyLayout()
		{
			//Pulizia griglia e preparazione
			GridImmagini.Children.Clear();
			GridImmagini.ColumnDefinitions.Clear();
			GridImmagini.RowDefinitions.Clear();


			for (int i = 0; i < NumCol; i++)
			{
				GridImmagini.ColumnDefinitions.Add(new ColumnDefinition());
			}
			for (int i = 0; i < NumRow; i++)
			{
				GridImmagini.RowDefinitions.Add(new RowDefinition());
			}


			//Aggiunta Celle in griglia
			int r = 0, c = 0;
			// Cells fill row by row: with 3 columns, items 0 to 2 go to row 0 and item 3 wraps to
			// column 0 of row 1.
			foreach (var item in ViewModel.Items)
			{
				GridImmagini.Children.Add(this.GetCell((Immagine)item), c, r);

				if (c < NumCol - 1)
				{
					c++;
				}
				else
				{
					c = 0;
					r++;

				}
			}

			//Gestione flussi
			if ((NumRow * (Consts.ThumbRequestSize + 20)) > FHeight * 1.05)
			{
				// When the rows, each counted as ThumbRequestSize plus 20, are taller than the
				// page plus 5%, the scroll view is stretched over the whole page so it can scroll;
				// otherwise it is auto-sized at the top.
				AbsoluteLayout.SetLayoutBounds(ScrollGallery, new Rectangle(0, 0, 1, 1));
				AbsoluteLayout.SetLayoutFlags(ScrollGallery, AbsoluteLayoutFlags.All);
				return;
			}

			AbsoluteLayout.SetLayoutBounds(ScrollGallery, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			AbsoluteLayout.SetLayoutFlags(ScrollGallery, AbsoluteLayoutFlags.PositionProportional);



		}

		private View GetCell(Immagine model)
		{

			// Each cell stacks the thumbnail, a translucent black bar, and a bar with text and a
			// delete icon over the bottom of the image.
			var cell = new AbsoluteLayout()
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.FillAndExpand,
				MinimumHeightRequest = 150,
			};

			var tap = new TapGestureRecognizer();

			tap.Tapped += (s, e) =>
			{

				// Existing images open with false, new ones with true, as the second argument.
				var vm = new ImmagineViewModel(model, false, ApplyLayout, ViewModel);

				var detail = new ImmagineDetail(vm);

				Navigation.PushAsync(detail, false);
			};


			var image = new Image
			{
				Source = model.IconRuntime
			};
			image.GestureRecognizers.Add(tap);

			AbsoluteLayout.SetLayoutBounds(image, new Rectangle(0.5, 1, 1, 1));
			AbsoluteLayout.SetLayoutFlags(image, AbsoluteLayoutFlags.All);

			// The bar takes 20% of the cell height with a filter and 25% without, where it also
			// shows the section name.
			var BarraNomi_Altezza = Filtro.HasValue ? 0.2 : 0.25;

			var BarraNomi = new AbsoluteLayout
			{
				BackgroundColor = Color.Black,
				Opacity = 0.5

			};

			AbsoluteLayout.SetLayoutBounds(BarraNomi, new Rectangle(0, 1, 1, BarraNomi_Altezza));
			AbsoluteLayout.SetLayoutFlags(BarraNomi, AbsoluteLayoutFlags.All);



			var Barra = new StackLayout
			{
				Padding = new Thickness(10, 0, 10, 0),
				Orientation = StackOrientation.Horizontal
			};

			AbsoluteLayout.SetLayoutBounds(Barra, new Rectangle(0, 1, 1, BarraNomi_Altezza));
			AbsoluteLayout.SetLayoutFlags(Barra, AbsoluteLayoutFlags.All);

			var LayoutTesto = new Xamarin.Forms.StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand
			};

			AbsoluteLayout.SetLayoutBounds(LayoutTesto, new Rectangle(0, 1, 1, BarraNomi_Altezza));
			AbsoluteLayout.SetLayoutFlags(LayoutTesto, AbsoluteLayoutFlags.All);

			var description = new Label()
			{
				FontSize = 12,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalTextAlignment = TextAlignment.Center,
				LineBreakMode = LineBreakMode.TailTruncation,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				TextColor = Color.White,
			};


			// Names over 14 characters keep their first 14 plus "...", so a 20-character name
			// shows 14 characters and the dots.
			if (model.Nome.Length > 14)
			{
				description.Text = model.Nome.Substring(0, 14) + "...";
			}
			else
			{
				description.Text = model.Nome;
			}

			LayoutTesto.Children.Add(description);


			//Se Non filtrata da una sezione specifica ad es. Apri Foglio Campagna
			if (!Filtro .HasValue)
			{
				var SezioneImmagine = new Label()
				{
					FontSize = 12,
					HorizontalTextAlignment = TextAlignment.Start,
					VerticalTextAlignment = TextAlignment.Center,
					LineBreakMode = LineBreakMode.TailTruncation,
					VerticalOptions = LayoutOptions.StartAndExpand,
					HorizontalOptions = LayoutOptions.StartAndExpand,
					TextColor = Color.White,
				};

				// Section text is looked up by the image's TipoSezione value.
				var TestoSezione = Statics.Consts.TipoSezioneImmagine_IT[model.TipoSezione];

				if (TestoSezione.Length > 14)
				{
					SezioneImmagine.Text = TestoSezione.Substring(0, 14) + "...";
				}
				else
				{
					SezioneImmagine.Text = TestoSezione;
				}

				LayoutTesto.Children.Add(SezioneImmagine);

				

			}

			var iconDelete = new Xamarin.Forms.Image()
			{
				Source = Statics.Consts.RemoveWhiteIcon,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.End
			};


			var Delete = new TapGestureRecognizer();

			Delete.Tapped += (s, e) =>
			{
				// Deletion goes through the view model command; the grid is redrawn only if that
				// changes Items.
				this.ViewModel.DeleteItemCommand.Execute(model);


			};

			iconDelete.GestureRecognizers.Add(Delete);

			Barra.Children.Add(LayoutTesto);
			Barra.Children.Add(iconDelete);

			// Added in this order so the bars are drawn on top of the image.
			cell.Children.Add(image);
			cell.Children.Add(BarraNomi);
			cell.Children.Add(Barra);

			return cell;
		}

	}
}
