// Stand-in of PdfSharp.Xamarin.Forms (not served by NuGet here): PDFManager.GeneratePDFFromView writes the
// laid-out labels of a view (the report's page holds labels in grids and stack layouts only), where the layout
// put them, into a PdfSharpCore document, the view's width fitted to the page and its height split over as many pages as it needs.
// Fonts are DejaVu from the system (package fonts-dejavu-core), whatever family the app names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharpCore;
using PdfSharpCore.Drawing;
using PdfSharpCore.Drawing.Layout;
using PdfSharpCore.Fonts;
using PdfSharpCore.Pdf;
using Xamarin.Forms;

namespace PdfSharp.Xamarin.Forms
{
    public static class PDFManager
    {
        const double Margin = 20;

        public static PdfDocument GeneratePDFFromView(View view, PageOrientation orientation = PageOrientation.Portrait, PageSize pageSize = PageSize.A4)
        {
            DejaVuFontResolver.Install();

            var items = new List<Placed>();
            Collect(view, 0, 0, items, true);
            var viewWidth = Math.Max(view.Width, items.Select(i => i.Bounds.Right).DefaultIfEmpty(0).Max());
            if (viewWidth <= 0)
                throw new InvalidOperationException("The view has not been laid out");

            var document = new PdfDocument();
            var pages = new List<XGraphics>();
            var probe = new PdfPage { Size = pageSize, Orientation = orientation };
            var scale = (probe.Width.Point - 2 * Margin) / viewWidth;
            var pageSpan = (probe.Height.Point - 2 * Margin) / scale;

            try
            {
                foreach (var item in items)
                {
                    // An item that would cross the bottom of a page starts the next one.
                    var number = (int)Math.Floor(item.Bounds.Top / pageSpan);
                    var top = item.Bounds.Top - number * pageSpan;
                    if (top + item.Bounds.Height > pageSpan && item.Bounds.Height <= pageSpan)
                    {
                        number++;
                        top = 0;
                    }
                    while (pages.Count <= number)
                    {
                        var page = document.AddPage();
                        page.Size = pageSize;
                        page.Orientation = orientation;
                        pages.Add(XGraphics.FromPdfPage(page));
                    }
                    var rect = new XRect(Margin + item.Bounds.Left * scale, Margin + top * scale, item.Bounds.Width * scale, item.Bounds.Height * scale);
                    var label = item.Element;
                    var text = label.Text ?? (label.FormattedText == null ? null : string.Concat(label.FormattedText.Spans.Select(s => s.Text)));
                    DrawText(pages[number], text, label.FontSize, label.FontAttributes, label.TextColor, label.HorizontalTextAlignment, rect, scale);
                }
                if (document.PageCount == 0)
                {
                    var page = document.AddPage();
                    page.Size = pageSize;
                    page.Orientation = orientation;
                }
            }
            finally
            {
                foreach (var graphics in pages)
                    graphics.Dispose();
            }
            return document;
        }

        class Placed
        {
            public Label Element;
            public Rectangle Bounds;
        }

        /// <summary>The visible labels under the element, with their bounds relative to the root.</summary>
        static void Collect(Element element, double x, double y, List<Placed> items, bool root)
        {
            if (element is VisualElement visual)
            {
                if (!visual.IsVisible)
                    return;
                if (!root)
                {
                    x += visual.X;
                    y += visual.Y;
                }
                if (visual.Width < 0 || visual.Height < 0)
                    return; // never laid out
                if (visual is Label label)
                {
                    items.Add(new Placed { Element = label, Bounds = new Rectangle(x, y, visual.Width, visual.Height) });
                    return;
                }
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Collect(child, x, y, items, false);
        }

        static void DrawText(XGraphics graphics, string text, double fontSize, FontAttributes attributes, Color color, TextAlignment alignment, XRect rect, double scale)
        {
            if (string.IsNullOrEmpty(text) || rect.Width <= 0)
                return;
            var style = XFontStyle.Regular;
            if (attributes.HasFlag(FontAttributes.Bold)) style |= XFontStyle.Bold;
            if (attributes.HasFlag(FontAttributes.Italic)) style |= XFontStyle.Italic;
            var font = new XFont(DejaVuFontResolver.Family, Math.Max(1, (fontSize > 0 ? fontSize : 14) * scale), style);
            if (color == Color.Default) color = Color.Black;
            var brush = new XSolidBrush(XColor.FromArgb((int)(color.A * 255), (int)(color.R * 255), (int)(color.G * 255), (int)(color.B * 255)));
            var formatter = new XTextFormatter(graphics) { AllowVerticalOverflow = true };
            formatter.Alignment = alignment == TextAlignment.Center ? XParagraphAlignment.Center
                : alignment == TextAlignment.End ? XParagraphAlignment.Right : XParagraphAlignment.Left;
            formatter.DrawString(text, font, brush, rect);
        }
    }

    /// <summary>Every family the app names is drawn with DejaVu Sans from the system's font folder.</summary>
    public class DejaVuFontResolver : IFontResolver
    {
        public const string Family = "DejaVu Sans";
        public static string FontFolder { get; } = "/usr/share/fonts/truetype/dejavu";

        /// <summary>Makes it PdfSharpCore's font resolver, unless a document already measured text with another.</summary>
        public static void Install()
        {
            if (GlobalFontSettings.FontResolver is DejaVuFontResolver)
                return;
            try { GlobalFontSettings.FontResolver = new DejaVuFontResolver(); }
            catch (InvalidOperationException) { }
        }

        public string DefaultFontName => Family;

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            var face = "DejaVuSans" + (isBold && isItalic ? "-BoldOblique" : isBold ? "-Bold" : isItalic ? "-Oblique" : "");
            return new FontResolverInfo(face);
        }

        public byte[] GetFont(string faceName) => File.ReadAllBytes(Path.Combine(FontFolder, faceName + ".ttf"));
    }
}
