// Stand-in for Syncfusion.XlsIO (not served by any registry here): the workbook, worksheet and
// range members that the program calls, handed on to ClosedXML; the chart and sparkline types
// that the spreadsheet renderers read.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Syncfusion.XlsIO
{
    public class ExcelEngine : System.IDisposable
    {
        public IApplication Excel { get; private set; } = new Application();
        public void Dispose() => Excel = null;
    }

    public interface IApplication
    {
        IWorkbooks Workbooks { get; }
        IChartToImageConverter ChartToImageConverter { get; set; }
    }

    public interface IWorkbooks
    {
        IWorkbook Open(string fileName);
        IWorkbook Create();
    }

    public interface IWorkbook
    {
        IWorksheet[] Worksheets { get; }
        void Close();
    }

    public interface IWorksheet
    {
        IRange Range { get; }
    }

    public interface IRange
    {
        IRange this[string address] { get; }
        string Text { get; set; }
        int Row { get; }
        int LastRow { get; }
        int Column { get; }
        int LastColumn { get; }
        void CopyTo(IRange destination);
    }

    public interface IChart
    {
        IApplication Application { get; }
        IRange DataRange { get; }
        void SaveAsImage(Stream stream);
    }

    public interface IChartToImageConverter
    {
        void SaveAsImage(IChart chart, Stream stream);
    }

    public enum SparklineType { Line, Column, ColumnStacked100 }

    internal class Application : IApplication, IWorkbooks
    {
        public IWorkbooks Workbooks => this;
        public IChartToImageConverter ChartToImageConverter { get; set; }
        public IWorkbook Open(string fileName) => new Workbook(new XLWorkbook(fileName));
        /// <summary>
        /// In this stub, Create gives a workbook with the single sheet Sheet1. Syncfusion's
        /// parameterless Create makes the application's default number of sheets, which is three
        /// unless changed.
        /// </summary>
        public IWorkbook Create()
        {
            XLWorkbook book = new XLWorkbook();
            book.AddWorksheet("Sheet1");
            return new Workbook(book);
        }
    }

    internal class Workbook : IWorkbook
    {
        readonly XLWorkbook book;
        public Workbook(XLWorkbook book)
        {
            this.book = book;
            // The sheet list is taken once, when the book is wrapped, so Worksheets misses any
            // sheet added to the ClosedXML book afterwards. Syncfusion's Worksheets is a live
            // IWorksheets collection, not a fixed array.
            Worksheets = book.Worksheets.Select(s => (IWorksheet)new Worksheet(s)).ToArray();
        }
        public IWorksheet[] Worksheets { get; }
        public void Close() => book.Dispose();
    }

    internal class Worksheet : IWorksheet
    {
        internal readonly IXLWorksheet Sheet;
        public Worksheet(IXLWorksheet sheet) { Sheet = sheet; }
        public IRange Range => new XlsRange(Sheet.Range(1, 1, 1, 1));
    }

    internal class XlsRange : IRange
    {
        internal readonly IXLRange Cells;
        public XlsRange(IXLRange cells) { Cells = cells; }
        public IRange this[string address] => new XlsRange(Cells.Worksheet.Range(address));
        public string Text
        {
            get => Cells.FirstCell().GetFormattedString();
            set => Cells.FirstCell().Value = value;
        }
        public int Row => Cells.RangeAddress.FirstAddress.RowNumber;
        public int LastRow => Cells.RangeAddress.LastAddress.RowNumber;
        public int Column => Cells.RangeAddress.FirstAddress.ColumnNumber;
        public int LastColumn => Cells.RangeAddress.LastAddress.ColumnNumber;
        public void CopyTo(IRange destination) => Cells.CopyTo(((XlsRange)destination).Cells.FirstCell());
        internal IEnumerable<string> Texts => Cells.Cells().Select(c => c.GetFormattedString());
    }

    /// <summary>A chart over a range of cells, as the host spreadsheet holds it.</summary>
    public class Chart : IChart
    {
        public Chart(IApplication application, IRange dataRange)
        {
            Application = application;
            DataRange = dataRange;
        }
        public IApplication Application { get; }
        public IRange DataRange { get; }
        public void SaveAsImage(Stream stream) => Application.ChartToImageConverter.SaveAsImage(this, stream);
    }

    public class SparklineGroup
    {
        public SparklineType SparklineType { get; set; }
        public bool ShowHighPoint { get; set; }
        public System.Drawing.Color HighPointColor { get; set; }
        public bool ShowLowPoint { get; set; }
        public System.Drawing.Color LowPointColor { get; set; }
        public bool ShowNegativePoint { get; set; }
        public System.Drawing.Color NegativePointColor { get; set; }
        public bool ShowFirstPoint { get; set; }
        public System.Drawing.Color FirstPointColor { get; set; }
        public bool ShowLastPoint { get; set; }
        public System.Drawing.Color LastPointColor { get; set; }
        public bool ShowMarkers { get; set; }
        public System.Drawing.Color MarkersColor { get; set; }
    }

    public class Sparkline
    {
        public IRange DataRange { get; set; }
    }
}
