/*
 * Builds a tabbed detail view for a central or unit item: a tab header sits above a body whose
 * AbsoluteLayout stacks every panel full-screen on top of the others. The mode picks the panels:
 * electrical gets a read-only detail plus a generator list, thermal adds a storage list as a third
 * panel, and any other mode gets a read-only unit detail plus a zone list. A tab click shows only
 * the panel with the same index. The add-item handlers of the list panels are exposed through
 * public fields so the owning page can wire its own add buttons.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Pages.CentraliUnita;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.CentraliUnita;
using System;
using Xamarin.Forms;

namespace AppSopralluoghi.Views.PagesPanels
{
    public class DetailCentraleDxTabs : ContentView
    {
        CentraliUnitaMode Mode;
        public TabsHeader Tabs { get; private set; }
        ContentView Body;
        Item Centrale;

        ContentView[] Pannelli;
        StackLayout TabsContainer;

        /// <summary>
        /// Add handler of the first list panel (index 1), set in every mode.
        /// </summary>
        public Action<object, EventArgs> azioneChild1;
        /// <summary>
        /// Add handler of the storage list; only thermal mode sets it, so in the other two modes it
        /// stays null.
        /// </summary>
        public Action<object, EventArgs> azioneChild2;

        public DetailCentraleDxTabs(CentraliUnitaMode mode, Item centrale, Page ownerPage)
        {
            // Clears this shared static flag before the list panels below are built.
            StaticUtils.NextListSelectionColoured = false;
            TabsContainer = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
            Content = TabsContainer;

            Mode = mode;
            Centrale = centrale;

            Tabs = new TabsHeader(HeaderType.Centrali, Mode)
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Start,
                OnTabClick = TabClick
            };
            TabsContainer.Children.Add(Tabs);

            Body = new ContentView { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
            TabsContainer.Children.Add(Body);
            AbsoluteLayout al = new AbsoluteLayout();
            // Panel order must match the tab order of the header built for the same mode, because
            // TabClick shows Pannelli[i] for tab i.
            if (Mode == CentraliUnitaMode.CentraliElettriche)
            {
                Pannelli = new ContentView[2];
                Pannelli[0] = new DetailCentraleElettrica { BindingContext = new CentraleElettricaViewModel((CentraleElettrica)Centrale, false) };
                ((DetailCentraleElettrica)Pannelli[0]).SetAsReadonly();
                Pannelli[1] = new GeneratoriElettriciList(Centrale, ownerPage);
                azioneChild1 = ((GeneratoriElettriciList)Pannelli[1]).AddItemEvent();
            }
            else if (Mode == CentraliUnitaMode.CentraliTermiche)
            {
                Pannelli = new ContentView[3];
                Pannelli[0] = new DetailCentraleTermica { BindingContext = new CentraleTermicaViewModel((CentraleTermica)Centrale, false) };
                ((DetailCentraleTermica)Pannelli[0]).SetAsReadonly();
                Pannelli[1] = new GeneratoriTermiciList(Centrale, ownerPage);
                azioneChild1 = ((GeneratoriTermiciList)Pannelli[1]).AddItemEvent();
                Pannelli[2] = new AccumuliList(Centrale);
                azioneChild2 = ((AccumuliList)Pannelli[2]).AddItemEvent();
            }
            else
            {
                Pannelli = new ContentView[2];
                Pannelli[0] = new DetailUnitaImmobiliare { BindingContext = new UnitaImmobiliareViewModel((UnitaImmobiliare)Centrale, false) };
                ((DetailUnitaImmobiliare)Pannelli[0]).SetAsReadonly();
                Pannelli[1] = new ZoneList(Centrale);
                azioneChild1 = ((ZoneList)Pannelli[1]).AddItemEvent();
            }

            // GetUpperBound(0) is Length - 1, so every slot is visited; null slots are skipped.
            for (int i = 0; i <= Pannelli.GetUpperBound(0); i++)
            {
                if (Pannelli[i] != null)
                {
                    // Full-screen placement in the AbsoluteLayout makes the panels overlap, so
                    // visibility alone decides which one is seen.
                    Pannelli[i].SetAbsoluteFullScreen();
                    al.Children.Add(Pannelli[i]);
                }
            }

            Body.Content = al;
        }

        void TabClick(int index)
        {
            // The index must be valid for Tabs.Buttons, or the indexer throws before any panel is
            // touched.
            Tabs.SetSelectedButton(Tabs.Buttons[index]);
            for (int i = 0; i <= Pannelli.GetUpperBound(0); i++)
            {
                if (Pannelli[i] != null)
                {
                    // Exactly one panel stays visible; for example, in thermal mode TabClick(2)
                    // shows the storage list and hides panels 0 and 1.
                    Pannelli[i].IsVisible = i == index;
                }
            }
        }

    }
}
