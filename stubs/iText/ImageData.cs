// Stand-in for iText 7, because no package registry here serves iText: only the image loading the
// program calls (iText.IO.Image). PDFsharp decodes the file (PNG, JPEG, BMP).
using System;
using System.IO;
using PdfSharp.Drawing;

namespace iText.IO.Image
{
    /// <summary>The bytes of an image file, read when it is created.</summary>
    public class ImageData
    {
        private readonly byte[] bytes;
        private XImage image;

        internal ImageData(byte[] bytes)
        {
            this.bytes = bytes;
            using (var probe = XImage.FromStream(new MemoryStream(bytes, false)))
            {
                PixelWidth = probe.PixelWidth;
                PixelHeight = probe.PixelHeight;
            }
        }

        internal int PixelWidth { get; }
        internal int PixelHeight { get; }

        internal XImage XImage => image ?? (image = XImage.FromStream(new MemoryStream(bytes, false)));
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
