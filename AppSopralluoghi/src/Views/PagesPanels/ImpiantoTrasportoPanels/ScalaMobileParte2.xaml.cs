using AppSopralluoghi.ViewModels.GruppiTrasporto;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels.ImpiantoTrasportoPanels
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScalaMobileParte2 : ContentView
    {
        /// <summary>
        /// The panel keeps no field for the view model; the BindingContext is its only link to it.
        /// </summary>
        public ScalaMobileParte2(ImpiantoDiTrasportoViewModel viewmodel)
        {
            // The view model is assigned before InitializeComponent so the bindings built from the
            // XAML resolve against it as they are created, and child views inherit it, rather than
            // binding first to no context and then rebinding.
            BindingContext = viewmodel;
            // This creates the named fields such as entryGen and entryDic; the Entry properties
            // below return null if read before it has run.
            InitializeComponent();
        }

        /// <summary>
        /// Gets the entryGen.
        /// </summary>
        /// <returns>The entryGen.</returns>
        public EntryNumericValidatedView EntryGen => entryGen;

        /// <summary>
        /// Gets the entryFeb.
        /// </summary>
        /// <returns>The entryFeb.</returns>
        public EntryNumericValidatedView EntryFeb => entryFeb;

        /// <summary>
        /// Gets the entryMar.
        /// </summary>
        /// <returns>The entryMar.</returns>
        public EntryNumericValidatedView EntryMar => entryMar;

        /// <summary>
        /// Gets the entryApr.
        /// </summary>
        /// <returns>The entryApr.</returns>
        public EntryNumericValidatedView EntryApr => entryApr;

        /// <summary>
        /// Gets the entryMag.
        /// </summary>
        /// <returns>The entryMag.</returns>
        public EntryNumericValidatedView EntryMag => entryMag;

        /// <summary>
        /// Gets the entryGiu.
        /// </summary>
        /// <returns>The entryGiu.</returns>
        public EntryNumericValidatedView EntryGiu => entryGiu;

        /// <summary>
        /// Gets the entryLug.
        /// </summary>
        /// <returns>The entryLug.</returns>
        public EntryNumericValidatedView EntryLug => entryLug;

        /// <summary>
        /// Gets the entryAgo.
        /// </summary>
        /// <returns>The entryAgo.</returns>
        public EntryNumericValidatedView EntryAgo => entryAgo;

        /// <summary>
        /// Gets the entrySet.
        /// </summary>
        /// <returns>The entrySet.</returns>
        public EntryNumericValidatedView EntrySet => entrySet;

        /// <summary>
        /// Gets the entryOtt.
        /// </summary>
        /// <returns>The entryOtt.</returns>
        public EntryNumericValidatedView EntryOtt => entryOtt;

        /// <summary>
        /// Gets the entryNov.
        /// </summary>
        /// <returns>The entryNov.</returns>
        public EntryNumericValidatedView EntryNov => entryNov;

        /// <summary>
        /// Gets the entryDic.
        /// </summary>
        /// <returns>The entryDic.</returns>
        public EntryNumericValidatedView EntryDic => entryDic;
    }
}
