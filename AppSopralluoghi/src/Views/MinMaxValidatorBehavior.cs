/*
 * Validates the numeric text of an EntryNumericOnlyView against its MinValue and MaxValue as the
 * user types. Attaching subscribes to TextChanged and detaching unsubscribes. Each change runs
 * PassEvaluation, publishes the result through the read-only ValidationState bindable property,
 * turns the text red when invalid and sets the entry's IsValid flag.
 */
using System;
using System.Globalization;

using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    public class MinMaxValidatorBehavior : Behavior<EntryNumericOnlyView>
    {
        /// <summary>
        /// The key stays private so only this behavior can change ValidationState; bindings see the
        /// public read-only property, which starts as Valid.
        /// </summary>
        private static readonly BindablePropertyKey ValidationStatePropertyKey =
            BindableProperty.CreateReadOnly(
                "ValidationState",
                typeof(MinMaxValidate),
                typeof(MinMaxValidatorBehavior),
                defaultValue: MinMaxValidate.Valid);

        public static readonly BindableProperty ValidationStateProperty = ValidationStatePropertyKey.BindableProperty;

        public MinMaxValidate ValidationState
        {
            get { return (MinMaxValidate)GetValue(ValidationStateProperty); }
            private set { SetValue(ValidationStatePropertyKey, value); }
        }

        protected override void OnAttachedTo(EntryNumericOnlyView bindable)
        {
            bindable.TextChanged += HandleTextChanged;
        }

        void HandleTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (EntryNumericOnlyView)sender;

            var newValue = e.NewTextValue;

            // Perform logic to evaluate if new value is valid...
            ValidationState = PassEvaluation(entry, newValue);

            // Set text color based on result...
            entry.TextColor = ValidationState == MinMaxValidate.Valid ? Color.Default : Color.Red;

            entry.IsValid = ValidationState == MinMaxValidate.Valid;
        }

        protected override void OnDetachingFrom(EntryNumericOnlyView bindable)
        {
            bindable.TextChanged -= HandleTextChanged;
        }


        /// <summary>
        /// Empty text counts as Valid, and so does text that fails to parse, because the catch
        /// swallows the error and falls through. With MinValue 1, the text "0.5" returns
        /// InvalidMin.
        /// </summary>
        private MinMaxValidate PassEvaluation(EntryNumericOnlyView sender, string value)
        {
            if (string.IsNullOrEmpty(value))
                return MinMaxValidate.Valid;


            if (sender.MinValue != null || sender.MaxValue != null)
            {
                try
                {
                    // Commas become dots before the text is read in the invariant culture, so
                    // "2.5" and "2,5" both read as 2.5 whatever the device's language.
                    var currentValue = Convert.ToDouble(value.Replace(',', '.'), CultureInfo.InvariantCulture);

                    if (currentValue < sender.MinValue)
                        return MinMaxValidate.InvalidMin;

                    if (currentValue > sender.MaxValue)
                        return MinMaxValidate.InvalidMax;
                }
                catch { }
            }

            return MinMaxValidate.Valid;
        }
    }
}
