// Stand-in for iText 7, because no package registry here serves iText: only the PDF document
// types the program calls (iText.Kernel.Pdf and iText.Kernel.Pdf.Action). A written document is a
// PDFsharp document saved on Close; a read one is opened with PdfPig for text extraction.
using System;
using System.Collections.Generic;
using System.IO;
using iText.Kernel.Geom;
using iText.Layout;
using PdfSharp.Drawing;
using SharpDocument = PdfSharp.Pdf.PdfDocument;
using SharpPage = PdfSharp.Pdf.PdfPage;
using PigDocument = UglyToad.PdfPig.PdfDocument;
using PigPage = UglyToad.PdfPig.Content.Page;

namespace iText.Kernel.Pdf
{
    /// <summary>The file a PdfDocument is written to; it is created (emptied) at once.</summary>
    public class PdfWriter
    {
        internal readonly Stream Stream;

        public PdfWriter(string filename)
        {
            if (filename == null) throw new ArgumentNullException(nameof(filename));
            Stream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.Read);
        }
    }

    /// <summary>A PDF to read, taken from the stream's current position to its end.</summary>
    public class PdfReader
    {
        internal readonly byte[] Bytes;

        public PdfReader(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                Bytes = copy.ToArray();
            }
        }
    }

    /// <summary>A PDF being written (with a PdfWriter) or read (with a PdfReader).</summary>
    public class PdfDocument
    {
        private readonly PdfWriter writer;
        private readonly SharpDocument sharp;
        private readonly List<PdfPage> pages = new List<PdfPage>();
        private readonly PigDocument pig;
        private PageSize defaultPageSize = PageSize.A4;
        private bool closed;

        public PdfDocument(PdfWriter writer)
        {
            this.writer = writer ?? throw new ArgumentNullException(nameof(writer));
            sharp = new SharpDocument();
        }

        public PdfDocument(PdfReader reader)
        {
            if (reader == null) throw new ArgumentNullException(nameof(reader));
            pig = PigDocument.Open(reader.Bytes);
            for (int i = 1; i <= pig.NumberOfPages; i++) pages.Add(new PdfPage(this, i));
        }

        public int GetNumberOfPages() => pages.Count;

        public PageSize GetDefaultPageSize() => defaultPageSize;

        /// <summary>Page <paramref name="pageNum"/>, counted from 1.</summary>
        public PdfPage GetPage(int pageNum)
        {
            if (pageNum < 1 || pageNum > pages.Count)
                throw new ArgumentOutOfRangeException(nameof(pageNum), pageNum, "iText stand-in: no such page; the document has " + pages.Count);
            return pages[pageNum - 1];
        }

        public PdfPage GetLastPage() => pages.Count == 0 ? null : pages[pages.Count - 1];

        internal void SetDefaultPageSize(PageSize size) => defaultPageSize = size;

        internal PdfPage AddPage(PageSize size)
        {
            if (sharp == null) throw new InvalidOperationException("iText stand-in: the document was opened for reading.");
            var sharpPage = sharp.AddPage();
            sharpPage.Width = XUnit.FromPoint(size.GetWidth());
            sharpPage.Height = XUnit.FromPoint(size.GetHeight());
            var page = new PdfPage(this, sharpPage, size.GetHeight());
            pages.Add(page);
            return page;
        }

        internal PigPage PigPage(int number) => pig.GetPage(number);

        /// <summary>Saves the written document to its file and closes the file.</summary>
        internal void Close()
        {
            if (closed) return;
            closed = true;
            if (sharp == null)
            {
                pig.Dispose();
                return;
            }
            try
            {
                foreach (var page in pages) page.CloseGraphics();
                sharp.Save(writer.Stream, false);
            }
            finally
            {
                writer.Stream.Dispose();
            }
        }
    }

    /// <summary>One page of a PdfDocument.</summary>
    public class PdfPage
    {
        private readonly PdfDocument doc;
        private readonly SharpPage sharp;
        private readonly double height;
        private readonly int number;
        private DrawTarget target;

        internal PdfPage(PdfDocument doc, SharpPage sharp, double height)
        {
            this.doc = doc;
            this.sharp = sharp;
            this.height = height;
        }

        internal PdfPage(PdfDocument doc, int number)
        {
            this.doc = doc;
            this.number = number;
        }

        /// <summary>The page's drawing surface, opened once and kept until the document is saved.</summary>
        internal DrawTarget Target
        {
            get
            {
                if (sharp == null) throw new InvalidOperationException("iText stand-in: a page of a document opened for reading cannot be drawn on.");
                return target ?? (target = new DrawTarget(XGraphics.FromPdfPage(sharp), sharp, height));
            }
        }

        internal void CloseGraphics()
        {
            target?.G.Dispose();
            target = null;
        }

        internal PigPage Pig => doc.PigPage(number);
    }
}

namespace iText.Kernel.Pdf.Action
{
    /// <summary>What a link does; the stand-in supports opening a URI.</summary>
    public class PdfAction
    {
        internal readonly string Uri;

        private PdfAction(string uri) { Uri = uri; }

        public static PdfAction CreateURI(string uri) => new PdfAction(uri ?? throw new ArgumentNullException(nameof(uri)));
    }
}
