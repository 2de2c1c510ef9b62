/*
 * Content view that hands its two numeric entry controls to callers and can switch its checkbox,
 * both entries and its header to read-only.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels {
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class DetailGruppoTrasporto : global::Xamarin.Forms.ContentView {
        
        /// <summary>
        /// Returns the entryAltezza control itself rather than a copy, so callers work on the live
        /// field.
        /// </summary>
        public AppSopralluoghi.Views.EntryNumericValidatedView Altezza {
            get {
                return this.entryAltezza;
            }
        }
        
        public AppSopralluoghi.Views.EntryNumericValidatedView Millesimi {
            get {
                return this.entryMillesimi;
            }
        }
        
        public DetailGruppoTrasporto() {
            // Loads the XAML that sets the named controls used by the properties and
            // SetAsReadonly, so it must run first.
            this.InitializeComponent();
        }

        /// <summary>
        /// Metodo per impostare tutti i controlli come "sola lettura"
        /// </summary>
        public void SetAsReadonly()
        {
            Statics.StaticUtils.SetCheckboxReadOnly(checkCalcoloAutomatico);
            Statics.StaticUtils.SetEntryReadOnly(entryAltezza);
            Statics.StaticUtils.SetEntryReadOnly(entryMillesimi);

            // The header is switched through its own SetAsReadonly instead of a StaticUtils
            // helper.
            detailHeader.SetAsReadonly();
        }
    }
}
