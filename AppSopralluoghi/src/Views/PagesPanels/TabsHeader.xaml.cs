/*
 * Builds a row of tab headers for a data-entry panel. The constructor picks the tab list from the
 * header type and, for Centrali headers, from the mode. Each tab is then placed in its own grid
 * column with a title label, an accent underline bound to its IsSelected flag, and a divider
 * before the next tab. Tapping a tab makes it the selected one through SetSelectedButton, then
 * reports its index through OnTabClick. SetFirstTabAsSelected selects tab 0 and raises the same
 * callback, so OnTabClick must be set first to receive that call.
 */
using System.Collections.Generic;
using AppSopralluoghi.Pages.CentraliUnita;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TabsHeader : ContentView
    {
        HeaderType Tipo;
        CentraliUnitaMode Mode;
        public List<TabButton> Buttons { get; private set; }
        public TabClick OnTabClick { get; set; }

        public TabsHeader(HeaderType tipo, CentraliUnitaMode? mode = null)
        {
            InitializeComponent();

            Tipo = tipo;
            // Without a mode, Mode keeps the default value of CentraliUnitaMode (CentraliElettriche),
            // and the Centrali tabs are chosen from that.
            if (mode != null) Mode = (CentraliUnitaMode)mode;
            InitButtonList();
            InitGrid();
        }

        void InitButtonList()
        {
            Buttons = new List<TabButton>();

            Buttons.Add(new TabButton { Name = Localization.LabelGeneralData.ToUpper() });

            switch (Tipo)
            {
                case HeaderType.Centrali:
                    // Tab sets for Centrali: CentraliTermiche gives general, generators and
                    // accumulators (3 tabs). CentraliElettriche gives general and generators (2).
                    // UnitaImmobiliari gives general and zones (2). Any other mode leaves only the
                    // general tab. Header types other than Centrali get general and impianti.
                    if (Mode == CentraliUnitaMode.CentraliTermiche || Mode == CentraliUnitaMode.CentraliElettriche)
                        Buttons.Add(new TabButton { Name = Localization.LabelShortGenerators.ToUpper() });
                    if (Mode == CentraliUnitaMode.CentraliTermiche)
                        Buttons.Add(new TabButton { Name = Localization.LabelShortAccumulators.ToUpper() });
                    if (Mode == CentraliUnitaMode.UnitaImmobiliari)
                        Buttons.Add(new TabButton { Name = Localization.LabelShortZones.ToUpper() });
                    break;

                default:
                    Buttons.Add(new TabButton { Name = Localization.LabelShortImpianti.ToUpper() });
                    break;
            }
        }

        void InitGrid()
        {
            // Only CentraliTermiche gets a second explicit column with the tab width. Columns past
            // these get no width here.
            ButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Consts.GetTabHeaderWidth() });
            if (Mode == CentraliUnitaMode.CentraliTermiche)
                ButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Consts.GetTabHeaderWidth() });

            foreach (TabButton button in Buttons)
            {
                // The index is copied into a local variable, so each tap handler reports the
                // position of its own tab.
                int buttonIndex = Buttons.IndexOf(button);

                var stack = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
                // The button is the binding context, so the underline's "IsSelected" binding
                // follows this tab's flag.
                var stack1 = new StackLayout()
                {
                    BindingContext = button,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                var tapGestureRecognizer = new TapGestureRecognizer();
                // Selection is updated before the callback runs, so the handler sees the new
                // IsSelected state.
                tapGestureRecognizer.Tapped += (sender, e) => {
                    SetSelectedButton(button);
                    OnTabClick?.Invoke(buttonIndex);
                };
                stack1.GestureRecognizers.Add(tapGestureRecognizer);

                var labelTitle = new Label
                {
                    Style = Application.Current.Resources["LabelTitlePanelDataEntry"] as Style,
                    Margin = new Thickness(10, 10, 10, 0),
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Text = button.Name.ToUpper()
                };
                stack1.Children.Add(labelTitle);

                var boxView = new BoxView { HeightRequest = 3, Color = Palette.Accent };
                if (buttonIndex == 0)
                    boxView.Margin = new Thickness(2, 0, 0, 0);
                boxView.SetBinding(BoxView.OpacityProperty, new Binding("IsSelected", converter: new ZeroOpacityIfFalse()));
                stack1.Children.Add(boxView);
                stack.Children.Add(stack1);

                // Adds a divider after every tab except the last one; with 3 tabs there are 2
                // dividers.
                if (buttonIndex < Buttons.Count - 1)
                {
                    var line = new VertPartitionLineView();
                    stack.Children.Add(line);
                }
                ButtonsGrid.Children.Add(stack, buttonIndex, 0);
            }
        }

        public void SetFirstTabAsSelected()
        {
            // Buttons always holds at least the general-data tab, so index 0 exists.
            Buttons[0].IsSelected = true;

            for (int i = 1; i < Buttons.Count; i++)
                Buttons[i].IsSelected = false;

            OnTabClick?.Invoke(0);
        }

        public void SetSelectedButton(TabButton button)
        {
            foreach (TabButton b in Buttons)
                b.IsSelected = b.Equals(button);
        }
    }
}
