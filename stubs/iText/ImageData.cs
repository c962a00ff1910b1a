// Stand-in for iText 7, because no package registry here serves iText: only the image loading the
// program calls (iText.IO.Image). PDFsharp decodes the file (PNG, JPEG, BMP); what it refuses goes
// through System.Drawing.
using System;
using System.IO;
using PdfSharp.Drawing;

namespace iText.IO.Image
{
    /// <summary>An image file, decoded when it is created.</summary>
    public class ImageData
    {
        internal ImageData(byte[] bytes)
        {
            try { XImage = XImage.FromStream(new MemoryStream(bytes, false)); }
            catch (InvalidOperationException)
            {
                // PDFsharp refuses some files that System.Drawing decodes (a 16-bit PNG): it gets the
                // same picture as a 32-bit PNG.
                using (var bitmap = new System.Drawing.Bitmap(new MemoryStream(bytes, false)))
                using (var png = new MemoryStream())
                {
                    bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                    XImage = XImage.FromStream(new MemoryStream(png.ToArray(), false));
                }
            }
        }

        internal int PixelWidth { get { return XImage.PixelWidth; } }
        internal int PixelHeight { get { return XImage.PixelHeight; } }

        internal XImage XImage { get; }
    }

    public static class ImageDataFactory
    {
        /// <summary>Reads the image file now; throws if it is missing or not an image.</summary>
        public static ImageData Create(string filename)
        {
            if (filename == null) throw new ArgumentNullException(nameof(filename));
            // The program builds Windows paths (cwd + @"\chart.png"); try the name as given, then
            // with forward slashes.
            string path = File.Exists(filename) ? filename : filename.Replace('\\', '/');
            if (!File.Exists(path)) path = filename;
            return new ImageData(File.ReadAllBytes(path));
        }
    }
}
