using AppSopralluoghi.Models;
using AppSopralluoghi.Pages.CentraliUnita;
using AppSopralluoghi.Pages.GruppiTrasporto;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.GruppiTrasporto;
using System;
using Xamarin.Forms;

namespace AppSopralluoghi.Views.PagesPanels
{
	public class DetailGruppiTrasportoDxTabs : ContentView
	{
		public TabsHeader Tabs { get; private set; }
		StackLayout TabsContainer;
		Item Gruppo;
		ContentView Body; // Corpo del sub-menù
		ContentView[] Pannelli;
		public Action<object, EventArgs> azioneChild1; // Sarà l'azione da richiamare in caso di ADD su una cella di una lista

		public DetailGruppiTrasportoDxTabs(Item gruppo, Page ownerPage)
		{
			// Resets the shared NextListSelectionColoured flag to false whenever this panel is
			// built.
			StaticUtils.NextListSelectionColoured = false;

			TabsContainer = new StackLayout()
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			Content = TabsContainer;

			// Capto l'intero elemento perchè quello che interessa a me è il contenuto
			Gruppo = gruppo;
			
			// Inizializzo il menù stesso
			Tabs = new TabsHeader(HeaderType.GruppiTrasporto)
			{
				HorizontalOptions = LayoutOptions.StartAndExpand, 
				VerticalOptions = LayoutOptions.Start,
				OnTabClick = TabClick
			};
			TabsContainer.Children.Add(Tabs);

			// Inizializzo il contenitore del corpo del menù
			Body = new ContentView()
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			TabsContainer.Children.Add(Body);
			
			// Inizializzo la vista del menù
	
			AbsoluteLayout menuBody = new AbsoluteLayout();

			// Con le viste dei pannelli occorre tenere presente l'indice..
			Pannelli = new ContentView[2];
			
			// Slot order must match the tab buttons, because TabClick shows panel i for tab i.
			// Slot 0 is the read-only group detail and slot 1 the installation list.
			Pannelli[0] = new DetailGruppoTrasporto()
			{
				BindingContext = new GruppoDiTrasportoViewModel((GruppoDiTrasporto)Gruppo, false, null) 
			};
			((DetailGruppoTrasporto)Pannelli[0]).SetAsReadonly();


			Pannelli[1] = new ImpiantiTrasportoList(gruppo, ownerPage);
			// setto l'azione dell'event handler sul catcher della'azione dell'add della lista. Così quest ultima viene eseguita
			azioneChild1 = ((ImpiantiTrasportoList)Pannelli[1]).AddItemEvent();

			// Null slots are skipped. The rest share one AbsoluteLayout at full size, and none is
			// hidden here, so they overlap until the first tab click.
			for (int i = 0; i <= Pannelli.GetUpperBound(0); i++)
			{
				if (Pannelli[i] != null)
				{
					StaticUtils.SetAbsoluteFullScreen(Pannelli[i]);
					menuBody.Children.Add(Pannelli[i]);
				}
			}

			Body.Content = menuBody;
		}

		/// <summary>
		/// Evento di click sulle labels del menù proposto
		/// </summary>
		private void TabClick(int index)
		{
			// Tabs.Buttons must contain index. Afterwards only the panel at that index stays
			// visible.
			Tabs.SetSelectedButton(Tabs.Buttons[index]);
			for (int i = 0; i <= Pannelli.GetUpperBound(0); i++)
			{

				if (Pannelli[i]  != null)
				{
					Pannelli[i].IsVisible = (i == index);
				}
			}
		}
	}
}
