/*
 * Prints a DataGridView page by page: PrintForm first shows a preview and then a print dialog, and
 * both run the same PrintDocument. Each PrintPage call draws the title and the visible column
 * headers, then as many rows as fit. The rowIndex field carries the next row over to the following
 * page, and BeginPrint resets it, so every print run, preview or real, starts again at the first
 * row.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace SymeDex
{
    /// <summary>
    /// Prints a grid as shown: the title, then the visible columns' headers and each row's cell
    /// text, page after page, through a print preview; the print dialog that follows it sends the
    /// pages to the printer the user picks (Mono's preview has no working Print button).
    /// </summary>
    public class ClsPrint
    {
        readonly DataGridView grid;
        readonly string title;
        readonly PrintDocument printDocument = new PrintDocument();
        /// <summary>
        /// The next grid row to print. It persists between PrintPage calls and is reset only by
        /// BeginPrint.
        /// </summary>
        int rowIndex;
        static readonly StringFormat CellFormat = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.Character };

        public ClsPrint(DataGridView grid, string title)
        {
            this.grid = grid;
            this.title = title;
            printDocument.DocumentName = title;
            // The preview leaves rowIndex past the last row, so without this reset the real print
            // after it would have no rows.
            printDocument.BeginPrint += (sender, e) => rowIndex = 0;
            printDocument.PrintPage += PrintDocument_PrintPage;
        }

        public void PrintForm()
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = printDocument;
                dialog.ShowDialog();
            }
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = printDocument;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // StandardPrintController prints without the progress dialog that WinForms
                    // shows by default.
                    printDocument.PrintController = new StandardPrintController();
                    printDocument.Print();
                }
            }
        }

        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Laid out in points from the margins (given in hundredths of an inch): Mono's printer
            // graphics take every coordinate as points, whatever the page unit.
            e.Graphics.PageUnit = GraphicsUnit.Point;
            // Margins come in hundredths of an inch and a point is 1/72 inch, hence 0.72: a
            // 100-unit margin is 1 inch, or 72 points.
            RectangleF bounds = new RectangleF(e.MarginBounds.X * 0.72f, e.MarginBounds.Y * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
            List<DataGridViewColumn> columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            // Scales the columns' on-screen pixel widths to fill the printable width; for example,
            // 900 px of columns on a 468 pt page gives 0.52.
            float scale = bounds.Width / columns.Sum(c => c.Width);
            using (Font titleFont = new Font(grid.Font.FontFamily, 14, FontStyle.Bold))
            using (Font headerFont = new Font(grid.Font, FontStyle.Bold))
            {
                float y = bounds.Top;
                e.Graphics.DrawString(title, titleFont, Brushes.Black, bounds.Left, y);
                y += titleFont.SizeInPoints * 2;
                float lineHeight = headerFont.SizeInPoints * 1.6f;
                DrawLine(e.Graphics, columns.Select(c => c.HeaderText), columns, headerFont, bounds.Left, y, scale);
                y += lineHeight;
                // The loop starts from rowIndex rather than 0, so a later page carries on where
                // the previous one stopped, under a repeated title and header.
                for (; rowIndex < grid.Rows.Count; rowIndex++)
                {
                    DataGridViewRow row = grid.Rows[rowIndex];
                    // The grid's empty new-row placeholder is never printed.
                    if (row.IsNewRow)
                        continue;
                    // When the row would cross the bottom margin, the method returns without
                    // advancing rowIndex, so that row opens the next page.
                    if (y + lineHeight > bounds.Bottom)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                    DrawLine(e.Graphics, columns.Select(c => System.Convert.ToString(row.Cells[c.Index].FormattedValue)), columns, grid.Font, bounds.Left, y, scale);
                    y += lineHeight;
                }
            }
            e.HasMorePages = false;
        }

        /// <summary>
        /// Texts are matched to columns by position, so they must come in the same order as the
        /// list. Each cell is clipped to its column width, and with NoWrap the text is cut off at
        /// the column edge instead of wrapping.
        /// </summary>
        private static void DrawLine(Graphics graphics, IEnumerable<string> texts, List<DataGridViewColumn> columns, Font font, float x, float y, float scale)
        {
            int i = 0;
            foreach (string text in texts)
            {
                float width = columns[i++].Width * scale;
                graphics.DrawString(text, font, Brushes.Black, new RectangleF(x, y, width, font.SizeInPoints * 1.6f), CellFormat);
                x += width;
            }
        }
    }
}
