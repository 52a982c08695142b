using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace SymeDex
{
    /// <summary>
    /// Prints a grid as shown: the title, then the visible columns' headers and each row's cell
    /// text, page after page, through a print preview from which the user prints.
    /// </summary>
    public class ClsPrint
    {
        readonly DataGridView grid;
        readonly string title;
        readonly PrintDocument printDocument = new PrintDocument();
        int rowIndex;

        public ClsPrint(DataGridView grid, string title)
        {
            this.grid = grid;
            this.title = title;
            printDocument.DocumentName = title;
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
        }

        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle bounds = e.MarginBounds;
            List<DataGridViewColumn> columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            float scale = (float)bounds.Width / columns.Sum(c => c.Width);
            using (Font titleFont = new Font(grid.Font.FontFamily, 14, FontStyle.Bold))
            using (Font headerFont = new Font(grid.Font, FontStyle.Bold))
            {
                float y = bounds.Top;
                e.Graphics.DrawString(title, titleFont, Brushes.Black, bounds.Left, y);
                y += titleFont.GetHeight(e.Graphics) * 1.5f;
                float lineHeight = headerFont.GetHeight(e.Graphics) * 1.4f;
                DrawLine(e.Graphics, columns.Select(c => c.HeaderText), columns, headerFont, bounds.Left, y, scale);
                y += lineHeight;
                for (; rowIndex < grid.Rows.Count; rowIndex++)
                {
                    DataGridViewRow row = grid.Rows[rowIndex];
                    if (row.IsNewRow)
                        continue;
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

        private static void DrawLine(Graphics graphics, IEnumerable<string> texts, List<DataGridViewColumn> columns, Font font, float x, float y, float scale)
        {
            int i = 0;
            foreach (string text in texts)
            {
                float width = columns[i++].Width * scale;
                graphics.DrawString(text, font, Brushes.Black, new RectangleF(x, y, width, font.GetHeight(graphics) * 1.2f));
                x += width;
            }
        }
    }
}
