/*
 * Draws a building's elevation profile with SkiaSharp inside a Xamarin.Forms view, stacking one
 * outlined rectangle per floor upward from a fixed baseline near the bottom of the canvas. The
 * constructor stores the view model and the pixel height of a default-height floor, then Init
 * builds a tappable canvas, hooks its paint and tap events, and creates the paints. On each paint,
 * CanvasView_PaintSurface recomputes the layout from the surface size, draws an optional ground
 * line, resets the running height counters and the view model's list of floor rectangles, then
 * calls DrawPiano once per floor in collection order. DrawPiano advances those shared counters, so
 * collection order decides stacking order.
 */
using System;
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using SkiaSharp;
using AppSopralluoghi.Statics;
using Xamarin.Forms;
using SkiaSharp.Views.Forms;
using AppSopralluoghi.ViewModels.Sopralluoghi;

namespace AppSopralluoghi.Views.PagesPanels
{
    /// <summary>
    /// Classe che gestisce la produzione del canvas per il disegno del profilo altimetrico dell'edificio.
    /// </summary>
    public class EdificioCanvas : ContentView
    {
        /// <summary>
        /// Event raised by the canvas trough this class when a double tap action is detected.
        /// </summary>
        public EventHandler<CanvasTappedEventArgs> OnCanvasTap { get; set; }

        /// <summary>
        /// PADDING is used both as the view padding and as the bottom margin below the baseline;
        /// the DELTA_QUOTE values are horizontal offsets of dimension lines and their labels from
        /// the building's sides.
        /// </summary>
        const float PADDING = 20;
        const float DELTA_QUOTE_SX = 50;
        const float DELTA_QUOTE_TEXT_SX = 80;
        const float DELTA_QUOTE_DX = 100;
        const int TEXT_SIZE = 24;
        const float HEIGHT_ARROW = 12;

        /// <summary>
        /// Generatore della vista.
        /// </summary>
        /// <param name="viewModel">ViewModel di riferimento per ilcomponente Edificio.</param>
        public EdificioCanvas(EdificioViewModel viewModel, float heightFloor)
        {
            // BindingContext must be assigned before Init, which reads it back as the view model.
            BackgroundColor = Color.White;
            Padding = PADDING;
            BindingContext = viewModel;
            HeightFloor = heightFloor;
            Init();
        }

        /// <summary>
        /// Restituisce l'altezza raggiunta dal canvas prendendo il valore o più alto tra quella raggiunta da disegnare nell'oggetto SKImageInfo
        /// </summary>
        /// <value><see cref="double"/></value>
        public double HeightReached
        {
            // Example: floors stacked to 1000 px on an 800 px surface give 1050; otherwise the
            // surface height is returned, which is zero before the first paint.
            get => PointHeightReached > Info.Height ? PointHeightReached * 1.05 : Info.Height;
        }

        #region PRIVATE PROPERTIES
        EdificioViewModel ViewModel;
        Edificio Edificio;
        ObservableRangeCollection<Piano> Piani;

        /// <summary>
        /// Replaced on every paint; DrawPiano draws on Canvas, so it must only run from inside the
        /// paint handler.
        /// </summary>
        SKImageInfo Info;
        SKSurface Surface;
        SKCanvas Canvas;

        SKPaint Paint = null;
        SKPaint FillPaint = null;
        SKPaint FillPaintSelected = null;
        SKPaint TextPaint = null;
        SKPaint ArrowPaint = null;
        SKPaint GroundLevelPaint = null;

        /// <summary>
        /// XFloorRef is the building's left edge, YFloorRef the baseline that floors stack upward
        /// from, OneMeter the pixels per metre, PointHeightReached the pixels stacked so far and
        /// CumulatedHeight the metres stacked so far.
        /// </summary>
        float XFloorRef;
        float YFloorRef;
        float OneMeter;
        float HeightFloor;
        float WidthFloor;
        float HeightFloorPartition;
        float PointHeightReached;
        float CumulatedHeight;

        #endregion PRIVATE PROPERTIES

        /// <summary>
        /// Inizializzazione del componente.
        /// </summary>
        private void Init()
        {
            // If BindingContext is not an EdificioViewModel, ViewModel is null and the next line
            // throws.
            ViewModel = BindingContext as EdificioViewModel;
            Edificio = ViewModel.Item as Edificio;

            var container = new AbsoluteLayout();
            var tappableCanvas = new SKCanvasTappableView();
            tappableCanvas.PaintSurface += CanvasView_PaintSurface;
            tappableCanvas.Tapped += CanvasTapped;

            container.Children.Add(tappableCanvas);

            StaticUtils.SetAbsoluteFullScreen(tappableCanvas);

            Content = container;

            // Black outline paint shared by floor borders, dimension lines and the arrow shafts.
            Paint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                StrokeWidth = 2,
                Color = SKColors.Black,
                IsAntialias = false
            };

