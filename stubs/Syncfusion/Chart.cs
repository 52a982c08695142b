// Stand-in for Syncfusion's chart sparkline control and drawing helpers (not served here): the
// sparkline draws its Source points as a line, columns or an area, with the enabled markers in
// their colours; PrintControl draws a control into a bitmap of the size asked.
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Syncfusion.Drawing
{
    /// <summary>
    /// Only a solid colour is kept, and BackColor reads it back. Syncfusion's BrushInfo can also
    /// describe gradient and pattern brushes, which this stub cannot.
    /// </summary>
    public class BrushInfo
    {
        public BrushInfo(Color color)
        {
            BackColor = color;
        }

        public Color BackColor { get; }
    }

    public static class ActiveXSnapshot
    {
        public static Bitmap PrintControl(Control control, int flags, int options, Size size)
        {
            Bitmap bitmap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
            return bitmap;
        }
    }
}

namespace Syncfusion.Windows.Forms.Chart
{
    using Syncfusion.Drawing;

    public enum SparkLineType { Line, Column, Area }

    public class SparkLineMarker
    {
        public bool ShowHighPoint { get; set; }
        public BrushInfo HighPointColor { get; set; }
        public bool ShowLowPoint { get; set; }
        public BrushInfo LowPointColor { get; set; }
        public bool ShowNegativePoint { get; set; }
        public BrushInfo NegativePointColor { get; set; }
        public bool ShowStartPoint { get; set; }
        public BrushInfo StartPointColor { get; set; }
        public bool ShowEndPoint { get; set; }
        public BrushInfo EndPointColor { get; set; }
        public bool ShowMarker { get; set; }
        public BrushInfo MarkerColor { get; set; }
    }

    public class SparkLine : Control
    {
        public SparkLineType Type { get; set; }
        public SparkLineMarker Markers { get; } = new SparkLineMarker();
        public IEnumerable Source { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            double[] values = (Source ?? new double[0]).Cast<object>().Select(Convert.ToDouble).ToArray();
            if (values.Length == 0)
                return;
            double max = Math.Max(0d, values.Max()), min = Math.Min(0d, values.Min());
            double range = max - min == 0 ? 1 : max - min;
            float step = (float)Width / values.Length;
            PointF[] points = values.Select((v, i) => new PointF(step * (i + 0.5f), (float)((max - v) / range * (Height - 1)))).ToArray();
            float zero = (float)(max / range * (Height - 1));
            Graphics g = e.Graphics;
            if (Type == SparkLineType.Line)
                g.DrawLines(Pens.SteelBlue, points.Length > 1 ? points : new[] { points[0], points[0] });
            else if (Type == SparkLineType.Column)
                foreach (PointF p in points)
                    g.FillRectangle(Brushes.SteelBlue, p.X - step / 4, Math.Min(p.Y, zero), step / 2, Math.Abs(zero - p.Y));
            else
                g.FillPolygon(Brushes.SteelBlue, new[] { new PointF(points[0].X, zero) }.Concat(points).Concat(new[] { new PointF(points[points.Length - 1].X, zero) }).ToArray());
            for (int i = 0; i < values.Length; i++)
            {
                BrushInfo marker = null;
                if (Markers.ShowMarker) marker = Markers.MarkerColor;
                if (Markers.ShowNegativePoint && values[i] < 0) marker = Markers.NegativePointColor;
                if (Markers.ShowLowPoint && values[i] == values.Min()) marker = Markers.LowPointColor;
                if (Markers.ShowHighPoint && values[i] == values.Max()) marker = Markers.HighPointColor;
                if (Markers.ShowStartPoint && i == 0) marker = Markers.StartPointColor;
                if (Markers.ShowEndPoint && i == values.Length - 1) marker = Markers.EndPointColor;
                if (marker != null)
                    using (SolidBrush brush = new SolidBrush(marker.BackColor))
                        g.FillEllipse(brush, points[i].X - 2, points[i].Y - 2, 5, 5);
            }
        }
    }
}
