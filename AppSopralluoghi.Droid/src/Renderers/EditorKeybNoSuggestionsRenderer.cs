/*
 * Android renderer for the multi-line editor view that adjusts the native control once it exists.
 * It turns off keyboard suggestions, keeps text wrapping and anchored at the top, and swaps the
 * default background for a thin rounded border in the palette's text colour.
 */
using Android.Content;
using Android.Views;
using Android.Text;
using Android.Graphics.Drawables;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AppSopralluoghi.Droid.Renderers;
using AppSopralluoghi.Statics;

[assembly: ExportRenderer(typeof(AppSopralluoghi.Views.EditorKeybNoSuggestionsView), typeof(EditorKeybNoSuggestionsRenderer))]

namespace AppSopralluoghi.Droid.Renderers
{
    class EditorKeybNoSuggestionsRenderer : EditorRenderer
    {
        public EditorKeybNoSuggestionsRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);
            // Control stays null until the native widget is created, so all setup waits for it.
            if (Control != null)
            {
                Control.InputType = InputTypes.ClassText | InputTypes.TextFlagNoSuggestions;
                Control.SetSingleLine(false);
                Control.Gravity = GravityFlags.Top;
                // With horizontal scrolling off, long lines wrap instead of scrolling sideways.
                Control.SetHorizontallyScrolling(false);

                GradientDrawable gd = new GradientDrawable();
                gd.SetStroke(1, Palette.SimpleTextColor.ToAndroid());
                gd.SetCornerRadius(5);
                Control.Background = gd;

            }
        }
    }
}
