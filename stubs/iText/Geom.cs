// Stand-in for iText 7, because no package registry here serves iText: only the page-size type
// the program calls (iText.Kernel.Geom).
namespace iText.Kernel.Geom
{
    /// <summary>A page size in points (1/72 inch).</summary>
    public class PageSize
    {
        /// <summary>ISO A4 portrait, 595 × 842 pt.</summary>
        public static readonly PageSize A4 = new PageSize(595, 842);

        private readonly float width, height;

        internal PageSize(float width, float height)
        {
            this.width = width;
            this.height = height;
        }

        public float GetWidth() => width;

        // The report's page numbers (ColdChain.ShowPages) are placed from the top edge, so they
        // need the height as well as the width.
        public float GetHeight() => height;
    }
}
