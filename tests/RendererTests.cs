/*
 * Runs the program's chart and sparkline cell renderers outside a spreadsheet, on sheets built in
 * memory. Chart renderers are checked for what they place in the graphic cell and store on the
 * graphic object. The sparkline renderer draws into a white 64 by 34 bitmap, and single pixels
 * tell line, column and area shapes, markers, margins and the editing case apart.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Windows.Forms.Spreadsheet.GraphicCells;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.SpreadsheetHelper;
using Syncfusion.XlsIO;
using Xunit;

namespace Tests
{
    public class RendererTests
    {
        static IWorksheet Sheet(params string[] values)
        {
            // Values run across row 1: A1, B1, C1 and so on, as 'A' plus the index.
            IWorksheet sheet = new ExcelEngine().Excel.Workbooks.Create().Worksheets[0];
            for (int i = 0; i < values.Length; i++)
                sheet.Range[(char)('A' + i) + "1"].Text = values[i];
            return sheet;
        }

        public static IEnumerable<object[]> ChartRenderers()
        {
            yield return new object[] { new GraphicChartCellRenderer() };
            yield return new object[] { new Graphic3DChartCellRenderer() };
        }

        [Theory]
        [MemberData(nameof(ChartRenderers))]
        public void ChartIsConvertedOnceIntoAStretchedPicture(GraphicCellRendererBase<PictureBox> renderer)
        {
            ExcelEngine engine = new ExcelEngine();
            IWorksheet sheet = Sheet("2", "8");
            GraphicObject graphic = new GraphicObject { Chart = new Chart(engine.Excel, sheet.Range["A1:B1"]) };
            GraphicCellControl cell = new GraphicCellControl { Size = new Size(100, 80) };
            // The first render installs a chart-to-image converter, converts the chart into
            // graphic.Content, and shows that image stretched in a PictureBox named Chart.
            PictureBox picture = renderer.Render(cell, graphic);
            Image image = Assert.IsAssignableFrom<Image>(graphic.Content);
            Assert.Same(image, picture.Image);
            Assert.Equal(PictureBoxSizeMode.StretchImage, picture.SizeMode);
            Assert.Equal("Chart", picture.Name);
            Assert.NotNull(engine.Excel.ChartToImageConverter);

            // A second render reuses the stored image instead of converting the chart again.
            renderer.Render(cell, graphic);
            Assert.Same(image, graphic.Content);

            PictureBox given = new PictureBox();
            // When Content already holds a PictureBox, that same control is returned, with a
            // transparent background.
            Assert.Same(given, renderer.Render(cell, new GraphicObject { Chart = graphic.Chart, Content = given }));
            Assert.Equal(Color.Transparent, given.BackColor);
        }

        /// <summary>
        /// The data range is always A1:C1; row only changes the RowIndex of the cell being drawn.
        /// </summary>
        static Bitmap Sparkline(SparklineType type, string[] values, bool editing = false, SparklineGroup group = null, int row = 1)
        {
            IWorksheet sheet = Sheet(values);
            group = group ?? new SparklineGroup();
            group.SparklineType = type;
            SparklineCellRenderer renderer = new SparklineCellRenderer { Grid = new SfCellGrid(sheet) };
            SpreadsheetColumn column = new SpreadsheetColumn { RowIndex = row, IsEditing = editing, SparklineGroup = group, Sparkline = new Sparkline { DataRange = sheet.Range["A1:C1"] } };
            Bitmap bitmap = new Bitmap(64, 34);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                renderer.Render(new SpreadsheetPaint(graphics), new Rectangle(0, 0, 64, 34), new Rectangle(0, 0, 64, 34), column);
            }
            return bitmap;
        }

        /// <summary>
        /// Strong blue with little red counts as sparkline fill, which separates it from the white
        /// background and the red or lime markers.
        /// </summary>
        static bool Blue(Color c) => c.B > 150 && c.R < 100;

        // The sparkline sits 2 pixels in: its three points are 20 pixels apart, centred at x = 12, 32, 52.
        [Theory]
        [InlineData(SparklineType.Line, false, false)]
        [InlineData(SparklineType.Column, false, true)]
        [InlineData(SparklineType.ColumnStacked100, true, true)]
        public void SparklineTypeMapsToLineColumnOrArea(SparklineType type, bool filledBetweenPoints, bool filledUnderPoint)
        {
            Bitmap bitmap = Sparkline(type, new[] { "1", "5", "3" });
            // (22, 29) lies near the bottom, between the first and middle points; (32, 29) lies
            // under the middle point. A line fills neither, columns fill only under a point, and
            // the stacked type fills both, as an area does.
            Assert.Equal(filledBetweenPoints, Blue(bitmap.GetPixel(22, 29)));
            Assert.Equal(filledUnderPoint, Blue(bitmap.GetPixel(32, 29)));
        }

        [Fact]
        public void SparklineMarkersShowOnlyWhenEnabled()
        {
            SparklineGroup colours = new SparklineGroup { HighPointColor = Color.Red, LastPointColor = Color.Lime };
            Bitmap plain = Sparkline(SparklineType.Column, new[] { "1", "5", "3" }, group: colours);
            // The high point is the 5 in the middle slot, near the top; without ShowHighPoint no
            // red marker is drawn there.
            Assert.NotEqual(Color.Red.ToArgb(), plain.GetPixel(32, 3).ToArgb());
            colours.ShowHighPoint = true;
            colours.ShowLastPoint = true;
            Bitmap marked = Sparkline(SparklineType.Column, new[] { "1", "5", "3" }, group: colours);
            Assert.Equal(Color.Red.ToArgb(), marked.GetPixel(32, 3).ToArgb());
            // The last point, 3, sits lower in the third slot, where the lime marker is expected.
            Assert.Equal(Color.Lime.ToArgb(), marked.GetPixel(52, 13).ToArgb());
        }

        [Fact]
        public void SparklineDrawsACellThatIsNotANumberAsZeroInsideItsMargin()
        {
            Bitmap bitmap = Sparkline(SparklineType.Column, new[] { "4", "n/a", "4" });
            // "n/a" is drawn as zero. The first 4 shows at x 12, the middle slot stays empty at
            // the bottom, and so does the gap at x 22.
            Assert.True(Blue(bitmap.GetPixel(12, 29)));
            Assert.False(Blue(bitmap.GetPixel(22, 29)));
            Assert.False(Blue(bitmap.GetPixel(32, 29)));
            // Pixels at x 1 and 62 stay white while x 2 and 61 do not, so drawing keeps a 2-pixel
            // margin on each side.
            Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(1, 20).ToArgb());
            Assert.NotEqual(Color.White.ToArgb(), bitmap.GetPixel(2, 20).ToArgb());
            Assert.NotEqual(Color.White.ToArgb(), bitmap.GetPixel(61, 20).ToArgb());
            Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(62, 20).ToArgb());
        }

        [Fact]
        public void SparklineReadsItsDataRangeWhateverRowItsCellIsOn()
        {
            Bitmap bitmap = Sparkline(SparklineType.Column, new[] { "1", "5", "3" }, row: 4);
            // A cell on row 4 still draws the 5 from A1:C1.
            Assert.True(Blue(bitmap.GetPixel(32, 29)));
        }

        [Fact]
        public void SparklineDrawsNothingWhileTheCellIsEdited()
        {
            Bitmap bitmap = Sparkline(SparklineType.Column, new[] { "1", "5", "3" }, editing: true);
            // While the cell is being edited the renderer draws nothing, so every pixel stays
            // white.
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(x, y).ToArgb());
        }
    }
}
