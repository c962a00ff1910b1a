// Stand-in for iText 7, because no package registry here serves iText: the small flow layout
// engine behind Document (internal). Elements are laid out into pieces of fixed height that are
// drawn with PDFsharp; the Document puts them one under another and starts a new page when the
// next one does not fit. Tables repeat their header cells on each page and split a tall row
// between the paragraphs of its cells.
using System;
using System.Collections.Generic;
using System.Linq;
using iText.IO.Font;
using iText.Kernel.Colors;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace iText.Layout
{
    internal static class LayoutConst
    {
        internal const float ParagraphMargin = 4f;   // above and below a paragraph
        internal const float CellPadding = 2f;
        internal const float CellBorderWidth = 0.5f;
        internal const double LineSpacing = 1.2;    // line height = largest font size × this
        internal const double Epsilon = 0.01;
        internal static readonly Border CellBorder = new SolidBorder(CellBorderWidth);
    }

    internal sealed class FixedPosition
    {
        internal readonly float Left, Bottom, Width;
        internal FixedPosition(float left, float bottom, float width) { Left = left; Bottom = bottom; Width = width; }
    }

    /// <summary>What an element is laid out into: pieces stacked vertically.</summary>
    internal interface ILayoutBlock
    {
        FixedPosition Fixed { get; }
        void Layout(LayoutContext ctx, TextStyle parent, double width, List<Piece> output);
        /// <summary>Width the element needs without wrapping, or (<paramref name="minimum"/>) its
        /// widest word; used for table columns sized to their content.</summary>
        double NaturalWidth(LayoutContext ctx, TextStyle parent, bool minimum);
    }

    /// <summary>A piece of laid-out content that is never split between pages.</summary>
    internal abstract class Piece
    {
        internal double Height;
        /// <summary>Draws with the top-left corner at (x, top), in points from the page's top-left.</summary>
        internal abstract void Draw(DrawTarget target, double x, double top, double width);
    }

    /// <summary>A page to draw on.</summary>
    internal sealed class DrawTarget
    {
        internal readonly XGraphics G;
        internal readonly PdfPage Page;
        internal readonly double PageHeight;

        internal DrawTarget(XGraphics g, PdfPage page, double pageHeight)
        {
            G = g; Page = page; PageHeight = pageHeight;
        }
    }

    /// <summary>Measuring and font creation.</summary>
    internal sealed class LayoutContext : IDisposable
    {
        private readonly XGraphics measure;
        private readonly Dictionary<(string, float, bool, bool), XFont> fonts = new Dictionary<(string, float, bool, bool), XFont>();
        private static readonly XPdfFontOptions Unicode = new XPdfFontOptions(PdfFontEncoding.Unicode);

        /// <summary>Tallest block that fits on a page (images are scaled down to it).</summary>
        internal double MaxBlockHeight = double.MaxValue;

        internal LayoutContext()
        {
            FontStore.Install();
            measure = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards, null);
        }

        internal XFont Font(TextStyle s)
        {
            var key = (s.Font.Family, s.FontSize, s.Bold, s.Italic);
            if (!fonts.TryGetValue(key, out var f))
            {
                var style = s.Bold ? (s.Italic ? XFontStyleEx.BoldItalic : XFontStyleEx.Bold) : (s.Italic ? XFontStyleEx.Italic : XFontStyleEx.Regular);
                f = new XFont(s.Font.Family, s.FontSize, style, Unicode);
                fonts[key] = f;
            }
            return f;
        }

        internal double Measure(string text, XFont font) => text.Length == 0 ? 0 : measure.MeasureString(text, font).Width;

        public void Dispose() => measure.Dispose();
    }

    internal static class Paint
    {
        internal static XBrush Brush(Color c) => new XSolidBrush(c.ToXColor());

        /// <summary>Draws the border sides (top, right, bottom, left) on the edges of the rectangle.</summary>
        internal static void Borders(XGraphics g, double x, double y, double w, double h, Border[] b)
        {
            Line(g, b[Side.Top], x, y, x + w, y);
            Line(g, b[Side.Right], x + w, y, x + w, y + h);
            Line(g, b[Side.Bottom], x, y + h, x + w, y + h);
            Line(g, b[Side.Left], x, y, x, y + h);
        }

        private static void Line(XGraphics g, Border b, double x1, double y1, double x2, double y2)
        {
            // Every border is drawn here as a solid line of its width and color, whatever its
            // kind; iText draws dashed or dotted borders with their pattern.
            if (b == null || b.Width <= 0) return;
            g.DrawLine(new XPen(b.Color.ToXColor(), b.Width), x1, y1, x2, y2);
        }

        internal static double Width(Border b) => b?.Width ?? 0;
    }

    // ---------------------------------------------------------------- text

    internal sealed class Segment
    {
        internal string Text;
        internal TextStyle Style;
        internal XFont Font;
        internal double Width;
        internal string Uri;
    }

    internal sealed class TextLine
    {
        internal readonly List<Segment> Segments = new List<Segment>();
        internal double Width;
        internal double Height;
        internal double Baseline;   // from the line's top
        internal bool HasWord;
    }

    internal static class TextLines
    {
        private struct Token
        {
            internal string Text;
            internal bool Space, NewLine;
            internal TextStyle Style;
            internal string Uri;
        }

        /// <summary>Breaks the runs into lines no wider than <paramref name="maxWidth"/>, at spaces
        /// and explicit new lines; a word longer than a line is broken between characters.</summary>
        internal static List<TextLine> Break(LayoutContext ctx, TextStyle paragraphStyle, IEnumerable<Text> runs, double maxWidth)
        {
            var lines = new List<TextLine>();
            var cur = new TextLine();
            bool wrapped = false;

            foreach (var tok in Tokens(paragraphStyle, runs))
            {
                if (tok.NewLine)
                {
                    Finish(ctx, paragraphStyle, lines, cur);
                    cur = new TextLine();
                    wrapped = false;
                    continue;
                }
                var font = ctx.Font(tok.Style);
                if (tok.Space)
                {
                    if (cur.Segments.Count == 0 && wrapped) continue;
                    Append(cur, tok, font, ctx.Measure(tok.Text, font));
                    continue;
                }
                string word = tok.Text;
                while (word.Length > 0)
                {
                    double w = ctx.Measure(word, font);
                    if (cur.Width + w <= maxWidth + LayoutConst.Epsilon || !cur.HasWord && w <= maxWidth + LayoutConst.Epsilon)
                    {
                        Append(cur, tok, font, w, word);
                        cur.HasWord = true;
                        break;
                    }
                    if (cur.HasWord)
                    {
                        Finish(ctx, paragraphStyle, lines, cur);
                        cur = new TextLine();
                        wrapped = true;
                        continue;
                    }
                    // A word wider than the whole line: put as many characters as fit (at least one).
                    double room = maxWidth - cur.Width;
                    int n = 1;
                    while (n < word.Length && ctx.Measure(word.Substring(0, n + 1), font) <= room) n++;
                    string part = word.Substring(0, n);
                    Append(cur, tok, font, ctx.Measure(part, font), part);
                    cur.HasWord = true;
                    word = word.Substring(n);
                    if (word.Length > 0)
                    {
                        Finish(ctx, paragraphStyle, lines, cur);
                        cur = new TextLine();
                        wrapped = true;
                    }
                }
            }
            Finish(ctx, paragraphStyle, lines, cur);
            return lines;
        }

        internal static double LongestWord(LayoutContext ctx, TextStyle paragraphStyle, IEnumerable<Text> runs)
        {
            double max = 0;
            foreach (var tok in Tokens(paragraphStyle, runs))
                if (!tok.NewLine && !tok.Space) max = Math.Max(max, ctx.Measure(tok.Text, ctx.Font(tok.Style)));
            return max;
        }

        private static IEnumerable<Token> Tokens(TextStyle paragraphStyle, IEnumerable<Text> runs)
        {
            foreach (var run in runs)
            {
                var style = run.Apply(paragraphStyle);
                string s = run.Content.Replace("\r\n", "\n").Replace('\r', '\n');
                int i = 0;
                while (i < s.Length)
                {
                    char c = s[i];
                    if (c == '\n')
                    {
                        yield return new Token { NewLine = true };
                        i++;
                        continue;
                    }
                    bool space = c == ' ' || c == '\t';
                    int j = i;
                    while (j < s.Length && s[j] != '\n' && (s[j] == ' ' || s[j] == '\t') == space) j++;
                    yield return new Token { Text = s.Substring(i, j - i).Replace('\t', ' '), Space = space, Style = style, Uri = run.Uri };
                    i = j;
                }
            }
        }

        private static void Append(TextLine line, Token tok, XFont font, double width, string text = null)
        {
            text = text ?? tok.Text;
            var last = line.Segments.Count > 0 ? line.Segments[line.Segments.Count - 1] : null;
            if (last != null && ReferenceEquals(last.Style, tok.Style) && last.Uri == tok.Uri)
            {
                last.Text += text;
                last.Width += width;
            }
            else
            {
                line.Segments.Add(new Segment { Text = text, Style = tok.Style, Font = font, Width = width, Uri = tok.Uri });
            }
            line.Width += width;
        }

        private static void Finish(LayoutContext ctx, TextStyle paragraphStyle, List<TextLine> lines, TextLine line)
        {
            // Trailing spaces do not count for alignment.
            if (line.Segments.Count > 0)
            {
                var last = line.Segments[line.Segments.Count - 1];
                string trimmed = last.Text.TrimEnd(' ');
                if (trimmed.Length != last.Text.Length && line.HasWord)
                {
                    double w = ctx.Measure(trimmed, last.Font);
                    line.Width -= last.Width - w;
                    last.Width = w;
                    last.Text = trimmed;
                }
            }
            // The line's height comes from its largest font (or the paragraph's font when empty).
            XFont font = ctx.Font(paragraphStyle);
            float size = paragraphStyle.FontSize;
            if (line.Segments.Count > 0)
            {
                var big = line.Segments.OrderByDescending(s => s.Style.FontSize).First();
                font = big.Font;
                size = big.Style.FontSize;
            }
            var m = font.Metrics;
            double ascent = m.Ascent * size / m.UnitsPerEm;
            double descent = Math.Abs(m.Descent) * size / m.UnitsPerEm;
            line.Height = size * LayoutConst.LineSpacing;
            line.Baseline = (line.Height - ascent - descent) / 2 + ascent;
            lines.Add(line);
        }

        /// <summary>Draws the lines from (x, top) in a box of the given width.</summary>
        internal static void Draw(DrawTarget t, List<TextLine> lines, TextAlignment align, double x, double top, double width)
        {
            double y = top;
            foreach (var line in lines)
            {
                // Any alignment other than CENTER or RIGHT is drawn left-aligned here, so no line
                // is stretched; iText widens the spaces of a line for justified text.
                double k = align == TextAlignment.CENTER ? 0.5 : align == TextAlignment.RIGHT ? 1 : 0;
                double sx = x + Math.Max(0, width - line.Width) * k;
                double baseline = y + line.Baseline;
                foreach (var seg in line.Segments)
                {
                    var color = seg.Style.FontColor.ToXColor();
                    t.G.DrawString(seg.Text, seg.Font, new XSolidBrush(color), sx, baseline, XStringFormats.BaseLineLeft);
                    if (seg.Style.Underline && seg.Text.Trim().Length > 0)
                    {
                        double size = seg.Style.FontSize;
                        t.G.DrawLine(new XPen(color, size * 0.06), sx, baseline + size * 0.12, sx + seg.Width, baseline + size * 0.12);
                    }
                    if (seg.Uri != null)
                    {
                        // Link annotations are in PDF coordinates (origin bottom-left).
                        var rect = new XRect(sx, t.PageHeight - (y + line.Height), seg.Width, line.Height);
                        t.Page.AddWebLink(new PdfRectangle(rect), seg.Uri);
                    }
                    sx += seg.Width;
                }
                y += line.Height;
            }
        }
    }

    // ---------------------------------------------------------------- paragraph, image, line

    internal static class ParagraphLayout
    {
        /// <summary>
        /// A paragraph becomes one piece here, so it moves to the next page as a whole; iText can
        /// split a paragraph between its lines across pages.
        /// </summary>
        internal static ParagraphPiece Layout(Paragraph p, LayoutContext ctx, TextStyle parent, double width, double margin)
        {
            var style = p.Apply(parent);
            var borders = p.ResolveBorders(null);
            double pad = p.padding ?? 0;
            double inner = width - 2 * pad - Paint.Width(borders[Side.Left]) - Paint.Width(borders[Side.Right]);
            var lines = TextLines.Break(ctx, style, p.Runs, Math.Max(inner, 1));
            double box = Paint.Width(borders[Side.Top]) + pad + lines.Sum(l => l.Height) + pad + Paint.Width(borders[Side.Bottom]);
            if (p.height.HasValue) box = Math.Max(box, p.height.Value);
            return new ParagraphPiece
            {
                Height = margin + box + margin,
                Margin = margin,
                Box = box,
                Pad = pad,
                Borders = borders,
                Background = p.backgroundColor,
                Lines = lines,
                Align = style.Align,
            };
        }

        internal static double NaturalWidth(Paragraph p, LayoutContext ctx, TextStyle parent, bool minimum = false)
        {
            var style = p.Apply(parent);
            var borders = p.ResolveBorders(null);
            double text = minimum
                ? TextLines.LongestWord(ctx, style, p.Runs)
                : TextLines.Break(ctx, style, p.Runs, double.MaxValue / 4).Max(l => l.Width);
            return text + 2 * (p.padding ?? 0) + Paint.Width(borders[Side.Left]) + Paint.Width(borders[Side.Right]);
        }
    }

    internal sealed class ParagraphPiece : Piece
    {
        internal double Margin, Box, Pad;
        internal Border[] Borders;
        internal Color Background;
        internal List<TextLine> Lines;
        internal TextAlignment Align;

        internal override void Draw(DrawTarget t, double x, double top, double width)
        {
            double y = top + Margin;
            if (Background != null) t.G.DrawRectangle(Paint.Brush(Background), x, y, width, Box);
            double left = x + Paint.Width(Borders[Side.Left]) + Pad;
            double inner = width - 2 * Pad - Paint.Width(Borders[Side.Left]) - Paint.Width(Borders[Side.Right]);
            TextLines.Draw(t, Lines, Align, left, y + Paint.Width(Borders[Side.Top]) + Pad, inner);
            Paint.Borders(t.G, x, y, width, Box, Borders);
        }
    }

    internal sealed class ImagePiece : Piece
    {
        private readonly Image image;
        private readonly TextAlignment align;
        private readonly double w;

        internal ImagePiece(Image image, TextAlignment align, double maxWidth, double maxHeight)
        {
            this.image = image;
            this.align = align;
            // Images are always shrunk here to fit the width and the page height; iText keeps an
            // image at its own size unless auto-scaling is set on it.
            double k = Math.Min(1, Math.Min(maxWidth / image.Width, maxHeight / image.Height));
            w = image.Width * k;
            Height = image.Height * k;
        }

        internal override void Draw(DrawTarget t, double x, double top, double width)
        {
            double k = align == TextAlignment.CENTER ? 0.5 : align == TextAlignment.RIGHT ? 1 : 0;
            t.G.DrawImage(image.Data.XImage, x + Math.Max(0, width - w) * k, top, w, Height);
        }
    }

    internal sealed class RulePiece : Piece
    {
        private readonly float lineWidth;

        internal RulePiece(float lineWidth, double width)
        {
            this.lineWidth = lineWidth;
            Height = lineWidth;
        }

        internal override void Draw(DrawTarget t, double x, double top, double width)
        {
            t.G.DrawLine(new XPen(XColors.Black, lineWidth), x, top + lineWidth / 2, x + width, top + lineWidth / 2);
        }
    }

    // ---------------------------------------------------------------- tables

    internal sealed class CellBox
    {
        internal Cell Cell;
        internal int Row, Col;
        internal double X, W, Pad, MinHeight;
        internal Border[] Borders;
        internal List<Piece> Pieces;
        internal double ContentHeight => Pieces.Sum(p => p.Height);
        internal double Needed => Math.Max(ContentHeight + 2 * Pad, MinHeight);

        internal CellBox With(List<Piece> pieces, double minHeight) => new CellBox
        {
            Cell = Cell, Row = Row, Col = Col, X = X, W = W, Pad = Pad, Borders = Borders, Pieces = pieces, MinHeight = minHeight,
        };
    }

    /// <summary>A horizontal strip of a table drawn in one go.</summary>
    internal sealed class Band
    {
        internal double Height;
        internal readonly List<(CellBox Box, double Y, double H)> Cells = new List<(CellBox, double, double)>();

        internal void Draw(DrawTarget t, double x, double top)
        {
            foreach (var (b, y, h) in Cells)
                if (b.Cell.backgroundColor != null)
                    t.G.DrawRectangle(Paint.Brush(b.Cell.backgroundColor), x + b.X, top + y, b.W, h);
            foreach (var (b, y, h) in Cells)
            {
                double free = Math.Max(0, h - 2 * b.Pad - b.ContentHeight);
                var va = b.Cell.verticalAlignment ?? VerticalAlignment.TOP;
                double cy = top + y + b.Pad + free * (va == VerticalAlignment.MIDDLE ? 0.5 : va == VerticalAlignment.BOTTOM ? 1 : 0);
                foreach (var p in b.Pieces)
                {
                    p.Draw(t, x + b.X + b.Pad, cy, b.W - 2 * b.Pad);
                    cy += p.Height;
                }
            }
            foreach (var (b, y, h) in Cells)
                Paint.Borders(t.G, x + b.X, top + y, b.W, h, b.Borders);
        }
    }

    /// <summary>Rows that rowspans tie together; a single row can be split between pages.</summary>
    internal sealed class RowGroup
    {
        internal List<CellBox> Cells;
        internal double[] RowHeights;   // heights of the group's rows
        internal int FirstRow;
        internal bool Splittable;
        internal double Height => RowHeights.Sum();

        internal Band ToBand()
        {
            var band = new Band { Height = Height };
            foreach (var c in Cells)
            {
                int r = c.Row - FirstRow;
                int last = Math.Min(r + c.Cell.RowSpan, RowHeights.Length);
                band.Cells.Add((c, RowHeights.Take(r).Sum(), RowHeights.Skip(r).Take(last - r).Sum()));
            }
            return band;
        }

        /// <summary>Splits a one-row group so the first part is at most <paramref name="avail"/> high;
        /// null when not even one paragraph of any cell fits.</summary>
        internal (RowGroup Head, RowGroup Tail) Split(double avail)
        {
            var first = new List<CellBox>();
            var rest = new List<CellBox>();
            bool any = false;
            foreach (var c in Cells)
            {
                double used = 2 * c.Pad;
                int n = 0;
                while (n < c.Pieces.Count && used + c.Pieces[n].Height <= avail + LayoutConst.Epsilon) used += c.Pieces[n++].Height;
                if (n > 0) any = true;
                first.Add(c.With(c.Pieces.Take(n).ToList(), Math.Min(c.MinHeight, avail)));
                rest.Add(c.With(c.Pieces.Skip(n).ToList(), 0));
            }
            if (!any) return (null, null);
            return (Make(first), Make(rest));

            RowGroup Make(List<CellBox> cells) => new RowGroup
            {
                Cells = cells, FirstRow = FirstRow, Splittable = true,
                RowHeights = new[] { cells.Max(c => c.Needed) },
            };
        }
    }

    /// <summary>Page flow for a table: the Document.</summary>
    internal interface IPager
    {
        double Cursor { get; }
        double Remaining { get; }
        bool AtTop { get; }
        double ContentHeight { get; }
        DrawTarget Target { get; }
        void Advance(double height);
        void NewPage();
    }

    internal sealed class TableLayout
    {
        internal double Width, Offset;
        private readonly List<Band> header = new List<Band>();
        private readonly List<RowGroup> groups = new List<RowGroup>();

        internal static double NaturalWidth(Table t, LayoutContext ctx, TextStyle parent, bool minimum)
        {
            var style = t.Apply(parent);
            var boxes = Place(t.HeaderCells, t.NumColumns, out _).Concat(Place(t.BodyCells, t.NumColumns, out _));
            return Natural(t, ctx, style, boxes, minimum).Sum();
        }

        internal static TableLayout Build(Table t, LayoutContext ctx, TextStyle parent, double avail)
        {
            var style = t.Apply(parent);
            int n = t.NumColumns;
            var headerBoxes = Place(t.HeaderCells, n, out int headerRows);
            var bodyBoxes = Place(t.BodyCells, n, out int bodyRows);

            double[] cols;
            double tableWidth = t.Width == null ? avail : t.Width.IsPercent ? avail * t.Width.Value / 100 : t.Width.Value;
            if (t.ColumnWidths != null)
                cols = t.ColumnWidths.Select(u => u.IsPercent ? tableWidth * u.Value / 100 : u.Value).ToArray();
            else
            {
                // Columns sized to their content: each gets its unwrapped width if all fit, else
                // at least its widest word, the rest shared out; a set table width is filled.
                var all = headerBoxes.Concat(bodyBoxes).ToList();
                var max = Natural(t, ctx, style, all, false);
                var min = Natural(t, ctx, style, all, true);
                double sumMax = max.Sum(), sumMin = min.Sum();
                if (sumMax <= tableWidth)
                    cols = t.Width == null ? max
                        : sumMax > 0 ? max.Select(c => c * tableWidth / sumMax).ToArray()
                        : Enumerable.Repeat(tableWidth / n, n).ToArray();
                else if (sumMin < tableWidth)
                    cols = min.Select((c, i) => c + (max[i] - c) * (tableWidth - sumMin) / (sumMax - sumMin)).ToArray();
                else
                    cols = min.Select(c => c * tableWidth / sumMin).ToArray();
            }

            var layout = new TableLayout { Width = cols.Sum() };
            var ha = t.horizontalAlignment ?? HorizontalAlignment.LEFT;
            layout.Offset = Math.Max(0, avail - layout.Width) * (ha == HorizontalAlignment.CENTER ? 0.5 : ha == HorizontalAlignment.RIGHT ? 1 : 0);

            foreach (var b in headerBoxes.Concat(bodyBoxes))
            {
                b.X = cols.Take(b.Col).Sum();
                b.W = cols.Skip(b.Col).Take(b.Cell.ColSpan).Sum();
                var cellStyle = b.Cell.Apply(style);
                b.Pieces = new List<Piece>();
                foreach (var block in b.Cell.Content)
                    block.Layout(ctx, cellStyle, Math.Max(1, b.W - 2 * b.Pad), b.Pieces);
            }

            layout.header.AddRange(Groups(headerBoxes, headerRows).Select(g => g.ToBand()));
            layout.groups.AddRange(Groups(bodyBoxes, bodyRows));
            return layout;
        }

        // Puts cells on the grid row by row, skipping slots taken by earlier row/column spans.
        private static List<CellBox> Place(List<Cell> cells, int columns, out int rows)
        {
            var taken = new List<bool[]>();
            var boxes = new List<CellBox>();
            int r = 0, c = 0;
            foreach (var cell in cells)
            {
                int span = Math.Min(cell.ColSpan, columns);
                while (true)
                {
                    while (taken.Count <= r) taken.Add(new bool[columns]);
                    if (c + span > columns) { r++; c = 0; continue; }
                    bool free = true;
                    for (int i = c; i < c + span; i++) free &= !taken[r][i];
                    if (free) break;
                    c++;
                }
                for (int rr = r; rr < r + cell.RowSpan; rr++)
                {
                    while (taken.Count <= rr) taken.Add(new bool[columns]);
                    for (int i = c; i < c + span; i++) taken[rr][i] = true;
                }
                boxes.Add(new CellBox
                {
                    Cell = cell, Row = r, Col = c,
                    Pad = cell.padding ?? LayoutConst.CellPadding,
                    MinHeight = cell.height ?? 0,
                    Borders = cell.ResolveBorders(LayoutConst.CellBorder),
                });
                c += span;
            }
            rows = taken.Count;
            return boxes;
        }

        private static double[] Natural(Table t, LayoutContext ctx, TextStyle style, IEnumerable<CellBox> boxes, bool minimum)
        {
            var cols = new double[t.NumColumns];
            var list = boxes.ToList();
            double Need(CellBox b)
            {
                var cs = b.Cell.Apply(style);
                double w = b.Cell.Content.Count == 0 ? 0 : b.Cell.Content.Max(x => x.NaturalWidth(ctx, cs, minimum));
                return w + 2 * (b.Cell.padding ?? LayoutConst.CellPadding) + 1;
            }
            foreach (var b in list.Where(b => b.Cell.ColSpan == 1)) cols[b.Col] = Math.Max(cols[b.Col], Need(b));
            foreach (var b in list.Where(b => b.Cell.ColSpan > 1))
            {
                int span = Math.Min(b.Cell.ColSpan, t.NumColumns - b.Col);
                double lack = Need(b) - cols.Skip(b.Col).Take(span).Sum();
                if (lack > 0) for (int i = b.Col; i < b.Col + span; i++) cols[i] += lack / span;
            }
            return cols;
        }

        private static List<RowGroup> Groups(List<CellBox> boxes, int rows)
        {
            var heights = new double[rows];
            foreach (var b in boxes.Where(b => b.Cell.RowSpan == 1)) heights[b.Row] = Math.Max(heights[b.Row], b.Needed);
            foreach (var b in boxes.Where(b => b.Cell.RowSpan > 1))
            {
                int last = Math.Min(b.Row + b.Cell.RowSpan, rows) - 1;
                double have = 0;
                for (int r = b.Row; r <= last; r++) have += heights[r];
                if (b.Needed > have) heights[last] += b.Needed - have;
            }

            var result = new List<RowGroup>();
            int start = 0;
            while (start < rows)
            {
                int end = start;
                for (bool grew = true; grew;)
                {
                    grew = false;
                    foreach (var b in boxes)
                        if (b.Row >= start && b.Row <= end && b.Row + b.Cell.RowSpan - 1 > end && b.Row + b.Cell.RowSpan - 1 < rows)
                        {
                            end = b.Row + b.Cell.RowSpan - 1;
                            grew = true;
                        }
                }
                result.Add(new RowGroup
                {
                    Cells = boxes.Where(b => b.Row >= start && b.Row <= end).ToList(),
                    FirstRow = start,
                    RowHeights = heights.Skip(start).Take(end - start + 1).ToArray(),
                    Splittable = start == end,
                });
                start = end + 1;
            }
            return result;
        }

        /// <summary>The whole table as one piece (inside a cell, or at a fixed position).</summary>
        internal Piece AsOnePiece() => new TablePiece(this);

        private sealed class TablePiece : Piece
        {
            private readonly TableLayout t;
            internal TablePiece(TableLayout t) { this.t = t; Height = t.header.Sum(b => b.Height) + t.groups.Sum(g => g.Height); }

            internal override void Draw(DrawTarget target, double x, double top, double width)
            {
                double y = top;
                foreach (var b in t.header.Concat(t.groups.Select(g => g.ToBand())))
                {
                    b.Draw(target, x + t.Offset, y);
                    y += b.Height;
                }
            }
        }

        /// <summary>Lays the table out in the document flow, page by page.</summary>
        internal void Flow(IPager p, double x)
        {
            x += Offset;
            double headerHeight = header.Sum(b => b.Height);
            bool headerOnPage = false;
            bool emptyPage = p.AtTop;

            void DrawHeader()
            {
                foreach (var b in header)
                {
                    b.Draw(p.Target, x, p.Cursor);
                    p.Advance(b.Height);
                }
                headerOnPage = true;
            }

            void Draw(RowGroup g)
            {
                if (!headerOnPage) DrawHeader();
                var band = g.ToBand();
                band.Draw(p.Target, x, p.Cursor);
                p.Advance(band.Height);
                emptyPage = false;
            }

            void Next()
            {
                p.NewPage();
                headerOnPage = false;
                emptyPage = true;
            }

            if (groups.Count == 0)
            {
                if (headerHeight > p.Remaining + LayoutConst.Epsilon && !p.AtTop) Next();
                DrawHeader();
                return;
            }

            int i = 0;
            RowGroup g = groups[0];
            while (g != null)
            {
                double need = headerOnPage ? 0 : headerHeight;
                if (need + g.Height <= p.Remaining + LayoutConst.Epsilon)
                {
                    Draw(g);
                    g = ++i < groups.Count ? groups[i] : null;
                    continue;
                }
                // A tall single row is split between its cells' paragraphs; other rows move whole.
                bool tall = g.Height > p.ContentHeight - headerHeight || g.Height > p.ContentHeight / 3;
                if (g.Splittable && tall)
                {
                    var (first, rest) = g.Split(p.Remaining - need);
                    if (first != null)
                    {
                        Draw(first);
                        Next();
                        g = rest;
                        continue;
                    }
                }
                if (!emptyPage)
                {
                    Next();
                    continue;
                }
                // It does not fit even on an empty page and cannot be split: let it run over.
                Draw(g);
                g = ++i < groups.Count ? groups[i] : null;
            }
        }
    }
}
