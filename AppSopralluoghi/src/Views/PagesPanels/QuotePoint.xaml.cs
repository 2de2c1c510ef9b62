/*
 * A draggable marker, drawn as two concentric circles crossed by a vertical and a horizontal line,
 * whose centre is kept within a picture's size. CreateNew places it as a 75-unit square in an
 * AbsoluteLayout, centred on the given point. After that, touch moves shift it only through
 * TranslationX and TranslationY. A drag begins on a press and is tied to that touch id. Each move
 * by that touch raises Refresh, and only its release ends the drag. Callers read the live position
 * through the Refreshed properties.
 */
using System;
using AppSopralluoghi.TouchForms;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace AppSopralluoghi.Views.PagesPanels
{
    public class QuotePoint : ContentView
	{
		/// <summary>
		/// Layout position plus drag offset, which is where the marker currently sits.
		/// </summary>
		public double RefreshedX => X + TranslationX;
		public double RefreshedY => Y + TranslationY;

		/// <summary>
		/// Example: X=100, TranslationX=20, Width=75 gives a centre X of 157.5.
		/// </summary>
		public Point RefreshedCenter => new Point(RefreshedX + Width / 2, RefreshedY + Height / 2);

		public Point? OrtogonaleRispettoA { get; set; } = null;

		public event Action Pressed;
		public event Action Refresh;
		public event Action Released;

		/// <summary>
		/// Drag state: whether a drag is active, the id of the touch that began it and where it was
		/// pressed. A second press while dragging is ignored.
		/// </summary>
		bool isBeingDragged;
		long touchId;
		Point pressPoint;

		private Image Picture;

		private QuotePoint(Image picture)
		{
			Picture = picture;
			var _canvasView = new SKCanvasView();
			_canvasView.PaintSurface += Canvas_PaintSurface;

			var touchEffect = new TouchEffect
			{
				Capture = true
			};
			touchEffect.TouchAction += TouchEffect_TouchAction;
			Effects.Add(touchEffect);

			Content = _canvasView;
		}

		private void TouchEffect_TouchAction(object sender, TouchActionEventArgs args)
		{
			switch (args.Type)
			{
				case TouchActionType.Pressed:

					if (!isBeingDragged)
					{
						isBeingDragged = true;
						touchId = args.Id;
						pressPoint = args.Location;

						Pressed?.Invoke();
					}
					break;
				case TouchActionType.Moved:
					if (isBeingDragged && touchId == args.Id)
					{
						// Each axis moves only if the centre would stay between 0 and the
						// picture's width or height. Example: centre X 10 with a delta of -15
						// would give -5, so X stays put while Y may still move.
						var deltaX = args.Location.X - pressPoint.X;
						var deltaY = args.Location.Y - pressPoint.Y;

						if (RefreshedCenter.X + deltaX <= Picture.Width)
						{
							if (RefreshedCenter.X + deltaX >= 0)
							{
								TranslationX += args.Location.X - pressPoint.X;
							}
						}

						if (RefreshedCenter.Y + deltaY <= Picture.Height)
						{
							if (RefreshedCenter.Y + deltaY >= 0)
							{
								TranslationY += args.Location.Y - pressPoint.Y;
							}
						}

						// Raised on every move of the dragging touch, even when neither axis
						// changed.
						Refresh?.Invoke();
					}
					break;
				case TouchActionType.Released:
					if (isBeingDragged && touchId == args.Id)
					{
						isBeingDragged = false;
						Released?.Invoke();
					}
					break;
			}
		}

		public static QuotePoint CreateNew(float x, float y, Image picture)
		{
			var newItem = new QuotePoint(picture);
			// Offset by half the 75-unit size so (x, y) is the centre. For example, x=100 gives a
			// left edge of 62.5.
			AbsoluteLayout.SetLayoutBounds(newItem, new Rectangle(x - 37.5, y - 37.5, 75, 75));
			AbsoluteLayout.SetLayoutFlags(newItem, AbsoluteLayoutFlags.None);
			return newItem;
		}

		/// <summary>
		/// Drawing uses the surface size from e.Info, so the circle radii and stroke widths below
		/// are in canvas units of that surface.
		/// </summary>
		void Canvas_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
		{
			SKImageInfo info = e.Info;
			SKSurface surface = e.Surface;
			SKCanvas canvas = surface.Canvas;

			canvas.Clear();

			SKPaint paint1 = new SKPaint
			{
				Style = SKPaintStyle.Stroke,
				Color = Color.Red.ToSKColor(),
				StrokeWidth = 5
			};

			SKPaint paint2 = new SKPaint
			{
				Style = SKPaintStyle.Stroke,
				Color = Color.Yellow.ToSKColor(),
				StrokeWidth = 5
			};

			SKPaint paintLines = new SKPaint
			{
				Style = SKPaintStyle.Stroke,
				Color = Color.BlueViolet.ToSKColor(),
				StrokeWidth = 1.5f
			};

			canvas.DrawCircle(info.Width / 2, info.Height / 2, 25, paint1);
			canvas.DrawCircle(info.Width / 2, info.Height / 2, 30, paint2);

			//Linee
			//Verticale
			canvas.DrawLine(info.Width / 2, 0, info.Width / 2, info.Height, paintLines);

			//Orizzontale
			canvas.DrawLine(0, info.Height / 2, info.Width, info.Height / 2, paintLines);
		}
	}
}
