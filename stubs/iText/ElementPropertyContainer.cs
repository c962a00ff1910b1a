// Stand-in for iText 7, because no package registry here serves iText: the shared style setters
// the program chains on its elements and on the Document. Each setter returns the element itself.
using iText.Kernel.Colors;
using iText.Kernel.Font;
using iText.Layout.Borders;
using iText.Layout.Properties;

namespace iText.Layout
{
    /// <summary>Style properties shared by the document and its elements.</summary>
    public abstract class ElementPropertyContainer<T> where T : ElementPropertyContainer<T>
    {
        internal PdfFont font;
        internal float? fontSize;
        internal Color fontColor;
        internal bool? bold, italic, underline;
        internal TextAlignment? textAlignment;
        internal Color backgroundColor;

        // Borders: a side set on its own wins over SetBorder, whatever the order of the calls.
        internal Border allBorders;
        internal bool allBordersSet;
        internal readonly Border[] sideBorders = new Border[4];
        internal readonly bool[] sideBordersSet = new bool[4];

        private T Self => (T)this;

        public T SetFont(PdfFont font) { this.font = font; return Self; }
        public T SetFontSize(float fontSize) { this.fontSize = fontSize; return Self; }
        public T SetFontColor(Color fontColor) { this.fontColor = fontColor; return Self; }
        public T SetBold() { bold = true; return Self; }
        public T SetItalic() { italic = true; return Self; }
        public T SetUnderline() { underline = true; return Self; }
        public T SetTextAlignment(TextAlignment? alignment) { textAlignment = alignment; return Self; }
        public T SetBackgroundColor(Color backgroundColor) { this.backgroundColor = backgroundColor; return Self; }

        public T SetBorder(Border border) { allBorders = border; allBordersSet = true; return Self; }
        public T SetBorderTop(Border border) => SetSide(Side.Top, border);
        public T SetBorderRight(Border border) => SetSide(Side.Right, border);
        public T SetBorderBottom(Border border) => SetSide(Side.Bottom, border);
        public T SetBorderLeft(Border border) => SetSide(Side.Left, border);

        private T SetSide(int side, Border border)
        {
            sideBorders[side] = border;
            sideBordersSet[side] = true;
            return Self;
        }

        /// <summary>The inherited text style with this element's own settings applied.</summary>
        internal TextStyle Apply(TextStyle parent)
        {
            var s = parent.Clone();
            if (font != null) s.Font = font;
            if (fontSize.HasValue) s.FontSize = fontSize.Value;
            if (fontColor != null) s.FontColor = fontColor;
            if (bold.HasValue) s.Bold = bold.Value;
            if (italic.HasValue) s.Italic = italic.Value;
            if (underline.HasValue) s.Underline = underline.Value;
            if (textAlignment.HasValue) s.Align = textAlignment.Value;
            return s;
        }

        /// <summary>Border widths and colours, top/right/bottom/left, null for none.</summary>
        internal Border[] ResolveBorders(Border byDefault)
        {
            var result = new Border[4];
            for (int i = 0; i < 4; i++)
                result[i] = sideBordersSet[i] ? sideBorders[i] : allBordersSet ? allBorders : byDefault;
            return result;
        }
    }

    internal static class Side
    {
        internal const int Top = 0, Right = 1, Bottom = 2, Left = 3;
    }

    /// <summary>Inherited text properties, resolved down the element tree.</summary>
    internal sealed class TextStyle
    {
        internal PdfFont Font = PdfFont.Default;
        internal float FontSize = 12f;
        internal Color FontColor = ColorConstants.BLACK;
        internal bool Bold, Italic, Underline;
        internal TextAlignment Align = TextAlignment.LEFT;

        internal TextStyle Clone() => (TextStyle)MemberwiseClone();
    }
}
