/*
 * Wraps a numeric entry in a reusable view whose bindable properties set its decimal places, value
 * limits and text. The constructor points the entry's binding context at the view itself, so
 * bindings in the XAML read these properties rather than the page's data. When the outer binding
 * context changes, the warning labels and the entry's decimal places are refreshed from the
 * current property values.
 */
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EntryNumericValidatedView : ContentView
    {
        /// <summary>
        /// Defaults to 3 digits, and is copied to the entry only in OnBindingContextChanged.
        /// </summary>
        public static readonly BindableProperty DecimalPlacesProperty =
            BindableProperty.Create("DecimalPlaces", typeof(int), typeof(EntryNumericValidatedView), 3, BindingMode.OneWay);

        public static readonly BindableProperty MinValueProperty =
            BindableProperty.Create("MinValue", typeof(double?), typeof(EntryNumericValidatedView), null, BindingMode.OneWay);

        public static readonly BindableProperty MaxValueProperty =
            BindableProperty.Create("MaxValue", typeof(double?), typeof(EntryNumericValidatedView), null, BindingMode.OneWay);

        /// <summary>
        /// Two-way, so a change made to this value inside the view is pushed back to the source it
        /// is bound to.
        /// </summary>
        public static readonly BindableProperty TextViewProperty =
            BindableProperty.Create("TextView", typeof(string), typeof(EntryNumericValidatedView), "", BindingMode.TwoWay);

        public EntryNumericValidatedView()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the entry exists. Without it, the entry would
            // inherit the outer binding context instead of this view.
            entryNumeric.BindingContext = this;
        }

        public int DecimalPlaces
        {
            get => (int)GetValue(DecimalPlacesProperty);
            set => SetValue(DecimalPlacesProperty, value);
        }

        public double? MinValue
        {
            get => (double?)GetValue(MinValueProperty);
            set => SetValue(MinValueProperty, value);
        }

        public double? MaxValue
        {
            get => (double?)GetValue(MaxValueProperty);
            set => SetValue(MaxValueProperty, value);
        }

        public string TextView
        {
            get => (string)GetValue(TextViewProperty);
            set => SetValue(TextViewProperty, value);
        }

        public Entry MainEntry => entryNumeric;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // A null limit prints as an empty string, so the label shows only the warning text.
            labelMax.Text = Localization.WarningAlertValoreMassimoOltrepassato + " " + MaxValue.ToString();
            labelMin.Text = Localization.WarningAlertValoreMinimoOltrepassato + " " + MinValue.ToString();

            entryNumeric.DecimalPlaces = DecimalPlaces;
        }
    }
}
