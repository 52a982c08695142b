using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Windows.Forms.Spreadsheet.CellRenderer;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.SpreadsheetHelper
{
    /// <summary>
    /// Represents the class to render Sparkline in spreadsheet
    /// </summary>
    public class SparklineCellRenderer : SpreadsheetCellRendererBase
    {
        /// <inheritdoc/>
        protected override void OnRender(SpreadsheetPaint paint, Rectangle cellRect, Rectangle clipRect,
            SpreadsheetColumn column)
        {
            // Nothing is drawn while the cell is being edited, which leaves the cell to the
            // editor.
            if (column.IsEditing)
            {
                return;
            }

            // This leaves a 2-pixel margin on each side, clamped at zero; for example a
            // 3-pixel-wide cell gives width 0, not -1.
            int width = cellRect.Width - 4 > 0 ? cellRect.Width - 4 : 0;
            int height = cellRect.Height - 4 > 0 ? cellRect.Height - 4 : 0;

            Rectangle rect = new Rectangle(cellRect.X + 2, cellRect.Y + 2, width, height);
            // A new SparkLine is built on every render, so changes in the source cells are picked
            // up each time; it and its snapshot are disposed once drawn.
            var sfSparkLine = GetSfSparkline(column);

            if (sfSparkLine == null)
            {
                return;
            }

            Size size = new Size(rect.Width, rect.Height);
            // The control is sized to the inner rectangle before the snapshot, so the bitmap
            // matches the area it is drawn into.
            sfSparkLine.Size = new Size(rect.Width, rect.Height);
            Bitmap bmp = Syncfusion.Drawing.ActiveXSnapshot.PrintControl(sfSparkLine, 791, 4, size);
            paint.DrawBitMap(bmp, rect);
            bmp.Dispose();
            sfSparkLine.Dispose();
        }

        /// <summary>
        /// Gets a sf sparkline object
        /// </summary>
        /// <param name="column">Spreadsheet column</param>
        /// <returns>sf sparkline</returns>
        private SparkLine GetSfSparkline(SpreadsheetColumn column)
        {
            var sfSparkLine = new SparkLine();
            var sparklineGroup = column.SparklineGroup;
            // Only Line and Column map directly; every other sparkline type is drawn as Area.
            SparklineType type = column.SparklineGroup.SparklineType;

            switch (type)
            {
                case SparklineType.Line:
                    sfSparkLine.Type = SparkLineType.Line;
                    break;
                case SparklineType.Column:
                    sfSparkLine.Type = SparkLineType.Column;
                    break;
                default:
                    sfSparkLine.Type = SparkLineType.Area;
                    break;
            }

            // Each marker kind and its colour are copied only when enabled; otherwise the
            // SparkLine keeps its default for that marker.
            if (sparklineGroup.ShowHighPoint)
            {
                sfSparkLine.Markers.ShowHighPoint = sparklineGroup.ShowHighPoint;
                sfSparkLine.Markers.HighPointColor = new BrushInfo(sparklineGroup.HighPointColor);
            }

            if (sparklineGroup.ShowLowPoint)
            {
                sfSparkLine.Markers.ShowLowPoint = sparklineGroup.ShowLowPoint;
                sfSparkLine.Markers.LowPointColor = new BrushInfo(sparklineGroup.LowPointColor);
            }

            if (sparklineGroup.ShowNegativePoint)
            {
                sfSparkLine.Markers.ShowNegativePoint = sparklineGroup.ShowNegativePoint;
                sfSparkLine.Markers.NegativePointColor = new BrushInfo(sparklineGroup.NegativePointColor);
            }

            if (sparklineGroup.ShowFirstPoint)
            {
                sfSparkLine.Markers.ShowStartPoint = sparklineGroup.ShowFirstPoint;
                sfSparkLine.Markers.StartPointColor = new BrushInfo(sparklineGroup.FirstPointColor);
            }

            if (sparklineGroup.ShowLastPoint)
            {
                sfSparkLine.Markers.ShowEndPoint = sparklineGroup.ShowLastPoint;
                sfSparkLine.Markers.EndPointColor = new BrushInfo(sparklineGroup.LastPointColor);
            }

            sfSparkLine.Markers.ShowMarker = sparklineGroup.ShowMarkers;
            sfSparkLine.Markers.MarkerColor = new BrushInfo(sparklineGroup.MarkersColor);
            sfSparkLine.Source = GetItemsSource(column);

            return sfSparkLine;
        }

        /// <summary>
        /// Gets an items source
        /// </summary>
        /// <param name="column">Spreadsheet column</param>
        /// <returns>an items source</returns>
        private System.Collections.IEnumerable GetItemsSource(SpreadsheetColumn column)
        {
            var dataPoints = new List<double>();

            // Every cell of the data range is read, row by row, whatever row the rendered cell
            // is on.
            for (var row = column.Sparkline.DataRange.Row;
                row <= column.Sparkline.DataRange.LastRow;
                row++)
            for (var index = column.Sparkline.DataRange.Column;
                index <= column.Sparkline.DataRange.LastColumn;
                index++)
            {
                var value = ((SfCellGrid)Grid).GetDependentCellValue
                (row, index);
                // Cells whose value does not parse as a double are plotted as 0, so every cell in
                // the range still gives one point.
                var dataPoint = 0d;
                double.TryParse(value, out dataPoint);
                dataPoints.Add(dataPoint);
            }

            return dataPoints.AsEnumerable();
        }
    }
}
