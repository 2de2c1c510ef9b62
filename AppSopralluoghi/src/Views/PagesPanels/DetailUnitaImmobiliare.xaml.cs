/*
 * A Xamarin.Forms panel that exposes its XAML-declared header and input controls through getter
 * properties, so a hosting page can fill and read the fields directly. After construction, a
 * single SetAsReadonly call locks the whole panel for viewing.
 */
using AppSopralluoghi.Statics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels {
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class DetailUnitaImmobiliare : ContentView {

        /// <summary>
        /// Each property returns a control created from the XAML markup, which would otherwise stay
        /// private to the generated partial class.
        /// </summary>
        public DetailHeaderNome DetailHeader {
            get { return detailHeader; }
        }

        public Entry EntryFloor {
            get { return entryFloor; }
        }
        public Entry EntryIntern {
            get { return entryIntern; }
        }
        public Entry EntrySheet {
            get { return entrySheet; }
        }
        public Entry EntryParticle {
            get { return entryParticle; }
        }
        public Entry EntrySubaltern {
            get { return entrySubaltern; }
        }
        public Entry EntryIdentification {
            get { return entryIdentification; }
        }
        /// <summary>
        /// Both numeric fields are composite views whose editable box is reached through MainEntry.
        /// </summary>
        public EntryNumericValidatedView EntryAltezzaDalSuolo {
            get { return entryAltezzaDalSuolo; }
        }
        public EntryNumericValidatedView EntryMillesimi {
            get { return entryMillesimi; }
        }

        #region INIT
        
        public DetailUnitaImmobiliare () {
            // This must run first, because the controls returned by the properties are null until
            // InitializeComponent builds them.
            InitializeComponent ();
        }

        #endregion

        //=============================================================================================
        #region PUBLIC METHODS

        public void SetAsReadonly () {
            // The header locks itself through its own method, while every plain entry and each
            // numeric view's MainEntry goes through the shared StaticUtils helper.
            DetailHeader.SetAsReadonly ();
            StaticUtils.SetEntryReadOnly (EntryFloor);
            StaticUtils.SetEntryReadOnly (EntryIntern);
            StaticUtils.SetEntryReadOnly (EntrySheet);
            StaticUtils.SetEntryReadOnly (EntryParticle);
            StaticUtils.SetEntryReadOnly (EntrySubaltern);
            StaticUtils.SetEntryReadOnly (EntryIdentification);
            StaticUtils.SetEntryReadOnly (EntryAltezzaDalSuolo.MainEntry);
            StaticUtils.SetEntryReadOnly (EntryMillesimi.MainEntry);
        }
        #endregion


    }
}
