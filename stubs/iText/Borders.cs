// Stand-in for iText 7, because no package registry here serves iText: only the border types the
// program calls (iText.Layout.Borders).
using iText.Kernel.Colors;

namespace iText.Layout.Borders
{
    /// <summary>A border line; <see cref="NO_BORDER"/> is null, as in iText.</summary>
    public abstract class Border
    {
        public static readonly Border NO_BORDER = null;

        internal readonly float Width;
        internal readonly Color Color;

        protected Border(float width)
        {
            Width = width;
            Color = ColorConstants.BLACK;
        }
    }

    /// <summary>A solid black line of the given width in points.</summary>
    public class SolidBorder : Border
    {
        public SolidBorder(float width) : base(width) { }
    }
}
