// Stand-in for iText 7, because no package registry here serves iText: only the layout elements
// the program calls (iText.Layout.Element), plus AreaBreak and Text for its page breaks and runs.
using System;
using System.Collections.Generic;
using iText.IO.Image;
using iText.Kernel.Pdf.Action;
using iText.Kernel.Pdf.Canvas.Draw;
using iText.Layout.Borders;
using iText.Layout.Properties;

namespace iText.Layout.Element
{
    public interface IElement { }

    /// <summary>An element laid out as a block: Paragraph, Table, LineSeparator.</summary>
    public interface IBlockElement : IElement { }

    /// <summary>An element that sits inside a line or a cell: Text, Link, Image.</summary>
    public interface ILeafElement : IElement { }

    /// <summary>Block properties: padding, height, alignment, fixed position.</summary>
    public abstract class BlockElement<T> : ElementPropertyContainer<T> where T : BlockElement<T>
    {
        internal float? padding;
        internal float? height;
        internal VerticalAlignment? verticalAlignment;
        internal HorizontalAlignment? horizontalAlignment;
        internal FixedPosition fixedPosition;

        private T Self => (T)this;

        public T SetPadding(float padding) { this.padding = padding; return Self; }

        /// <summary>The stand-in treats the height as a minimum: taller content is not clipped.</summary>
        public T SetHeight(float height) { this.height = height; return Self; }

        public T SetVerticalAlignment(VerticalAlignment? alignment) { verticalAlignment = alignment; return Self; }
        public T SetHorizontalAlignment(HorizontalAlignment? alignment) { horizontalAlignment = alignment; return Self; }

        /// <summary>Places the block on the current page with its bottom edge at
        /// <paramref name="bottom"/> (points from the page's bottom edge), outside the text flow.</summary>
        public T SetFixedPosition(float left, float bottom, float width)
        {
            fixedPosition = new FixedPosition(left, bottom, width);
            return Self;
        }
    }

    /// <summary>A run of text inside a paragraph.</summary>
    public class Text : ElementPropertyContainer<Text>, ILeafElement
    {
        internal readonly string Content;

        public Text(string text)
        {
            Content = text ?? throw new ArgumentNullException(nameof(text));
        }

        internal virtual string Uri => null;
    }

    /// <summary>A run of text that opens a URI when clicked.</summary>
    public class Link : Text
    {
        private readonly PdfAction action;

        public Link(string text, PdfAction action) : base(text)
        {
            this.action = action;
        }

        internal override string Uri => action?.Uri;
    }

    /// <summary>Lines of text, wrapped to the width available, with 4 pt margins above and below.</summary>
    public class Paragraph : BlockElement<Paragraph>, IBlockElement, ILayoutBlock
    {
        internal readonly List<Text> Runs = new List<Text>();

        /// <summary>Like iText, a null text is refused (ArgumentNullException).</summary>
        public Paragraph(string text)
        {
            Runs.Add(new Text(text));
        }

        public Paragraph Add(string text)
        {
            Runs.Add(new Text(text));
            return this;
        }

        /// <summary>Adds a Text or Link run; other leaf elements are not supported by the stand-in.</summary>
        public Paragraph Add(ILeafElement element)
        {
            if (element is Text text) Runs.Add(text);
            else throw new NotSupportedException("iText stand-in: a Paragraph takes only Text and Link runs.");
            return this;
        }

        FixedPosition ILayoutBlock.Fixed => fixedPosition;
        void ILayoutBlock.Layout(LayoutContext ctx, TextStyle parent, double width, List<Piece> output) =>
            output.Add(ParagraphLayout.Layout(this, ctx, parent, width, LayoutConst.ParagraphMargin));
        double ILayoutBlock.NaturalWidth(LayoutContext ctx, TextStyle parent, bool minimum) => ParagraphLayout.NaturalWidth(this, ctx, parent, minimum);
    }

    /// <summary>A table cell; by default it has a 0.5 pt black border and 2 pt padding.</summary>
    public class Cell : BlockElement<Cell>
    {
        internal readonly int RowSpan, ColSpan;
        internal readonly List<ILayoutBlock> Content = new List<ILayoutBlock>();

        public Cell() : this(1, 1) { }

        public Cell(int rowspan, int colspan)
        {
            RowSpan = Math.Max(1, rowspan);
            ColSpan = Math.Max(1, colspan);
        }

        public Cell Add(IBlockElement element)
        {
            Content.Add(element as ILayoutBlock ?? throw new NotSupportedException("iText stand-in: unsupported block " + element?.GetType().Name));
            return this;
        }

