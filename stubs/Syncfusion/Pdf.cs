// Stand-in for Syncfusion.Pdf (not served here): a PDF document held by PdfSharpCore.
using System.IO;

namespace Syncfusion.Pdf
{
    public class PdfDocument
    {
        internal PdfSharpCore.Pdf.PdfDocument Document { get; } = new PdfSharpCore.Pdf.PdfDocument();

        public void Save(Stream stream) => Document.Save(stream, false);

        public void Close(bool completely) => Document.Dispose();
    }
}
