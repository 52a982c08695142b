using System.Windows.Forms;
using System.IO;
using Syncfusion.XlsIO;
using Syncfusion.ExcelChartToImageConverter;
using Syncfusion.Windows.Forms.Spreadsheet.GraphicCells;

namespace Syncfusion.Windows.Forms.SpreadsheetHelper
{
    /// <summary>
    /// Represents the graphic cell renderer for the chart object.
    /// </summary>
    public class GraphicChartCellRenderer : GraphicCellRendererBase<PictureBox>
    {
        /// <summary>
        /// The converter used to render the chart as an image.
        /// </summary>
        protected ChartToImageConverter ChartConverter = new ChartToImageConverter();

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphicChartCellRenderer"/> class.
        /// </summary>
        public GraphicChartCellRenderer()
        { 
        }
       

        /// <summary>
        /// Called when [create element].
        /// </summary>
        /// <param name="graphicObject">The graphic object.</param>
        /// <returns></returns>
        protected override PictureBox OnCreateElement(GraphicObject graphicObject)
        {
            // When the graphic object already holds a picture box as its content, it is reused
            // instead of creating a new one.
            PictureBox pictureBox = graphicObject.Content as PictureBox;
            if (pictureBox != null)
            {
                pictureBox.Name = "Chart";
                pictureBox.BackColor = System.Drawing.Color.Transparent;
                return pictureBox;
            }

            // Both paths set the same name and transparent background, so reused and new picture
            // boxes look alike.
            pictureBox = base.OnCreateElement(graphicObject);
            pictureBox.Name = "Chart";
            pictureBox.BackColor = System.Drawing.Color.Transparent;
            return pictureBox;
        }

        /// <summary>
        /// Called when [initialize element].
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="element">The element.</param>
        /// <param name="graphicObject">The graphic object.</param>
        protected override void OnInitializeElement(GraphicCellControl container, PictureBox element, GraphicObject graphicObject)
        {
            IChart chart = graphicObject.Chart;
            // The chart is converted to an image only once; after that Content is non-null and
            // later initializations skip the conversion.
            if (graphicObject.Content == null)
            {
                MemoryStream stream = new MemoryStream();
                // SaveAsImage goes through the application's chart-to-image converter, so it must
                // be assigned before the save.
                chart.Application.ChartToImageConverter = ChartConverter;
                chart.SaveAsImage(stream);
                // The image is read back from the stream that SaveAsImage just wrote.
                System.Drawing.Image image = System.Drawing.Image.FromStream(stream);
                graphicObject.Content = image;
                // StretchImage scales the chart picture to the cell bounds, so the aspect ratio
                // may change.
                element.SizeMode = PictureBoxSizeMode.StretchImage;
                element.Image = image;
            }
            base.OnInitializeElement(container, element, graphicObject);
        }
    }
}
