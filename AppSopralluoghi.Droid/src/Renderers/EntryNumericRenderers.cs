/*
 * Two Android entry renderers for numeric fields, each registered for its own shared view type.
 * Both right-align the value and select all of it on focus, so typing replaces the old number.
 * They differ only in the input type they request: the datetime class with the decimal flag, or
 * the plain number class.
 */
using Android.Content;
using AppSopralluoghi.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Widget;
using Android.Text;
using Android.Views;

[assembly: ExportRenderer(typeof(AppSopralluoghi.Views.EntryNumericOnlyView), typeof(EntryNumericOnlyRenderer))]
[assembly: ExportRenderer(typeof(AppSopralluoghi.Views.EntryNumericIntegerOnlyView), typeof(EntryNumericIntegerOnlyRenderer))]

namespace AppSopralluoghi.Droid.Renderers
{
    // ONLY DECIMAL NUMERIC WITH "," or "." separator and with return key "done"

    class EntryNumericOnlyRenderer : EntryRenderer
    {
        public EntryNumericOnlyRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (Control != null)
            {
                // DatetimeVariationNormal is zero, so this amounts to the datetime class plus the
                // decimal flag.
                Control.InputType = InputTypes.DatetimeVariationNormal | InputTypes.ClassDatetime | InputTypes.NumberFlagDecimal;
                // Right alignment lines the digits up the way numbers are usually shown.
                Control.Gravity = GravityFlags.Right;
                // Selecting everything on focus means the first keystroke overwrites the current
                // value instead of appending to it.
                Control.SetSelectAllOnFocus(true);
            }
        }
    }

    // ONLY INTEGER NUMERIC and with return key "done"

    class EntryNumericIntegerOnlyRenderer  : EntryRenderer
    {
        public EntryNumericIntegerOnlyRenderer(Context context) : base(context)
        {

        }
        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (Control != null)
            {
                // The number class without the decimal or signed flags requests a keyboard for
                // unsigned whole numbers only.
                Control.InputType = InputTypes.ClassNumber;
                
                Control.Gravity = GravityFlags.Right;
                Control.SetSelectAllOnFocus(true);

            }
        }
    }
}
