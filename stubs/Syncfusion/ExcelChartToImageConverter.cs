// Stand-in for Syncfusion.ExcelChartToImageConverter (not served here): draws the chart's values
// as a bar picture and writes it as PNG, left at the start of the stream for reading back.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Syncfusion.XlsIO;

namespace Syncfusion.ExcelChartToImageConverter
{
    public class ChartToImageConverter : IChartToImageConverter
    {
        public void SaveAsImage(IChart chart, Stream stream)
        {
            double[] values = ((XlsRange)chart.DataRange).Texts
                .Select(t => double.TryParse(t, out double v) ? v : 0d).ToArray();
            double top = Math.Max(1d, values.DefaultIfEmpty(0d).Max());
            using (Bitmap bitmap = new Bitmap(320, 240))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                int width = 300 / Math.Max(1, values.Length);
                for (int i = 0; i < values.Length; i++)
                {
                    int height = (int)(Math.Max(0d, values[i]) / top * 220);
                    g.FillRectangle(Brushes.SteelBlue, 10 + i * width + 2, 230 - height, width - 4, height);
                }
                g.DrawLine(Pens.Black, 10, 230, 310, 230);
                bitmap.Save(stream, ImageFormat.Png);
            }
            stream.Position = 0;
        }
    }
}
