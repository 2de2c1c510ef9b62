using System;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using System.Linq;
using Plugin.DradeVo.Media.Abstractions;

namespace AppSopralluoghi.Views.PagesPanels
{
    /// <summary>
    /// UserControl che disegna una cota con relative freccie
    /// </summary>
    public class QuoteWithArrows : ContentView
    {
        private Point FirstVertex;
        private Point SecondVertex;
        private string Quota;

        private const double offset = 30;
        private SKColor Colore;

        private QuoteWithArrows(Point puntoA, Point puntoB, int colore, string quota="")
        {
            SKCanvasView canvasView = new SKCanvasView { InputTransparent= true };
            Quota = quota;
            // colore is an index into the colour table, and an unknown key throws.
            Colore =  AppSopralluoghi.Statics.Consts.ColoreQuoteToSKColor[colore];
            canvasView.PaintSurface += Canvas_PaintSurface;
            FirstVertex = puntoA;
            SecondVertex = puntoB;
            Content = canvasView;
        }

        public static QuoteWithArrows CreateNew(Point puntoA, Point puntoB, int colore, string quota = "")
        {
            double x = Math.Min(puntoA.X, puntoB.X);
            double y = Math.Min(puntoA.Y, puntoB.Y);
            double base1 = Math.Max(puntoA.X, puntoB.X) - x;
            double base2 = Math.Max(puntoA.Y, puntoB.Y) - y;
            QuoteWithArrows quote = new QuoteWithArrows(puntoA, puntoB, colore, quota) { InputTransparent = true };
            // The bounds grow by offset on every side so the arrowheads fit inside the view; for
            // points (100,50) and (200,150) the view is at (70,20), 160 wide and 160 high.
            AbsoluteLayout.SetLayoutBounds(quote, new Rectangle(x - offset, y - offset, base1 + offset * 2, base2 + offset * 2)); //per fre in modo che le frecce si vedano devo aggiungere parecchia grandezza; quindi l'escursione è maggiore di quella dei 2 punti reali
            // Without None the layout reads the bounds as proportional and resizes the view.
            AbsoluteLayout.SetLayoutFlags(quote, AbsoluteLayoutFlags.None); //IMPORTANTE! senza mi fa resize!
            return quote;
        }
        /// <summary>
        /// Sovrascrive un bitmap canvas già esistente
        /// </summary>
        public static void DrawOnBitmapCanvas(SKCanvas canvas, int width, int height, Point puntoA, Point puntoB, int colore, string quota)
        {
            // A temporary view is built only to reuse the drawing code; it is never added to a
            // layout.
            QuoteWithArrows quote = new QuoteWithArrows(puntoA, puntoB, colore, quota);
            quote.DoPaintSurface(canvas, width, height, true);
        }

        private void Canvas_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            // pulisce il canvas
            e.Surface.Canvas.Clear();
            //il fattore di scala è dato dal rapporto tra i pixel reali della bitmap 
            float scalingFactor = (float)(e.Info.Width / Bounds.Width); //di solito per whatsapp 1252/375=3.34
            //disegna i comoponenti
            DoPaintSurface(e.Surface.Canvas, e.Info.Width, e.Info.Height, false, scalingFactor);
        }

