/*
 * Shows the thermal plants of one parent record as a list bound to a CentraliTermicheViewModel,
 * which is created for that id and loaded in the constructor. A tap on a CentraleTermica raises
 * the loading indicator and sends the item to the CentraliUnita page, which decides the selection
 * change. Item deletion and the deselect button both ask that page to drop its selection and hide
 * its inner panel. On Android the native add button pushes a CentraleTermicaDetail for a new
 * record.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Pages.CentraliUnita;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.CentraliUnita;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DetailCentraliTermicheList : ItemsListView
	{
		int IDParent;
		CentraliTermicheViewModel ViewModel;
		private CentraliUnita ParentPage;

		public DetailCentraliTermicheList(int idParent, CentraliUnita parentPage) : base()
		{
			InitializeComponent();
			IDParent = idParent;
			ParentPage = parentPage;
			SetCustomLabel(Localization.ListNoItemsTermicPlantsMessage);
			// ViewModel is assigned before the delete subscription and LoadItemsCommand, since
			// both of them rely on it.
			BindingContext = ViewModel = new CentraliTermicheViewModel(parentPage, IDParent, true);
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
				// The push is skipped when a CentraleTermicaDetail is already on top of the stack,
				// so repeated add taps open only one creation page.
				if (navStack.Count == 0 || navStack[navStack.Count-1].GetType() != typeof(CentraleTermicaDetail))
				{
					Navigation.PushAsync(new CentraleTermicaDetail(new CentraleTermicaViewModel(new CentraleTermica(IDParent), true, ViewModel)), false); // Mode per creazione..
				}
			};
		}

		EventHandler<ItemTappedEventArgs> GetOnItemTapEvent()
		{
			return async(o, e) => {
				// Only items that are exactly CentraleTermica start the selection; any other
				// tapped object does nothing.
				if (e.Item != null && e.Item.GetType() == typeof(CentraleTermica))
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
