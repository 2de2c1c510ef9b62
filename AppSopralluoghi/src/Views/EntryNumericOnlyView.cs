using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Entry for decimal numbers: digits only, a leading minus sign and a single "," or "."
    /// separator, with at most DecimalPlaces decimals as the user types (a value its binding
    /// writes keeps all of its decimals). The keyboard comes from the platform renderer
    /// (EntryNumericOnlyRenderer on Android). MinValue, MaxValue and IsValid are read and written
    /// by MinMaxValidatorBehavior.
    /// </summary>
    public class EntryNumericOnlyView : Entry
    {
        public static readonly BindableProperty DecimalPlacesProperty =
            BindableProperty.Create("DecimalPlaces", typeof(int), typeof(EntryNumericOnlyView), 3, BindingMode.OneWay);

        public static readonly BindableProperty MinValueProperty =
            BindableProperty.Create("MinValue", typeof(double?), typeof(EntryNumericOnlyView), null, BindingMode.OneWay);

        public static readonly BindableProperty MaxValueProperty =
            BindableProperty.Create("MaxValue", typeof(double?), typeof(EntryNumericOnlyView), null, BindingMode.OneWay);

        public EntryNumericOnlyView()
        {
            Keyboard = Keyboard.Numeric;
            TextChanged += OnTextChanged;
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

        /// <summary>
        /// False while the value is outside MinValue/MaxValue (set by MinMaxValidatorBehavior).
        /// </summary>
        public bool IsValid { get; set; } = true;

        void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (!IsNumericText(e.NewTextValue))
            {
                // Text that is not an acceptable number is reverted to the previous value.
                Text = e.OldTextValue;
            }
            else if (e.NewTextValue != null && e.NewTextValue.Contains(".") && System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator == ",")
            {
                // The keyboard's "." stands for the decimal separator, which the binding reads in
                // the device's language ("," in Italian).
                Text = e.NewTextValue.Replace('.', ',');
            }
        }

        bool IsNumericText(string value)
        {
            if (string.IsNullOrEmpty(value)) return true;

            bool separatore = false;
            int decimali = 0;
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                if (char.IsDigit(c))
                {
                    if (separatore && ++decimali > DecimalPlaces && IsFocused) return false;
                }
                else if (c == ',' || c == '.')
                {
                    if (separatore || DecimalPlaces <= 0) return false;
                    separatore = true;
                }
                else if (c == '-')
                {
                    if (i != 0) return false;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
    }
}
