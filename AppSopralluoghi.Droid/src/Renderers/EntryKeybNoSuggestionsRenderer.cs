/*
 * Android renderer for the single-line entry view. Once the native control exists, it asks for a
 * plain-text keyboard with suggestions disabled and aligns the text to the top.
 */
using Android.Content;
using Android.Views;
using Android.Text;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AppSopralluoghi.Droid.Renderers;
using Android.Widget;

[assembly: ExportRenderer(typeof(AppSopralluoghi.Views.EntryKeybNoSuggestionsView), typeof(EntryKeybNoSuggestionsRenderer))]

namespace AppSopralluoghi.Droid.Renderers
{
    class EntryKeybNoSuggestionsRenderer : EntryRenderer
    {
        public EntryKeybNoSuggestionsRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (Control != null)
            {
                // Combining the text class with the no-suggestions flag keeps the normal text
                // keyboard but hides its suggestion strip.
                Control.InputType = InputTypes.ClassText | InputTypes.TextFlagNoSuggestions;
                Control.Gravity = GravityFlags.Top;
            }
        }
    }
}
