// Stand-in for Syncfusion's PDF viewer (not served here). The printer is a device: Print stands in
// for it by writing the loaded document, turned to the orientation set, as a new numbered PDF file
// into the folder named by PDFVIEWER_PRINTER_DIR (default: Printer under the working folder).
using System;
using System.IO;
using System.Linq;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using Syncfusion.Windows.PdfViewer;

namespace Syncfusion.Windows.PdfViewer
{
    public enum PdfViewerPrintOrientation { Portrait, Landscape }

    public class PdfViewerPrinterSettings
    {
        public PdfViewerPrintOrientation PageOrientation { get; set; }
    }
}

namespace Syncfusion.Windows.Forms.PdfViewer
{
    public class PdfViewerControl : IDisposable
    {
        byte[] loaded;

        public PdfViewerPrinterSettings PrinterSettings { get; set; } = new PdfViewerPrinterSettings();

        public void Load(Stream stream)
        {
            stream.Position = 0;
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            loaded = copy.ToArray();
        }

        public void Print(bool showPrintDialog)
        {
            PdfDocument document = PdfReader.Open(new MemoryStream(loaded), PdfDocumentOpenMode.Modify);
            bool landscape = PrinterSettings.PageOrientation == PdfViewerPrintOrientation.Landscape;
            foreach (PdfPage page in document.Pages)
                page.Rotate = (page.Width.Point > page.Height.Point) == landscape ? 0 : 90;
            string folder = Environment.GetEnvironmentVariable("PDFVIEWER_PRINTER_DIR");
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(Directory.GetCurrentDirectory(), "Printer");
            Directory.CreateDirectory(folder);
            int next = Directory.GetFiles(folder, "print_*.pdf")
                .Select(f => int.TryParse(Path.GetFileNameWithoutExtension(f).Substring(6), out int n) ? n : 0)
                .DefaultIfEmpty(0).Max() + 1;
            document.Save(Path.Combine(folder, "print_" + next.ToString("D4") + ".pdf"));
        }

        public void Dispose() => loaded = null;
    }
}
