// Stand-in for HiQPdf's HTML to PDF converter, written for this project: only the members the BAL
// and UI call. It does not lay out HTML: it takes the text of the HTML, one line per block, row or
// line break, and writes it in Helvetica 10pt to a plain PDF 1.4 of as many pages as it needs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace HiQPdf
{
    public class HtmlToPdf
    {
        private const float FontSize = 10, Leading = 12, BodyMargin = 8;

        public PdfDocumentControl Document { get; } = new PdfDocumentControl();
        // Kept and not used by the stand-in.
        public string SerialNumber { get; set; }
        public int BrowserWidth { get; set; }
        public int HtmlLoadedTimeout { get; set; }
        public ConversionTriggerMode TriggerMode { get; set; }

        public byte[] ConvertHtmlToMemory(string html, string baseUrl)
        {
            PdfDocumentControl doc = Document;
            bool landscape = doc.PageOrientation == PdfPageOrientation.Landscape;
            float width = landscape ? doc.PageSize.Height : doc.PageSize.Width;
            float height = landscape ? doc.PageSize.Width : doc.PageSize.Height;
            PdfMargins m = doc.Margins;
            float headerHeight = doc.Header.Enabled ? doc.Header.Height : 0;
            float footerHeight = doc.Footer.Enabled ? doc.Footer.Height : 0;
            float left = m.Left + BodyMargin;
            float top = height - m.Top - headerHeight - BodyMargin - FontSize;
            float bottom = m.Bottom + footerHeight + BodyMargin;
            int perLine = Math.Max(1, (int)((width - m.Left - m.Right - 2 * BodyMargin) / TextWidth(" ", FontSize)));
            int perPage = Math.Max(1, (int)((top - bottom) / Leading) + 1);

            List<string> lines = TextLines(html).SelectMany(x => Wrap(x, perLine)).ToList();
            int pageCount = Math.Max(1, (lines.Count + perPage - 1) / perPage);

            var pages = new List<string>();
            for (int page = 0; page < pageCount; page++)
            {
                var content = new StringBuilder();
                if (doc.Header.Enabled)
                {
                    Band(content, doc.Header, m.Left, height - m.Top - headerHeight, width - m.Left - m.Right, page + 1, pageCount);
                }
                if (doc.Footer.Enabled)
                {
                    Band(content, doc.Footer, m.Left, m.Bottom, width - m.Left - m.Right, page + 1, pageCount);
                }
                content.Append("0 g BT /F1 ").Append(Num(FontSize)).Append(" Tf ").Append(Num(Leading)).Append(" TL ")
                    .Append(Num(left)).Append(' ').Append(Num(top)).Append(" Td\n");
                foreach (string line in lines.Skip(page * perPage).Take(perPage))
                {
                    content.Append('(').Append(PdfString(line)).Append(") Tj T*\n");
                }
                content.Append("ET\n");
                pages.Add(content.ToString());
            }
            return Write(pages, width, height);
        }

        /// <summary>Background of a header or footer band, if it has one, then its texts with the page numbers filled in.</summary>
        private static void Band(StringBuilder content, PdfDocumentHeaderFooter band, float x, float y, float width, int page, int pageCount)
        {
            if (band.BackgroundColor.A > 0)
            {
                content.Append(Rgb(band.BackgroundColor)).Append(" rg ").Append(Num(x)).Append(' ').Append(Num(y)).Append(' ')
                    .Append(Num(width)).Append(' ').Append(Num(band.Height)).Append(" re f\n");
            }
            foreach (PdfText text in band.Texts)
            {
                string s = text.Text.Replace("{CrtPage}", page.ToString()).Replace("{PageCount}", pageCount.ToString());
                float size = text.Font.SizeInPoints;
                float textX = text.HorizontalAlign == PdfTextHAlign.Center ? x + (width - TextWidth(s, size)) / 2 : x + text.X;
                content.Append(Rgb(text.ForeColor)).Append(" rg BT /F1 ").Append(Num(size)).Append(" Tf ").Append(Num(textX)).Append(' ')
                    .Append(Num(y + band.Height - text.Y - size)).Append(" Td (").Append(PdfString(s)).Append(") Tj ET\n");
            }
        }

        /// <summary>
        /// The text of the HTML: head, scripts, styles and comments dropped, a new line at each block,
        /// row or break, table cells set apart by three spaces, entities decoded, empty lines dropped.
        /// </summary>
        private static IEnumerable<string> TextLines(string html)
        {
            string s = Regex.Replace(html ?? "", @"<!--.*?-->|<(head|script|style)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"[\r\n]+", " ");
            s = Regex.Replace(s, @"<(br|/?(p|div|tr|li|ul|ol|table|h[1-6]|hr|blockquote|pre))\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
            s = WebUtility.HtmlDecode(Regex.Replace(s, "<[^>]*>", ""));
            return s.Split('\n')
                .Select(line => string.Join("   ", line.Split('\t').Select(cell => Regex.Replace(cell, @"\s+", " ").Trim()).Where(cell => cell.Length > 0)))
                .Where(line => line.Length > 0);
        }

        /// <summary>Breaks a line at spaces so that it holds at most perLine characters; longer words are cut.</summary>
        private static IEnumerable<string> Wrap(string line, int perLine)
        {
            while (line.Length > perLine)
            {
                int cut = line.LastIndexOf(' ', perLine);
                if (cut <= 0) cut = perLine;
                yield return line.Substring(0, cut);
                line = line.Substring(cut).TrimStart();
            }
            yield return line;
        }

        /// <summary>Helvetica averages a little over half its size per character.</summary>
        private static float TextWidth(string s, float size)
        {
            return s.Length * size * 0.55f;
        }

        /// <summary>A PDF literal string in WinAnsiEncoding, one char per byte; what it lacks becomes '?'.</summary>
        private static string PdfString(string s)
        {
            const string ansi80 = "\u20AC\uFFFF\u201A\u0192\u201E\u2026\u2020\u2021\u02C6\u2030\u0160\u2039\u0152\uFFFF\u017D\uFFFF\uFFFF\u2018\u2019\u201C\u201D\u2022\u2013\u2014\u02DC\u2122\u0161\u203A\u0153\uFFFF\u017E\u0178";
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                int i = ansi80.IndexOf(c);
                char b = i >= 0 ? (char)(0x80 + i) : (c >= 0x20 && c < 0x7F) || (c >= 0xA0 && c <= 0xFF) ? c : '?';
                if (b == '\\' || b == '(' || b == ')') sb.Append('\\');
                sb.Append(b);
            }
            return sb.ToString();
        }

        private static string Rgb(Color c)
        {
            return Num(c.R / 255f) + " " + Num(c.G / 255f) + " " + Num(c.B / 255f);
        }

        private static string Num(float f)
        {
            return f.ToString("0.###", CultureInfo.InvariantCulture);
        }

        /// <summary>Catalog, page tree, the font, then a page and its content stream for each page, and the cross-reference table.</summary>
        private static byte[] Write(List<string> pages, float width, float height)
        {
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Num(width) + " " + Num(height) + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + pages[i].Length + " >>\nstream\n" + pages[i] + "endstream");
            }

            var pdf = new StringBuilder("%PDF-1.4\n%\u00E2\u00E3\u00CF\u00D3\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
            {
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return pdf.ToString().Select(c => (byte)c).ToArray();
        }
    }
}
