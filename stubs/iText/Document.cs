// Stand-in for iText 7, because no package registry here serves iText: the Document the program
// calls (iText.Layout). Elements are laid out as they are added (so the page count is known at any
// time) and drawn with PDFsharp; Close writes the file.
using System;
using System.Collections.Generic;
using System.Linq;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout.Element;
using iText.Layout.Properties;
using PdfSharp.Drawing;

namespace iText.Layout
{
    /// <summary>Lays out elements top to bottom on pages of the PdfDocument.</summary>
    public class Document : ElementPropertyContainer<Document>, IPager, IDisposable
    {
        private readonly PdfDocument pdf;
        private readonly PageSize pageSize;
        private readonly LayoutContext ctx = new LayoutContext();
        private float leftMargin = 36, rightMargin = 36, topMargin = 36, bottomMargin = 36;
        private PdfPage page;
        private double cursor;
        private bool closed;

        /// <summary>A4 pages (or the document's default size) with 36 pt margins.</summary>
        public Document(PdfDocument pdfDoc) : this(pdfDoc, pdfDoc?.GetDefaultPageSize(), true) { }

        /// <summary><paramref name="immediateFlush"/> has no effect: every page stays open until Close.</summary>
        public Document(PdfDocument pdfDoc, PageSize pageSize, bool immediateFlush)
        {
            pdf = pdfDoc ?? throw new ArgumentNullException(nameof(pdfDoc));
            this.pageSize = pageSize ?? PageSize.A4;
            pdf.SetDefaultPageSize(this.pageSize);
        }

        public void SetLeftMargin(float leftMargin) => this.leftMargin = leftMargin;
        public void SetRightMargin(float rightMargin) => this.rightMargin = rightMargin;
        public void SetTopMargin(float topMargin) => this.topMargin = topMargin;
        public void SetBottomMargin(float bottomMargin) => this.bottomMargin = bottomMargin;
        public float GetLeftMargin() => leftMargin;
        public float GetRightMargin() => rightMargin;
        public float GetTopMargin() => topMargin;
        public float GetBottomMargin() => bottomMargin;

        private TextStyle RootStyle => Apply(new TextStyle());
        private double ContentWidth => pageSize.GetWidth() - leftMargin - rightMargin;

        /// <summary>Adds a Paragraph, Table or LineSeparator below what is already there.</summary>
        public Document Add(IBlockElement element)
        {
            var block = element as ILayoutBlock ?? throw new NotSupportedException("iText stand-in: unsupported block " + element?.GetType().Name);
            Prepare();
            if (block.Fixed != null)
            {
                AddFixed(block);
                return this;
            }
            if (element is Table table)
            {
                TableLayout.Build(table, ctx, RootStyle, ContentWidth).Flow(this, leftMargin);
                return this;
            }
            var pieces = new List<Piece>();
            block.Layout(ctx, RootStyle, ContentWidth, pieces);
            foreach (var piece in pieces) Place(piece);
            return this;
        }

        /// <summary>Adds an image below what is already there; it is scaled down to fit the page.</summary>
        public Document Add(Image image)
        {
            if (image == null) throw new ArgumentNullException(nameof(image));
            Prepare();
            var pieces = new List<Piece>();
            ((ILayoutBlock)image).Layout(ctx, RootStyle, ContentWidth, pieces);
            foreach (var piece in pieces) Place(piece);
            return this;
        }

        /// <summary>Starts a new page.</summary>
        public Document Add(AreaBreak areaBreak)
        {
            Prepare();
            NewPage();
            return this;
        }

        /// <summary>Writes the paragraph on page <paramref name="pageNumber"/> (1-based) with its
        /// anchor at (x, y) in points from the page's bottom-left corner, rotated by
        /// <paramref name="radAngle"/> radians about the anchor; the paragraph does not wrap.</summary>
        public Document ShowTextAligned(Paragraph p, float x, float y, int pageNumber, TextAlignment? textAlign, VerticalAlignment? vertAlign, float radAngle)
        {
            if (p == null) throw new ArgumentNullException(nameof(p));
            EnsureOpen();
            var target = pdf.GetPage(pageNumber).Target;
            var style = RootStyle;
            double width = ParagraphLayout.NaturalWidth(p, ctx, style) + LayoutConst.Epsilon;
            var piece = ParagraphLayout.Layout(p, ctx, style, width, 0);

            var ta = textAlign ?? TextAlignment.LEFT;
            var va = vertAlign ?? VerticalAlignment.BOTTOM;
            double ax = x, ay = target.PageHeight - y;   // anchor, top-left origin
            double left = ax - width * (ta == TextAlignment.CENTER ? 0.5 : ta == TextAlignment.RIGHT ? 1 : 0);
            double top = ay - piece.Height * (va == VerticalAlignment.MIDDLE ? 0.5 : va == VerticalAlignment.BOTTOM ? 1 : 0);

            var state = target.G.Save();
            if (radAngle != 0) target.G.RotateAtTransform(-radAngle * 180 / Math.PI, new XPoint(ax, ay));
            piece.Draw(target, left, top, width);
            target.G.Restore(state);
            return this;
        }

        /// <summary>Nothing to do in the stand-in: content is drawn as it is added.</summary>
        public void Flush() { }

        /// <summary>Writes the PDF to the PdfWriter's file and closes it.</summary>
        public void Close()
        {
            if (closed) return;
            closed = true;
            ctx.Dispose();
            pdf.Close();
        }

        /// <summary>Closes the document, as Close does; a second close does nothing.</summary>
        public void Dispose() => Close();

        // ------------------------------------------------------------ flow

        private void EnsureOpen()
        {
            if (closed) throw new InvalidOperationException("iText stand-in: the document is closed.");
        }

        private void Prepare()
        {
            EnsureOpen();
            if (page == null) NewPage();
            ctx.MaxBlockHeight = ContentHeight;
        }

        private void Place(Piece piece)
        {
            if (piece.Height > Remaining + LayoutConst.Epsilon && !AtTop) NewPage();
            piece.Draw(Target, leftMargin, cursor, ContentWidth);
            cursor += piece.Height;
        }

        // A fixed-position block goes on the current page and leaves the flow where it is.
        private void AddFixed(ILayoutBlock block)
        {
            var position = block.Fixed;
            var pieces = new List<Piece>();
            block.Layout(ctx, RootStyle, position.Width, pieces);
            double height = pieces.Sum(p => p.Height);
            double top = Target.PageHeight - position.Bottom - height;
            foreach (var piece in pieces)
            {
                piece.Draw(Target, position.Left, top, position.Width);
                top += piece.Height;
            }
        }

        double IPager.Cursor => cursor;
        internal double Remaining => pageSize.GetHeight() - bottomMargin - cursor;
        double IPager.Remaining => Remaining;
        internal bool AtTop => cursor <= topMargin + LayoutConst.Epsilon;
        bool IPager.AtTop => AtTop;
        internal double ContentHeight => pageSize.GetHeight() - topMargin - bottomMargin;
        double IPager.ContentHeight => ContentHeight;
        internal DrawTarget Target => page.Target;
        DrawTarget IPager.Target => Target;
        void IPager.Advance(double height) => cursor += height;

        internal void NewPage()
        {
            page = pdf.AddPage(pageSize);
            cursor = topMargin;
        }

        void IPager.NewPage() => NewPage();
    }
}
