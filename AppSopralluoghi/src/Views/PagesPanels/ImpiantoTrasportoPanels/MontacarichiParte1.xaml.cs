/*
 * A Xamarin.Forms view bound to a transport-installation view model, exposing its XAML numeric
 * entry to containing code.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.Pages;
using AppSopralluoghi.ViewModels.GruppiTrasporto;

namespace AppSopralluoghi.Views.PagesPanels.ImpiantoTrasportoPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MontacarichiParte1 : ContentView
    {
        /// <summary>
        /// Returns the XAML-declared entryCd, which exists only after InitializeComponent runs.
        /// </summary>
        public EntryNumericValidatedView Cd => entryCd;

        public MontacarichiParte1(ImpiantoDiTrasportoViewModel viewmodel)
        {            
            // Setting the context first lets XAML bindings resolve as components load.
            BindingContext = viewmodel;
            InitializeComponent();
        }
    }
}
