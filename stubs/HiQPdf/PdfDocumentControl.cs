// Stand-in for HiQPdf's document settings, written for this project: only the members the BAL and UI
// call. Page size, orientation, margins, header and footer shape the PDF that HtmlToPdf writes; the
// other settings are kept and have no effect.
using System.Collections.Generic;
using System.Drawing;

namespace HiQPdf
{
    public enum PdfPageOrientation { Portrait, Landscape }

    public enum PdfStandard { Pdf }

    public enum PdfTextHAlign { Left, Center }

    public enum ConversionTriggerMode { Auto }

    public class PdfPageSize
    {
        public PdfPageSize(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; private set; }
        public float Height { get; private set; }
    }

    public class PdfMargins
    {
        public PdfMargins(float all)
        {
            Left = Right = Top = Bottom = all;
        }

        public float Left { get; private set; }
        public float Right { get; private set; }
        public float Top { get; private set; }
        public float Bottom { get; private set; }
    }

    public class PdfDocumentSecurity
    {
        public bool AllowPrinting { get; set; }
    }

    /// <summary>A band at the top or bottom of each page, with its background and texts.</summary>
    public class PdfDocumentHeaderFooter
    {
        internal readonly List<PdfText> Texts = new List<PdfText>();

        public bool Enabled { get; set; }
        public float Height { get; set; }
        public Color BackgroundColor { get; set; }

        public void Layout(PdfText text)
        {
            Texts.Add(text);
        }
    }

    /// <summary>
    /// A text placed in a header or footer, at x, y points from the band's top left. {CrtPage} and
    /// {PageCount} are filled in on each page.
    /// </summary>
    public class PdfText
    {
        internal readonly float X, Y;
        internal readonly string Text;
        internal readonly Font Font;

        public PdfText(float x, float y, string text, Font font)
        {
            X = x;
            Y = y;
            Text = text;
            Font = font;
        }

        public PdfTextHAlign HorizontalAlign { get; set; }
        public bool EmbedSystemFont { get; set; }
        public Color ForeColor { get; set; }
    }

    public class PdfDocumentControl
    {
        /// <summary>A4 portrait with no margins until set.</summary>
        public PdfPageSize PageSize { get; set; } = new PdfPageSize(595, 842);
        public PdfPageOrientation PageOrientation { get; set; }
        public PdfMargins Margins { get; set; } = new PdfMargins(0);
        public PdfDocumentHeaderFooter Header { get; } = new PdfDocumentHeaderFooter();
        public PdfDocumentHeaderFooter Footer { get; } = new PdfDocumentHeaderFooter();
        public PdfDocumentSecurity Security { get; } = new PdfDocumentSecurity();
        public PdfStandard PdfStandard { get; set; }
        public bool ForceFitPageWidth { get; set; }
        public bool FitPageWidth { get; set; }
        public bool FitPageHeight { get; set; }
        public bool FontEmbedding { get; set; }
    }
}
