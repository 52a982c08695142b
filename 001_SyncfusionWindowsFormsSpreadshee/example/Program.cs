/*
 * Builds a one-row worksheet and a chart over it, then runs the two chart renderers and the
 * sparkline renderer on their own and saves each result as a PNG. The two chart renderers share
 * the GraphicCellRendererBase<PictureBox> type, so one loop renders each into a fresh cell control
 * and copies the returned PictureBox into a bitmap. The sparkline renderer instead paints straight
 * onto a Graphics, so it gets a grid over the same sheet and a column that carries the sparkline
 * settings and the data range.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Windows.Forms.Spreadsheet.GraphicCells;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.SpreadsheetHelper;
using Syncfusion.XlsIO;

namespace Example
{
    /// <summary>
    /// Does the spreadsheet control's part: a sheet with a row of values (one of them not a number)
    /// and a chart over it; calls the three renderers as the control would and writes what each
    /// drew to a PNG file in the folder given (default: the working folder).
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : ".";
            Directory.CreateDirectory(folder);
            ExcelEngine engine = new ExcelEngine();
            IWorksheet sheet = engine.Excel.Workbooks.Create().Worksheets[0];
            // The third entry is text rather than a number, so the renderers are given a series
            // with a non-numeric cell in it.
            string[] values = { "3", "7", "n/a", "5", "9", "2" };
            for (int i = 0; i < values.Length; i++)
                sheet.Range[(char)('A' + i) + "1"].Text = values[i];
            IRange data = sheet.Range["A1:F1"];
            Chart chart = new Chart(engine.Excel, data);

            GraphicCellRendererBase<PictureBox>[] chartRenderers = { new GraphicChartCellRenderer(), new Graphic3DChartCellRenderer() };
            string[] names = { "chart.png", "chart3d.png" };
            for (int i = 0; i < chartRenderers.Length; i++)
            {
                // A new cell per renderer; its 240 x 160 size also sets the size of the bitmap the
                // picture is copied into.
                GraphicCellControl cell = new GraphicCellControl { Size = new Size(240, 160) };
                PictureBox picture = chartRenderers[i].Render(cell, new GraphicObject { Chart = chart });
                using (Bitmap bitmap = new Bitmap(cell.Width, cell.Height))
                {
                    // DrawToBitmap paints the returned PictureBox over the whole bitmap, so what
                    // it shows is what is saved.
                    picture.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                    bitmap.Save(Path.Combine(folder, names[i]));
                }
            }

            SparklineCellRenderer sparklineRenderer = new SparklineCellRenderer { Grid = new SfCellGrid(sheet) };
            SpreadsheetColumn column = new SpreadsheetColumn
            {
                RowIndex = 1,
                SparklineGroup = new SparklineGroup { SparklineType = SparklineType.Line, ShowHighPoint = true, HighPointColor = Color.Red, ShowLowPoint = true, LowPointColor = Color.Orange },
                Sparkline = new Sparkline { DataRange = data }
            };
            Rectangle cellRect = new Rectangle(0, 0, 200, 40);
            using (Bitmap bitmap = new Bitmap(cellRect.Width, cellRect.Height))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // A new Bitmap starts fully transparent, so the background is filled white first;
                // otherwise the PNG would have no background.
                graphics.Clear(Color.White);
                // The same rectangle is passed for both rectangle arguments, so the sparkline
                // fills the whole 200 x 40 bitmap.
                sparklineRenderer.Render(new SpreadsheetPaint(graphics), cellRect, cellRect, column);
                bitmap.Save(Path.Combine(folder, "sparkline.png"));
            }
            Console.WriteLine("Wrote chart.png, chart3d.png and sparkline.png to " + Path.GetFullPath(folder));
        }
    }
}