        private void DoPaintSurface(SKCanvas canvas, int width, int height, bool AbsoluteXY, float scalingFactor=1)
        {
            SKPaint paint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = Colore,
                StrokeWidth = 1
            };
            var distanza = 30 * scalingFactor; //la quota del puntoA e padre, saranno quindi più in dentro di al massimo questo valore
                                        //calcola la quota del contenitore absoluta di tutta la superfice. non è detto che sia true Xm Ym, xM Ym, xm yM o xM yM. Cosi mi trovo il vertice del quadrilatero che le contiene
                                        //ed inizio a disegnare la cota da li
            float xA,  yA,  xB,  yB;
            // On a bitmap the points are used as given, ordered so that A is the leftmost one; the
            // scale stays 1.
            if (AbsoluteXY)
            {
                //x: il piu a sx tra primo e secondo punto
                if (FirstVertex.X <= SecondVertex.X)
                {
                    xA = (float)FirstVertex.X;
                    yA = (float)FirstVertex.Y;
                    xB = (float)SecondVertex.X;
                    yB = (float)SecondVertex.Y;
                }
                else
                {
                    xB = (float)FirstVertex.X;
                    yB = (float)FirstVertex.Y;
                    xA = (float)SecondVertex.X;
                    yA = (float)SecondVertex.Y;
                }
            }
            else
            {
                // In overlay mode the view spans the two points plus offset on every side, so the
                // line runs corner to corner, inset by distanza; the flags pick which vertical
                // edge each end sits on from the relative position of the two points.
                yA = distanza;
                if ((FirstVertex.X < SecondVertex.X && FirstVertex.Y >= SecondVertex.Y) || (FirstVertex.X > SecondVertex.X && FirstVertex.Y <= SecondVertex.Y))
                {
                    yA = height - distanza;
                }

                yB = distanza;
                if ((FirstVertex.X <= SecondVertex.X && SecondVertex.Y >= FirstVertex.Y) || (FirstVertex.X >= SecondVertex.X && FirstVertex.Y >= SecondVertex.Y))
                {
                    yB = height - distanza;
                }

                xA = distanza;
                xB = width - distanza;
            }
            //draw the main line
            canvas.DrawLine(xA, yA, xB, yB, paint);
            //draw arrows at tips
            DrawArrow(canvas, Colore, xA, yA, xB, yB);
            // Called with the ends swapped so the second arrow points at A.
            DrawArrow(canvas, Colore, xB, yB, xA, yA);
            //draw rotated quote
            if (string.IsNullOrEmpty(Quota))
                return;
            double distanzaLine = Math.Sqrt((Math.Pow(yB - yA, 2)) + Math.Pow(xB - xA, 2));
            using (SKPaint textPaint = new SKPaint())
            {
                textPaint.TextSize= 18 * scalingFactor;
                if (AbsoluteXY)
                    textPaint.TextSize *= 2.5f; //non è facile capire se devo aumentarla di più o di meno, l'importante è che sia visivamente chiara e si possa leggere
                textPaint.IsAntialias = true;
                textPaint.Color = Colore;
                textPaint.IsStroke = false;
                // The path goes from A to B so the text follows the line direction, which always
                // runs left to right.
                SKPath path = new SKPath();
                path.AddPoly(new SKPoint[] {
                        new SKPoint(xA, yA),
                        new SKPoint(xB, yB),
                        },
                        close: true);
                // Centres the label along the line using TextSize per character as a rough glyph
                // width, and puts the baseline one text size below the path; a long label can give
                // a negative start.
                canvas.DrawTextOnPath(Quota, path, (float)distanzaLine / 2 - (textPaint.TextSize * Quota.Length / 2), textPaint.TextSize, textPaint);
            }
        }

        private double ToRadians(int angle)
        {
            return (Math.PI / 180) * angle;
        }

        /// <summary>
        /// Draws a filled triangle at the tip, with sides 20 long at plus and minus 30 degrees from
        /// the line pointing back toward the tail; it is not scaled by scalingFactor.
        /// </summary>
        private void DrawArrow(SKCanvas canvas, SKColor colore, float tailX, float tailY, float tipX, float tipY)
        {
            double lunghezzaFreccia = 20;
            double dX = tipX - tailX;

            double theta = Math.Atan2(tipY - tailY, dX);
            double rad = ToRadians(30);

            double x = tipX - lunghezzaFreccia * Math.Cos(theta + rad);
            double y = tipY - lunghezzaFreccia * Math.Sin(theta + rad);

            double theta2 = ToRadians(-30);
            double x2 = tipX - lunghezzaFreccia * Math.Cos(theta + theta2);
            double y2 = tipY - lunghezzaFreccia * Math.Sin(theta + theta2);

            SKPath path = new SKPath();

            path.MoveTo(tipX, tipY);
            path.LineTo((float)x, (float)y);
            path.LineTo((float)x2, (float)y2);
            path.Close();

            SKPaint paint = new SKPaint
            {
                Style = SKPaintStyle.StrokeAndFill,
                Color = colore
            };


            canvas.DrawPath(path, paint);
        }
    }

    public class TabButton : Helpers.ObservableObject
    {
        public string Name { get; set; }
        private bool isselected;
        public bool IsSelected
        {
            get => isselected;
            set => SetProperty(ref isselected, value);
        }
    }
}
