// Stand-in of Android.Views, Android.Widget, Android.Text and Android.Graphics(.Drawables) (Mono.Android): the
// window, views with their touch events, the text-field settings the renderers make, toasts the device shows and
// bitmaps handed on to SkiaSharp.
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using SkiaSharp;

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags { DrawsSystemBarBackgrounds = unchecked((int)0x80000000) }

    [Flags]
    public enum GravityFlags { Right = 5, Top = 48 }

    public class Window
    {
        public WindowManagerFlags Flags { get; private set; }
        public Android.Graphics.Color StatusBarColor { get; private set; }
        public void AddFlags(WindowManagerFlags flags) { Flags |= flags; }
        public void SetStatusBarColor(Android.Graphics.Color color) { StatusBarColor = color; }
    }

    public class View
    {
        public View() { }
        public View(Context context) { Context = context; }
        public Context Context { get; }
        public Android.Graphics.Drawables.Drawable Background { get; set; }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        /// <summary>The device makes no non-touch motions (mouse, trackball): nothing raises GenericMotion.</summary>
        public class GenericMotionEventArgs : EventArgs
        {
            public MotionEvent Event { get; }
        }

        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<GenericMotionEventArgs> GenericMotion;

        /// <summary>A touch the device puts on the view: it goes to the Touch listeners.</summary>
        public bool DispatchTouchEvent(MotionEvent e)
        {
            var handler = Touch;
            if (handler == null)
                return false;
            var args = new TouchEventArgs(true, e);
            handler(this, args);
            return args.Handled;
        }
    }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

    public class MotionEvent
    {
        readonly float _x, _y;

        MotionEvent(long eventTime, MotionEventActions action, float x, float y)
        {
            EventTime = eventTime;
            Action = action;
            _x = x;
            _y = y;
        }

        /// <summary>Times in milliseconds; x and y in pixels of the view.</summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) =>
            new MotionEvent(eventTime, action, x, y);

        public long EventTime { get; }
        public MotionEventActions Action { get; }
        public float GetX() => _x;
        public float GetY() => _y;
    }

    /// <summary>Tells taps from other gestures: a DOWN then an UP near it within the long-press time is a single tap.</summary>
    public class GestureDetector
    {
        const int TouchSlopDp = 8;
        const int LongPressTimeout = 500;

        readonly IOnGestureListener _listener;
        MotionEvent _down;
        bool _stillTap;

        public GestureDetector(IOnGestureListener listener) { _listener = listener; }

        public interface IOnGestureListener
        {
            bool OnSingleTapUp(MotionEvent e);
        }

        public class SimpleOnGestureListener : IOnGestureListener
        {
            public virtual bool OnSingleTapUp(MotionEvent e) => false;
        }

        public bool OnTouchEvent(MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    _down = e;
                    _stillTap = true;
                    return true;
                case MotionEventActions.Move:
                    if (_down != null && Moved(e))
                        _stillTap = false;
                    return false;
                case MotionEventActions.Up:
                    var tap = _down != null && _stillTap && !Moved(e) && e.EventTime - _down.EventTime < LongPressTimeout;
                    _down = null;
                    return tap && _listener.OnSingleTapUp(e);
                default:
                    _down = null;
                    return false;
            }
        }

        bool Moved(MotionEvent e)
        {
            var slop = TouchSlopDp * Tablet.Density;
            float dx = e.GetX() - _down.GetX(), dy = e.GetY() - _down.GetY();
            return dx * dx + dy * dy > slop * slop;
        }
    }
}

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast
    {
        readonly string _text;
        Toast(string text) { _text = text; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show() { Tablet.Toasts.Add(_text); }
    }

    public class TextView : Android.Views.View
    {
        public TextView(Context context) : base(context) { }
        public Android.Text.InputTypes InputType { get; set; }
        public Android.Views.GravityFlags Gravity { get; set; }
        public bool SelectAllOnFocus { get; private set; }
        public bool SingleLine { get; private set; } = true;
        public bool HorizontallyScrolling { get; private set; }
        public void SetSelectAllOnFocus(bool value) { SelectAllOnFocus = value; }
        public void SetSingleLine(bool value) { SingleLine = value; }
        public void SetHorizontallyScrolling(bool value) { HorizontallyScrolling = value; }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        DatetimeVariationNormal = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassDatetime = 4,
        NumberFlagDecimal = 0x2000,
        TextFlagNoSuggestions = 0x80000
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb) { ToArgb = argb; }
        public int ToArgb { get; }
        public override string ToString() => "#" + ToArgb.ToString("X8");
    }

    public class Matrix
    {
        public SKMatrix Value { get; private set; } = SKMatrix.CreateIdentity();

        public bool PostScale(float sx, float sy)
        {
            Value = Value.PostConcat(SKMatrix.CreateScale(sx, sy));
            return true;
        }
    }

    public class BitmapFactory
    {
        public class Options
        {
            public bool InPurgeable { get; set; }
            public int InSampleSize { get; set; } = 1;
        }

        /// <summary>
        /// The options are ignored here, so InSampleSize does not shrink the result as it does on
        /// Android.
        /// </summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts)
        {
            using (var stream = new MemoryStream(data, offset, length))
            {
                var decoded = SKBitmap.Decode(stream);
                return decoded == null ? null : new Bitmap(decoded);
            }
        }
    }

    public class Bitmap : IDisposable
    {
        SKBitmap _pixels;

        public Bitmap(SKBitmap pixels) { _pixels = pixels; }

        public sealed class CompressFormat
        {
            CompressFormat(SKEncodedImageFormat format) { Format = format; }
            internal SKEncodedImageFormat Format { get; }
            public static readonly CompressFormat Jpeg = new CompressFormat(SKEncodedImageFormat.Jpeg);
        }

        SKBitmap Pixels => _pixels ?? throw new InvalidOperationException("Can't call on a recycled bitmap");
        public int Width => Pixels.Width;
        public int Height => Pixels.Height;

        public void Recycle()
        {
            _pixels?.Dispose();
            _pixels = null;
        }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            using (var image = SKImage.FromBitmap(Pixels))
            using (var data = image.Encode(format.Format, quality))
                data.SaveTo(stream);
            return true;
        }

        /// <summary>As on Android, the same bitmap comes back when the size does not change.</summary>
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            if (src.Width == dstWidth && src.Height == dstHeight)
                return src;
            var scaled = src.Pixels.Resize(new SKImageInfo(dstWidth, dstHeight), filter ? SKFilterQuality.Medium : SKFilterQuality.None);
            return new Bitmap(scaled);
        }

        /// <summary>The (x, y, width, height) part of the source drawn through the matrix; the result takes the size of the mapped part.</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            // This stub always makes a new bitmap. Android hands back the immutable source itself
            // when the whole of it is taken with an identity matrix.
            var mapped = m.Value.MapRect(SKRect.Create(width, height));
            var result = new SKBitmap((int)Math.Round(mapped.Width), (int)Math.Round(mapped.Height));
            using (var canvas = new SKCanvas(result))
            using (var paint = new SKPaint { FilterQuality = filter ? SKFilterQuality.Medium : SKFilterQuality.None })
            {
                canvas.SetMatrix(m.Value.PostConcat(SKMatrix.CreateTranslation(-mapped.Left, -mapped.Top)));
                canvas.DrawBitmap(source.Pixels, SKRect.Create(x, y, width, height), SKRect.Create(width, height), paint);
            }
            return new Bitmap(result);
        }

        public void Dispose() { }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable
    {
    }

    public class GradientDrawable : Drawable
    {
        public int StrokeWidth { get; private set; }
        public Android.Graphics.Color StrokeColor { get; private set; }
        public float CornerRadius { get; private set; }
        public void SetStroke(int width, Android.Graphics.Color color) { StrokeWidth = width; StrokeColor = color; }
        public void SetCornerRadius(float radius) { CornerRadius = radius; }
    }
}
