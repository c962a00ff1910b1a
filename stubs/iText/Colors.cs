// Stand-in for iText 7, because no package registry here serves iText: only the colour types the
// program calls (iText.Kernel.Colors).
namespace iText.Kernel.Colors
{
    /// <summary>A colour as iText passes it around; the stand-in keeps RGB only.</summary>
    public abstract class Color
    {
        internal readonly byte R, G, B;

        internal Color(int r, int g, int b)
        {
            R = Clamp(r); G = Clamp(g); B = Clamp(b);
        }

        private static byte Clamp(int v) => (byte)(v < 0 ? 0 : v > 255 ? 255 : v);

        internal PdfSharp.Drawing.XColor ToXColor() => PdfSharp.Drawing.XColor.FromArgb(R, G, B);
    }

    /// <summary>An RGB colour with 0…255 components.</summary>
    public class DeviceRgb : Color
    {
        public DeviceRgb(int r, int g, int b) : base(r, g, b) { }
    }

    /// <summary>The named colours the program uses.</summary>
    public static class ColorConstants
    {
        public static readonly Color BLACK = new DeviceRgb(0, 0, 0);
        public static readonly Color BLUE = new DeviceRgb(0, 0, 255);
        public static readonly Color GRAY = new DeviceRgb(128, 128, 128);
        public static readonly Color RED = new DeviceRgb(255, 0, 0);
        public static readonly Color WHITE = new DeviceRgb(255, 255, 255);
    }
}
