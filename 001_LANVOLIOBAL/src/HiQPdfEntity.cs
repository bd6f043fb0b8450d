/*
 * Renders HTML to PDF with the HiQPdf converter. Both conversion methods share one setup: a
 * 20-point header, a footer with a centred page counter, a 1200-pixel browser width, fit to page
 * width and embedded fonts. Each then picks the orientation from the file name. GeneratePDF writes
 * the PDF to the current HTTP response and ends it, while GetPDFByte only adds the response
 * headers and returns the bytes.
 */
using HiQPdf;
using LANVOLIO.Utility;
using System;
using System.Drawing;
using System.Web;

namespace LANVOLIO.BAL
{
    public class HiQPdfEntity
    {
        /// <summary>
        /// Static, so any PdfDocumentControl can get the same footer without an instance.
        /// </summary>
        public static void SetFooter(PdfDocumentControl htmlToPdfDocument)
        {
            htmlToPdfDocument.Footer.Enabled = true;
            htmlToPdfDocument.Footer.Height = 20;
            htmlToPdfDocument.Footer.BackgroundColor = Color.WhiteSmoke;

            float pdfPageWidth;
            if (htmlToPdfDocument.PageOrientation == PdfPageOrientation.Portrait)
            {
                pdfPageWidth = htmlToPdfDocument.PageSize.Width;
            }
            else
            {
                pdfPageWidth = htmlToPdfDocument.PageSize.Height;
            }

            float pdfMarginLeft = htmlToPdfDocument.Margins.Left;
            float pdfMarginRight = htmlToPdfDocument.Margins.Right;
            float footerHeight = htmlToPdfDocument.Footer.Height;

            // place the page number
            Font pageNumberFont = new Font(new FontFamily("Times New Roman"), 8, GraphicsUnit.Point);
            // The text sits at y = 8 in the 20-point footer, 12 points above its bottom; HiQPdf
            // fills {CrtPage} and {PageCount} on each page, e.g. "Page 2 of 5".
            PdfText pageNumberText = new PdfText(5, footerHeight - 12, "Page {CrtPage} of {PageCount}", pageNumberFont);
            pageNumberText.HorizontalAlign = PdfTextHAlign.Center;
            pageNumberText.EmbedSystemFont = true;
            pageNumberText.ForeColor = Color.DarkGreen;
            htmlToPdfDocument.Footer.Layout(pageNumberText);
        }

        /// <summary>
        /// Enables a 20-point header with a WhiteSmoke background but places no content in it.
        /// </summary>
        private void SetHeader(PdfDocumentControl htmlToPdfDocument)
        {
            // enable header display
            htmlToPdfDocument.Header.Enabled = true;

            // set header height in points
            htmlToPdfDocument.Header.Height = 20;

            float pdfPageWidth;
            if (htmlToPdfDocument.PageOrientation == PdfPageOrientation.Portrait)
            { pdfPageWidth = htmlToPdfDocument.PageSize.Width; }
            else
            { pdfPageWidth = htmlToPdfDocument.PageSize.Height; }

            float pdfMarginLeft = htmlToPdfDocument.Margins.Left;
            float pdfMarginRight = htmlToPdfDocument.Margins.Right;
            float headerHeight = htmlToPdfDocument.Header.Height;

            htmlToPdfDocument.Header.BackgroundColor = Color.WhiteSmoke;
        }

        public void GeneratePDF(string htmlContent, string fileName)
        {

            try
            {


                // create the HTML to PDF converter
                HtmlToPdf htmlToPdfConverter = new HtmlToPdf();
                // set the HTML to PDF converter options
                htmlToPdfConverter.Document.PdfStandard = PdfStandard.Pdf;
                // set optional header
                SetHeader(htmlToPdfConverter.Document);

                // set optional footer
                SetFooter(htmlToPdfConverter.Document);
                htmlToPdfConverter.BrowserWidth = 1200;

                htmlToPdfConverter.HtmlLoadedTimeout = 0;
                htmlToPdfConverter.Document.ForceFitPageWidth = true;
                htmlToPdfConverter.Document.FontEmbedding = true;

                // Names containing "maintenance" in any case, or exactly "Sales History", keep the
                // default page size in landscape; every other name gets a 1000 by 900 page in
                // portrait.
                if (fileName.ToLower().Contains("maintenance") || fileName == ("Sales History"))
                {
                    htmlToPdfConverter.Document.PageOrientation = PdfPageOrientation.Landscape;
                }
                else
                {
                    htmlToPdfConverter.Document.PageSize = new PdfPageSize(1000, 900);
                    htmlToPdfConverter.Document.PageOrientation = PdfPageOrientation.Portrait;
                }
                htmlToPdfConverter.SerialNumber = CommonLogic.GetConfigValue("HiQPdfSerialKey");
                // render the HTML code as PDF in memory

                byte[] pdfBuffer = null;
                // convert HTML to PDF
                string htmlString = htmlContent;
                string baseUrl = "";
                pdfBuffer = htmlToPdfConverter.ConvertHtmlToMemory(htmlString, baseUrl);
                var response = HttpContext.Current.Response;

                response.AddHeader("Content-Type", "application/pdf");
                // The header reads "attachment; filename=<name>.pdf; size=<bytes>", so the browser
                // downloads the file under the given name.
                response.AddHeader("Content-Disposition", string.Format("{0}; filename=" + fileName + ".pdf; size={1}", "attachment", pdfBuffer.Length.ToString()));
                response.BinaryWrite(pdfBuffer);
                // Response.End ends the request by raising ThreadAbortException, which the catch
                // below rethrows.
                response.End();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public byte[] GetPDFByte(string Html, string FileName)
        {
            byte[] res = null;

            HtmlToPdf PdfConv;
            PdfConv = new HtmlToPdf();
            SetHeader(PdfConv.Document);

            // set optional footer
            SetFooter(PdfConv.Document);
            PdfConv.Document.PdfStandard = PdfStandard.Pdf;
            
            PdfConv.BrowserWidth = 1200;
            PdfConv.HtmlLoadedTimeout = 0;
            PdfConv.Document.ForceFitPageWidth = true;
            PdfConv.Document.FontEmbedding = true;

            // Only names containing the substring "maintanance" in any case switch to landscape;
            // all others, "Sales History" included, get the 1000 by 900 portrait page.
            if (FileName.ToLower().Contains("maintanance"))
                PdfConv.Document.PageOrientation = PdfPageOrientation.Landscape;
            else
            {
                PdfConv.Document.PageSize = new PdfPageSize(1000, 900);
                PdfConv.Document.PageOrientation = PdfPageOrientation.Portrait;
            }
            PdfConv.SerialNumber = CommonLogic.GetConfigValue("HiQPdfSerialKey");

            string htmlString = Html;
            string baseUrl = "";
            res = PdfConv.ConvertHtmlToMemory(htmlString, baseUrl);
            // Headers go onto the current response but no body is written, leaving the caller to
            // send or store the returned bytes.
            HttpContext.Current.Response.AddHeader("Content-Type", "application/pdf");
            HttpContext.Current.Response.AddHeader("Content-Disposition", string.Format("{0}; filename=" + FileName + ".pdf; size={1}", "attachment", res.Length.ToString()));
            return res;
        }
    }
}