        public Cell Add(Image image)
        {
            Content.Add(image ?? throw new ArgumentNullException(nameof(image)));
            return this;
        }
    }

    /// <summary>A table: header cells repeat on every page the table runs onto.</summary>
    public class Table : BlockElement<Table>, IBlockElement, ILayoutBlock
    {
        internal readonly int NumColumns;
        internal readonly UnitValue[] ColumnWidths;
        internal UnitValue Width;
        internal readonly List<Cell> HeaderCells = new List<Cell>();
        internal readonly List<Cell> BodyCells = new List<Cell>();

        /// <summary>Columns with the given (percent) widths.</summary>
        public Table(UnitValue[] columnWidths)
        {
            if (columnWidths == null || columnWidths.Length == 0) throw new ArgumentException("no columns", nameof(columnWidths));
            ColumnWidths = columnWidths;
            NumColumns = columnWidths.Length;
        }

        /// <summary>Columns sized to their content (filling the width if one is set).</summary>
        public Table(int numColumns) : this(numColumns, false) { }

        /// <summary><paramref name="largeTable"/> is accepted and has no effect in the stand-in.</summary>
        public Table(int numColumns, bool largeTable)
        {
            if (numColumns < 1) throw new ArgumentOutOfRangeException(nameof(numColumns));
            NumColumns = numColumns;
        }

        public Table UseAllAvailableWidth()
        {
            Width = UnitValue.CreatePercentValue(100);
            return this;
        }

        public Table SetWidth(UnitValue width)
        {
            Width = width;
            return this;
        }

        public Table AddHeaderCell(Cell cell)
        {
            HeaderCells.Add(cell ?? throw new ArgumentNullException(nameof(cell)));
            return this;
        }

        public Table AddCell(Cell cell)
        {
            BodyCells.Add(cell ?? throw new ArgumentNullException(nameof(cell)));
            return this;
        }

        FixedPosition ILayoutBlock.Fixed => fixedPosition;
        void ILayoutBlock.Layout(LayoutContext ctx, TextStyle parent, double width, List<Piece> output) =>
            output.Add(TableLayout.Build(this, ctx, parent, width).AsOnePiece());
        double ILayoutBlock.NaturalWidth(LayoutContext ctx, TextStyle parent, bool minimum) => TableLayout.NaturalWidth(this, ctx, parent, minimum);
    }

    /// <summary>A picture from an ImageData; drawn at its pixel size in points unless scaled, and
    /// never wider than the space it is placed in.</summary>
    public class Image : ElementPropertyContainer<Image>, ILeafElement, ILayoutBlock
    {
        internal readonly ImageData Data;
        internal double Width, Height;

        public Image(ImageData img)
        {
            Data = img ?? throw new ArgumentNullException(nameof(img));
            Width = img.PixelWidth;
            Height = img.PixelHeight;
        }

        /// <summary>Scales the image, keeping its proportions, to fit the box.</summary>
        public Image ScaleToFit(float fitWidth, float fitHeight)
        {
            double k = Math.Min(fitWidth / (double)Data.PixelWidth, fitHeight / (double)Data.PixelHeight);
            Width = Data.PixelWidth * k;
            Height = Data.PixelHeight * k;
            return this;
        }

        FixedPosition ILayoutBlock.Fixed => null;
        void ILayoutBlock.Layout(LayoutContext ctx, TextStyle parent, double width, List<Piece> output) =>
            output.Add(new ImagePiece(this, Apply(parent).Align, width, ctx.MaxBlockHeight));
        double ILayoutBlock.NaturalWidth(LayoutContext ctx, TextStyle parent, bool minimum) => Width;
    }

    /// <summary>A horizontal line across the available width.</summary>
    public class LineSeparator : BlockElement<LineSeparator>, IBlockElement, ILayoutBlock
    {
        private readonly ILineDrawer drawer;

        public LineSeparator(ILineDrawer lineDrawer)
        {
            drawer = lineDrawer;
        }

        FixedPosition ILayoutBlock.Fixed => fixedPosition;
        void ILayoutBlock.Layout(LayoutContext ctx, TextStyle parent, double width, List<Piece> output) =>
            output.Add(new RulePiece((drawer as SolidLine)?.LineWidth ?? 1f, width));
        double ILayoutBlock.NaturalWidth(LayoutContext ctx, TextStyle parent, bool minimum) => 0;
    }

    /// <summary>Added to a Document, it starts a new page.</summary>
    public class AreaBreak : IElement
    {
        public AreaBreak() { }

        public AreaBreak(AreaBreakType? areaBreakType) { }
    }
}