            FillPaint = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.White,
                IsAntialias = false
            };

            FillPaintSelected = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColor.Parse(Palette.FloorSelectedHex),
                IsAntialias = false
            };

            TextPaint = new SKPaint
            {
                Style = SKPaintStyle.StrokeAndFill,
                Color = SKColors.Black,
                IsAntialias = false,
                TextSize = TEXT_SIZE
            };

            ArrowPaint = new SKPaint
            {
                Style = SKPaintStyle.StrokeAndFill,
                Color = SKColors.Red,
                StrokeWidth = 2,
                IsAntialias = false,
            };

            // Brown stroke used only for the ground level line.
            GroundLevelPaint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                StrokeWidth = 2,
                Color = new SKColor(161, 136, 127),
                IsAntialias = false
            };
        }

        /// <summary>
        /// Tap handler
        /// </summary>
        private void CanvasTapped(object sender, CanvasTappedEventArgs e)
        {
            OnCanvasTap?.Invoke(sender, e);
        }

        #region DISEGNA IMMAGINE DEL PROFILO

        /// <summary>
        /// Questo metodo consente di:
        /// - creare il canvas;
        /// - disegnare il profilo durante le prime renderizzazioni (fondamentale per recuperare il numero di piani dell'edificio modificato dall'utente e quindi adeguare le dimensioni dell'immagine o per prendere atto della missione di nuovi piani);
        /// - manipolare la conversione in immagine del Canvas per poter mostrare il profilo aggiornato in tempo reale;
        /// - pulire il canvas per un nuovo disegno.
        /// </summary>
        /// <param name="sender">Oggetto sender.</param>
        /// <param name="e">Argomento dell'evento.</param>
        private void CanvasView_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            // Captured on the first paint only; later paints reuse this reference, so items added
            // to it are drawn but a new collection assigned to Edificio.Piani is not.
            if (Piani == null)
                Piani = Edificio.Piani;

            Info = e.Info;
            Surface = e.Surface;
            Canvas = e.Surface.Canvas;
            Canvas.Clear();

            //Calcola:
            //- il punto centrale X;
            //- la larghezza media del palazzo;
            //- la dimensione in pixel di 1 metro per poi eventualmente gestire la dimensione dei piani interrati;
            //- l'altezza della partizione dei piani;

            var xCenter = Info.Width / 2;

            // Example: a 1000 px wide surface gives WidthFloor 650 and XFloorRef 500 - 325 = 175;
            // xCenter uses integer division, so odd widths round down. OneMeter scales
            // HeightFloor, the pixel height of a floor of default height, into pixels per metre.
            WidthFloor = (float)(Info.Width * 0.65);
            OneMeter = HeightFloor / Consts.AltezzaDefaultPiani;
            HeightFloorPartition = (float)(HeightFloor * 0.2);

            XFloorRef = xCenter - (WidthFloor / 2);
            // The ground floor's partition sits below this baseline, ending PADDING pixels above
            // the bottom edge.
            YFloorRef = Info.Height - PADDING - HeightFloorPartition;

            var rectCanvas = new SKRect(0, 0, Info.Width, Info.Height);
            Canvas.DrawRect(rectCanvas, FillPaint);

            //Piano terra: disegno la linea del terreno se esiste.
            if (Edificio.LivelloDelTerreno)
            {
                // Positive metre values place the line above the baseline; the closed two-point
                // polygon draws a single horizontal segment from 2% to 98% of the width.
                var groundLevelDrawPoint = YFloorRef - (Edificio.LivelloDelTerrenoMetri * OneMeter);
                var points = new SKPoint[2];
                points[0].X = (float)(Info.Width * 0.02);
                points[0].Y = groundLevelDrawPoint;
                points[1].X = (float)(Info.Width * 0.98);
                points[1].Y = groundLevelDrawPoint;

                var pathTriangle = new SKPath();
                pathTriangle.AddPoly(points, close: true);
                Canvas.DrawPath(pathTriangle, GroundLevelPaint);
            }

            // Reset before the loop, otherwise heights would keep accumulating across repaints.
            PointHeightReached = 0;
            CumulatedHeight = 0;

            // Rebuilt in the same order as Piani with exactly one rectangle per floor, so index i
            // matches floor i.
            ViewModel.ListaRectPiani.Clear();

            foreach (Piano item in Piani)
            {
                DrawPiano(item);
            }
        }

        private void DrawPiano(Piano piano)
        {
            // The previous top becomes this floor's bottom. Example: with OneMeter 50, floors of 3
            // m and 2.5 m span 0 to 150 px and 150 to 275 px above the baseline.
            float previousPointReached = PointHeightReached;
            PointHeightReached = PointHeightReached + (OneMeter * (float)piano.Altezza);
            CumulatedHeight = CumulatedHeight + (float)piano.Altezza;

            // Moves the cumulative label 12 px further left once it reaches 10.00 m, since the
            // text gains a digit.
            float extraDelta = CumulatedHeight >= 10 ? 12 : 0;

            var heightFloorPx = OneMeter * (float)piano.Altezza;

            //Disegna corpo del piano
            var rectBodyFloor = new SKRect
            {
                Left = XFloorRef,
                Top = YFloorRef - PointHeightReached,
                Right = XFloorRef + WidthFloor,
                Bottom = YFloorRef - previousPointReached
            };

            Canvas.DrawRect(rectBodyFloor, Paint);
            // SKRect is a struct, so the stored copy is unaffected by the Inflate calls below.
            ViewModel.ListaRectPiani.Add(rectBodyFloor);

            // Shrinks by 1 px per side so the fill stays inside the outline, then restores the
            // rectangle for the later uses of its edges.
            rectBodyFloor.Inflate(new SKSize(-1, -1));
            Canvas.DrawRect(rectBodyFloor, piano.IsSelected ? FillPaintSelected : FillPaint);
            rectBodyFloor.Inflate(new SKSize(1, 1));

            //Se è il piano terreno, disegna la partizione in basso
            if (piano.NumPiano == 0)
            {
                //Disegna partizione di separazione
                var rectPartitionFloor = new SKRect
                {
                    Left = XFloorRef,
                    Top = YFloorRef,
                    Right = XFloorRef + WidthFloor,
                    Bottom = YFloorRef + HeightFloorPartition
                };

                // Floor number 0 also gets a partition below the baseline, whatever its position
                // in the collection.
                Canvas.DrawRect(rectPartitionFloor, Paint);
                rectPartitionFloor.Inflate(new SKSize(-1, -1));
                Canvas.DrawRect(rectPartitionFloor, FillPaint);
                rectPartitionFloor.Inflate(new SKSize(1, 1));

                //Disegna linea di quota for ground floor
                var rectDimensioniLineaOrizzontalePianoTerra = new SKRect
                {
                    Left = XFloorRef - DELTA_QUOTE_SX,
                    Top = YFloorRef,
                    Right = XFloorRef + WidthFloor + DELTA_QUOTE_DX
                };
                // A zero-height rectangle drawn with a stroke paint renders as a horizontal line
                // extending past both sides of the building.
                rectDimensioniLineaOrizzontalePianoTerra.Bottom = rectDimensioniLineaOrizzontalePianoTerra.Top;


                Canvas.DrawRect(rectDimensioniLineaOrizzontalePianoTerra, Paint);
                // TEXT_SIZE / 3 is integer division (8 px), lowering the text baseline so the
                // label sits roughly centred on the line.
                Canvas.DrawText($"0.00 m", rectDimensioniLineaOrizzontalePianoTerra.Left - DELTA_QUOTE_TEXT_SX, rectDimensioniLineaOrizzontalePianoTerra.Top + TEXT_SIZE / 3, TextPaint);
            }

            //Disegna partizione
            var rectPartition = new SKRect
            {
                Left = XFloorRef,
                Top = rectBodyFloor.Top,
                Right = XFloorRef + WidthFloor
            };
            // Each floor's partition occupies the top HeightFloorPartition pixels of its body and
            // takes the same selected or plain fill.
            rectPartition.Bottom = rectPartition.Top + HeightFloorPartition;

            Canvas.DrawRect(rectPartition, Paint);
            rectPartition.Inflate(new SKSize(-1, -1));
            Canvas.DrawRect(rectPartition, piano.IsSelected ? FillPaintSelected : FillPaint);
            rectPartition.Inflate(new SKSize(1, 1));

            //Disegna linea di quota superiore
            var rectDimensioniLineaOrizzontaleTetto = new SKRect
            {
                Left = XFloorRef - DELTA_QUOTE_SX,
                Top = rectBodyFloor.Top,
                Right = XFloorRef + WidthFloor + DELTA_QUOTE_DX
            };
            rectDimensioniLineaOrizzontaleTetto.Bottom = rectDimensioniLineaOrizzontaleTetto.Top;

            Canvas.DrawRect(rectDimensioniLineaOrizzontaleTetto, Paint);

            // ToString uses the current culture, so the decimal separator may be a comma.
            var textHeightReached = $"{CumulatedHeight.ToString("0.00")} m";
            Canvas.DrawText(textHeightReached, rectDimensioniLineaOrizzontaleTetto.Left - DELTA_QUOTE_TEXT_SX - extraDelta, rectDimensioniLineaOrizzontaleTetto.Top + TEXT_SIZE / 3, TextPaint);

            //Scrivi il nome e l'altezza del piano
            string testo = piano.Nome;
            // Vertical middle of the floor plus 12 px, used as the text baseline for both the name
            // and the height label.
            float heightText = (rectBodyFloor.Bottom - heightFloorPx / 2) + 12;

            // Names longer than 30 characters are cut to 30 and followed by an ellipsis.
            if (testo.Length > 30)
                testo = piano.Nome.Substring(0, 30) + "...";

            Canvas.DrawText(testo, rectBodyFloor.Left + 10, heightText, TextPaint);
            // The floor height is written 10 px to the right of the arrow column.
            Canvas.DrawText($"{piano.Altezza.ToString("0.00")} m", rectBodyFloor.Right + DELTA_QUOTE_SX + 10, heightText, TextPaint);

            //Disegna frecce scostate a DELTA_QUOTE_SX dal palazzo per segnalare il perimetro dell'oggetto nello spazio
            float xArrows = rectBodyFloor.Right + DELTA_QUOTE_SX;
            // 24 / sqrt(3) is about 13.86 px, the base width of each arrowhead; tips sit 2 px
            // inside the floor's top and bottom edges and are HEIGHT_ARROW tall.
            float widthArrow = TEXT_SIZE / (float)Math.Sqrt(3);
            float top = rectBodyFloor.Top + 2;
            float leftArrow1 = xArrows - widthArrow / 2;
            float rightArrow1 = xArrows + widthArrow / 2;
            float bottomArrow1 = top + HEIGHT_ARROW;

            SKPoint[] pointsTopArrow = new SKPoint[3];
            pointsTopArrow[0].X = xArrows;
            pointsTopArrow[0].Y = top;
            pointsTopArrow[1].X = leftArrow1;
            pointsTopArrow[1].Y = bottomArrow1;
            pointsTopArrow[2].X = rightArrow1;
            pointsTopArrow[2].Y = bottomArrow1;

            var pathTopArrowTriangle = new SKPath();
            pathTopArrowTriangle.AddPoly(pointsTopArrow, close: true);
            Canvas.DrawPath(pathTopArrowTriangle, ArrowPaint);

            float bottom = rectBodyFloor.Bottom - 2;
            float topArrow2 = bottom - HEIGHT_ARROW;

            // Mirror of the top arrow, pointing down to the floor's bottom edge.
            SKPoint[] pointsBottomArrow = new SKPoint[3];
            pointsBottomArrow[0].X = xArrows;
            pointsBottomArrow[0].Y = bottom;
            pointsBottomArrow[1].X = leftArrow1;
            pointsBottomArrow[1].Y = topArrow2;
            pointsBottomArrow[2].X = rightArrow1;
            pointsBottomArrow[2].Y = topArrow2;

            var pathBottomArrowTriangle = new SKPath();
            pathBottomArrowTriangle.AddPoly(pointsBottomArrow, close: true);
            Canvas.DrawPath(pathBottomArrowTriangle, ArrowPaint);


            //Disegna linee di delimitazione frecce
            SKPoint[] pointsArrowLine = new SKPoint[2];
            // The shaft joins the two arrow bases, leaving a 1 px gap at each end; the closed
            // two-point path draws a single line.
            pointsArrowLine[0].X = xArrows;
            pointsArrowLine[0].Y = bottomArrow1 + 1;
            pointsArrowLine[1].X = xArrows;
            pointsArrowLine[1].Y = topArrow2 - 1;

            var pathArrowLineTriangle = new SKPath();
            pathArrowLineTriangle.AddPoly(pointsArrowLine, close: true);
            Canvas.DrawPath(pathArrowLineTriangle, Paint);
        }

        #endregion DISEGNA IMMAGINE DEL PROFILO
    }
}
