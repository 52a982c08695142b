// Stand-in for the Syncfusion spreadsheet control (not served here), the host that loads the cell
// renderers: the base renderer classes expose what the host calls and call the protected methods
// that a renderer overrides; the grid returns the text of its cells.
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// Here SfCellGrid is a plain class over one worksheet, where Syncfusion's SfCellGrid is a
    /// control. GetDependentCellValue reads the cell's formatted text straight from the ClosedXML
    /// sheet, so the worksheet must be this stub's Worksheet for the cast to succeed.
    /// </summary>
    public class SfCellGrid
    {
        readonly IWorksheet worksheet;

        public SfCellGrid(IWorksheet worksheet)
        {
            this.worksheet = worksheet;
        }

        public string GetDependentCellValue(int rowIndex, int columnIndex)
        {
            return ((Worksheet)worksheet).Sheet.Cell(rowIndex, columnIndex).GetFormattedString();
        }
    }
}

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    public class SpreadsheetPaint
    {
        readonly Graphics graphics;

        public SpreadsheetPaint(Graphics graphics)
        {
            this.graphics = graphics;
        }

        public void DrawBitMap(Bitmap bitmap, Rectangle rect)
        {
            graphics.DrawImage(bitmap, rect);
        }
    }
}

namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    public class SpreadsheetColumn
    {
        public int RowIndex { get; set; }
        public bool IsEditing { get; set; }
        public SparklineGroup SparklineGroup { get; set; }
        public Sparkline Sparkline { get; set; }
    }
}

namespace Syncfusion.Windows.Forms.Spreadsheet.CellRenderer
{
    public abstract class SpreadsheetCellRendererBase
    {
        public SfCellGrid Grid { get; set; }

        public void Render(SpreadsheetPaint paint, Rectangle cellRect, Rectangle clipRect, SpreadsheetColumn column)
        {
            OnRender(paint, cellRect, clipRect, column);
        }

        protected virtual void OnRender(SpreadsheetPaint paint, Rectangle cellRect, Rectangle clipRect, SpreadsheetColumn column)
        {
        }
    }
}

namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    public class GraphicObject
    {
        public object Content { get; set; }
        public IChart Chart { get; set; }
    }

    public class GraphicCellControl : Control
    {
    }

    public abstract class GraphicCellRendererBase<T> where T : Control, new()
    {
        /// <summary>What the host calls for a graphic cell: the element is created, then initialized.</summary>
        public T Render(GraphicCellControl container, GraphicObject graphicObject)
        {
            T element = OnCreateElement(graphicObject);
            OnInitializeElement(container, element, graphicObject);
            return element;
        }

        protected virtual T OnCreateElement(GraphicObject graphicObject)
        {
            return new T();
        }

        protected virtual void OnInitializeElement(GraphicCellControl container, T element, GraphicObject graphicObject)
        {
            element.Bounds = container.ClientRectangle;
            if (!container.Controls.Contains(element))
                container.Controls.Add(element);
        }
    }
}
