// Stand-in for Syncfusion.ExcelToPdfConverter (not served here): lays the sheet's used range out
// on one PDF page with PdfSharpCore, each cell's text at its column and row, with the borders the
// sheet assigns.
using System;
using System.Linq;
using ClosedXML.Excel;
using PdfSharpCore;
using PdfSharpCore.Drawing;
using Syncfusion.Pdf;
using Syncfusion.XlsIO;

namespace Syncfusion.ExcelToPdfConverter
{
    public enum LayoutOptions { FitAllColumnsOnOnePage, FitSheetOnOnePage }

    public enum GridLinesDisplayStyle { Assigned }

    public class ExcelToPdfConverterSettings
    {
        public LayoutOptions LayoutOptions { get; set; }
        public PdfDocument TemplateDocument { get; set; }
        public GridLinesDisplayStyle DisplayGridLines { get; set; }
    }

    public class ExcelToPdfConverter
    {
        readonly IXLWorksheet sheet;

        public ExcelToPdfConverter(IWorksheet worksheet)
        {
            sheet = ((Worksheet)worksheet).Sheet;
        }

        public PdfDocument Convert(ExcelToPdfConverterSettings settings)
        {
            PdfDocument document = settings.TemplateDocument ?? new PdfDocument();
            // Everything goes on a single A4 page; the real converter carries rows that don't fit
            // onto further pages.
            PdfSharpCore.Pdf.PdfPage page = document.Document.AddPage();
            page.Size = PageSize.A4;
            page.Orientation = sheet.PageSetup.PageOrientation == XLPageOrientation.Landscape ? PageOrientation.Landscape : PageOrientation.Portrait;
            IXLRange used = sheet.RangeUsed(XLCellsUsedOptions.All);
            if (used == null)
                return document;
            int lastRow = used.RangeAddress.LastAddress.RowNumber;
            int lastColumn = used.RangeAddress.LastAddress.ColumnNumber;
            double[] x = new double[lastColumn + 2];
            double[] y = new double[lastRow + 2];
            for (int c = 1; c <= lastColumn; c++)
                x[c + 1] = x[c] + sheet.Column(c).Width * 5.25;
            for (int r = 1; r <= lastRow; r++)
                y[r + 1] = y[r] + sheet.Row(r).Height;
            double margin = 20;
            double scale = (page.Width.Point - 2 * margin) / x[lastColumn + 1];
            if (settings.LayoutOptions == LayoutOptions.FitSheetOnOnePage)
                scale = Math.Min(scale, (page.Height.Point - 2 * margin) / y[lastRow + 1]);
            using (XGraphics gfx = XGraphics.FromPdfPage(page))
            {
                XPen pen = new XPen(XColors.Black, 0.5);
                foreach (IXLCell cell in sheet.Range(1, 1, lastRow, lastColumn).Cells())
                {
                    int r = cell.Address.RowNumber, c = cell.Address.ColumnNumber;
                    double left = margin + x[c] * scale, right = margin + x[c + 1] * scale;
                    double top = margin + y[r] * scale, bottom = margin + y[r + 1] * scale;
                    IXLBorder border = cell.Style.Border;
                    if (border.TopBorder != XLBorderStyleValues.None) gfx.DrawLine(pen, left, top, right, top);
                    if (border.BottomBorder != XLBorderStyleValues.None) gfx.DrawLine(pen, left, bottom, right, bottom);
                    if (border.LeftBorder != XLBorderStyleValues.None) gfx.DrawLine(pen, left, top, left, bottom);
                    if (border.RightBorder != XLBorderStyleValues.None) gfx.DrawLine(pen, right, top, right, bottom);
                    string text = cell.GetFormattedString();
                    if (text == "")
                        continue;
                    // Text is always drawn in DejaVu Sans and black, whereas the real converter
                    // uses the cell's own font and colour.
                    XFont font = new XFont("DejaVu Sans", Math.Max(1, cell.Style.Font.FontSize * scale), cell.Style.Font.Bold ? XFontStyle.Bold : XFontStyle.Regular);
                    gfx.DrawString(text, font, XBrushes.Black, left + 1, bottom - (bottom - top) * 0.25);
                }
            }
            return document;
        }
    }
}
