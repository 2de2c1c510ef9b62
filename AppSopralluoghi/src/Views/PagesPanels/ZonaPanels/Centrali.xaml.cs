/*
 * Shows a zone's electric and thermal plants in two lists and builds a toolbar button that asks
 * which kind of plant to add. The constructor binds the view model, upper-cases both headers and
 * places a list built from viewmodel.Item in each container; the list properties cast that content
 * back and return null if it was replaced.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels.ZonaPanels
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Centrali : ContentView
	{
        public Xamarin.Forms.StackLayout StackContainer
        {
            get => this.stackContainer;
        }

        public CentraliElettricheZonaList ListaCentraliElettriche
        {
            get => this.ListViewElettriche.Content as CentraliElettricheZonaList;
        }

        public CentraliTermicheZonaList ListaCentraliTermiche
        {
            get => this.ListViewTermiche.Content as CentraliTermicheZonaList;
        }

        public Centrali (AppSopralluoghi.ViewModels.CentraliUnita.ZonaViewModel viewmodel)
        {
            InitializeComponent ();
            this.BindingContext = viewmodel;
            IntestazioneCentraliElettriche.Text = Resx.Localization.ListTitlePowerPlants.ToUpper();
            IntestazioneCentraliTermiche.Text = Resx.Localization.ListTitleTermicPlants.ToUpper();
            // Both lists receive the same Item, so they show plants of one zone.
            ListViewElettriche.Content = new CentraliElettricheZonaList(viewmodel.Item);
            ListViewTermiche.Content = new CentraliTermicheZonaList(viewmodel.Item);
        }

        /// <summary>
        /// The page shows the action sheet; the two callbacks run only when their option is chosen.
        /// </summary>
        public Xamarin.Forms.ToolbarItem GetNewToolbarItemCentraliElettricheETermiche(Xamarin.Forms.Page page, System.Action<object, System.EventArgs> OnAddCentraleElettrica, System.Action<object, System.EventArgs> OnAddCentraleTermica)
        {
            Xamarin.Forms.ToolbarItem buttonNewElement = Statics.StaticUtils.CreateToolbarItem(Resx.Localization.ButtonNewElement, "add_ios_gray");
            buttonNewElement.Clicked += async (o, ea) =>
            {
                string tastoElettrica = Resx.Localization.LabelShortPowerPlant;
                string tastoTermica = Resx.Localization.LabelShortThermalPlant;
                string res = await page.DisplayActionSheet(Resx.Localization.TitleChooseWichType, Resx.Localization.ButtonCancel, null, tastoElettrica, tastoTermica);

                // Cancel or dismissal returns text matching neither label, so nothing is invoked.
                if (tastoElettrica.Equals(res))
                {
                    // The original toolbar sender and event args are forwarded unchanged.
                    OnAddCentraleElettrica.Invoke(o, ea);
                }
                else if (tastoTermica.Equals(res))
                {
                    OnAddCentraleTermica.Invoke(o, ea);
                }
            };
            return buttonNewElement;
        }
    }
}
