// Stand-in of the Android side of SkiaSharp.Views.Forms: SKCanvasViewRenderer, the renderer of the Forms
// SKCanvasView (the canvas draws itself in stubs/Forms/SkiaSharp.Views.Forms), an Android view that receives
// the device's touches. SkiaSharp.Views.Android only has a placeholder: the app imports the namespace, and a
// SKCanvasView in it would make the Forms one ambiguous.
using System;
using Xamarin.Forms.Platform.Android;

namespace SkiaSharp.Views.Android
{
    /// <summary>Placeholder: nothing of this namespace is used.</summary>
    public static class AndroidExtensions
    {
    }
}

namespace SkiaSharp.Views.Forms
{
    public class SKCanvasViewRenderer : VisualElementRenderer<SKCanvasView>
    {
        [Obsolete("This constructor is obsolete as of version 2.5. Please use SKCanvasViewRenderer(Context) instead.")]
        public SKCanvasViewRenderer()
        {
        }
    }
}
