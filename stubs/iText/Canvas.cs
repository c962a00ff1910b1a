// Stand-in for iText 7, because no package registry here serves iText: only the page canvas and
// line drawer the program calls (iText.Kernel.Pdf.Canvas and iText.Kernel.Pdf.Canvas.Draw).
// Coordinates are points from the page's bottom-left corner, as in PDF.
using iText.Kernel.Colors;
using iText.Layout;
using PdfSharp.Drawing;

namespace iText.Kernel.Pdf.Canvas
{
    /// <summary>Draws paths straight onto a page: build rectangles, then Fill or Stroke them.</summary>
    public class PdfCanvas
    {
        private readonly PdfPage page;
        private XColor stroke = XColors.Black, fill = XColors.Black;
        private double lineWidth = 1;
        private XGraphicsPath path = new XGraphicsPath();

        public PdfCanvas(PdfPage page)
        {
            this.page = page ?? throw new System.ArgumentNullException(nameof(page));
        }

        private DrawTarget Target => page.Target;

        public PdfCanvas SetStrokeColor(Color color) { stroke = color.ToXColor(); return this; }
        public PdfCanvas SetFillColor(Color color) { fill = color.ToXColor(); return this; }
        public PdfCanvas SetLineWidth(float lineWidth) { this.lineWidth = lineWidth; return this; }

        public PdfCanvas Rectangle(double x, double y, double width, double height)
        {
            path.AddRectangle(x, Target.PageHeight - y - height, width, height);
            return this;
        }

        /// <summary>A rectangle with corners rounded to <paramref name="radius"/>.</summary>
        public PdfCanvas RoundRectangle(double x, double y, double width, double height, double radius)
        {
            path.AddRoundedRectangle(x, Target.PageHeight - y - height, width, height, 2 * radius, 2 * radius);
            return this;
        }

        public PdfCanvas Fill()
        {
            Target.G.DrawPath(new XSolidBrush(fill), path);
            path = new XGraphicsPath();
            return this;
        }

        public PdfCanvas Stroke()
        {
            Target.G.DrawPath(new XPen(stroke, lineWidth), path);
            path = new XGraphicsPath();
            return this;
        }
    }
}

namespace iText.Kernel.Pdf.Canvas.Draw
{
    /// <summary>How a LineSeparator draws its line.</summary>
    public interface ILineDrawer { }

    /// <summary>A solid black line 1 pt wide.</summary>
    public class SolidLine : ILineDrawer
    {
        internal float LineWidth => 1f;
    }
}
