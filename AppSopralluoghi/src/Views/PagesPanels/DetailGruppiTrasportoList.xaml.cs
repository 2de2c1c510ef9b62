/*
 * Lists the transport groups of the survey currently selected in StaticUtils, bound to a
 * GruppiDiTrasportoViewModel that loads its items in the constructor. A tap on a GruppoDiTrasporto
 * raises the loading indicator and hands the item to the GruppiDiTrasporto page, which handles the
 * selection change. Item deletion and the deselect button both make that page clear its selection
 * and hide its inner panel. On Android the native add button pushes a GruppoDiTrasportoDetail in
 * creation mode.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Pages.GruppiTrasporto;
using AppSopralluoghi.Resx;
using AppSopralluoghi.ViewModels.GruppiTrasporto;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DetailGruppiTrasportoList : ItemsListView
	{
		int IDParent;
		GruppiDiTrasportoViewModel ViewModel;
		GruppiDiTrasporto ParentPage;

		public DetailGruppiTrasportoList(GruppiDiTrasporto page) : base()
		{
			InitializeComponent();
			// The parent id comes from shared static state, so the selected survey must be set
			// before this list is built.
			IDParent = AppSopralluoghi.Statics.StaticUtils.IDSopralluogoSelected;
			ParentPage = page;
			SetCustomLabel(Localization.ListNoItemsGruppiTrasporto);
			BindingContext = ViewModel = new GruppiDiTrasportoViewModel(page, IDParent, true);
			ViewModel.OnItemDeleted += delegate  // lambda expression
			{
				ParentPage.DeselectItemAndHideInnerDx();
			};
			ViewModel.LoadItemsCommand.Execute(null);
			if (Device.RuntimePlatform == Device.Android)
			{
				// Gestisco l'add nativo, se intercetto un tap su di esso, eseguo la mia azione
				OnAddItem = GetAddItemEvent();
			}
			OnItemTapped += GetOnItemTapEvent();
		}

		protected override bool GetNextListSelectionColoured()
		{
			return true;
		}

	

		#region EventGeneration

		public Action<object, EventArgs> GetAddItemEvent()
		{
			return (o, ea) => {
				var navStack = Navigation.NavigationStack;
				// When a GruppoDiTrasportoDetail is already on top, nothing is pushed, so a double
				// tap on add opens a single creation page.
				if (navStack.Count == 0 || navStack[navStack.Count-1].GetType() != typeof(GruppoDiTrasportoDetail))
				{
					Navigation.PushAsync(new GruppoDiTrasportoDetail(new GruppoDiTrasportoViewModel(new GruppoDiTrasporto(IDParent), true, ViewModel)), false); // Mode per creazione..
				}
			};
		}

		EventHandler<ItemTappedEventArgs> GetOnItemTapEvent()
		{
			return async(o, e) => {
				// The type must match exactly, so tapped objects of other types are ignored.
				if (e.Item != null && e.Item.GetType() == typeof(GruppoDiTrasporto))
				{
					// Mostro l'indicatore di caricamento..
					await Task.Factory.StartNew(() => { return ViewModel.ShowLoadingIndicator = true; });
					await ActivityIndicator.FadeTo(1, 250);

					// Catcho l'evento del tocco su una cella, in caso di modifiche non salvate cun conferma..
					ParentPage.ChangeSelectedItem((Item)e.Item, ViewModel);
				}
			};
		}

		#endregion

		void OnDeselectClicked(object sender, System.EventArgs e)
		{
			ParentPage.DeselectItemAndHideInnerDx();
		}
	}
}
