// Stand-in for iText 7, because no package registry here serves iText: only the font types the
// program calls (iText.IO.Font and iText.Kernel.Font). Fonts are TrueType files handed to PDFsharp
// through an IFontResolver; a file that does not exist (such as the Windows path
// C:\Windows\Fonts\Tahoma.ttf the report names) falls back to DejaVu Sans, which has Cyrillic.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Fonts;

namespace iText.IO.Font
{
    /// <summary>A loaded font file.</summary>
    public abstract class FontProgram
    {
        internal abstract string Family { get; }
    }

    internal sealed class TrueTypeFontProgram : FontProgram
    {
        internal TrueTypeFontProgram(string family) { Family = family; }
        internal override string Family { get; }
    }

    public static class FontProgramFactory
    {
        /// <summary>
        /// Loads the TrueType file at <paramref name="path"/> (backslashes are accepted). When the
        /// file does not exist, DejaVu Sans is used instead.
        /// </summary>
        public static FontProgram CreateFont(string path)
        {
            return new TrueTypeFontProgram(FontStore.FamilyForFile(path));
        }
    }

    /// <summary>Encoding names.</summary>
    public static class PdfEncodings
    {
        /// <summary>Unicode (CID) encoding; PDFsharp always writes the stand-in's text this way.</summary>
        public const string IDENTITY_H = "Identity-H";
    }

    /// <summary>
    /// PDFsharp font resolver for the stand-in: DejaVu Sans (regular, bold, oblique when the files
    /// exist, otherwise simulated) and any font file the program loads (bold/italic simulated).
    /// </summary>
    internal sealed class FontStore : IFontResolver
    {
        internal const string DejaVuFamily = "iTextStandIn DejaVu Sans";
        private const string DejaVuDir = "/usr/share/fonts/truetype/dejavu/";

        private static readonly object Gate = new object();
        private static readonly FontStore Instance = new FontStore();
        private static readonly Dictionary<string, byte[]> Faces = new Dictionary<string, byte[]>();
        private static readonly Dictionary<string, string> FamilyByPath = new Dictionary<string, string>(StringComparer.Ordinal);
        private static bool installed;

        /// <summary>Makes sure PDFsharp asks this resolver; call before any XFont is made.</summary>
        internal static void Install()
        {
            lock (Gate)
            {
                if (installed) return;
                if (!(GlobalFontSettings.FontResolver is FontStore))
                    GlobalFontSettings.FontResolver = Instance;
                installed = true;
            }
        }

        internal static string FamilyForFile(string path)
        {
            Install();
            string file = Resolve(path);
            if (file == null) return DejaVuFamily;
            lock (Gate)
            {
                if (!FamilyByPath.TryGetValue(file, out var family))
                {
                    family = "iTextStandIn Font " + FamilyByPath.Count;
                    Faces[family] = File.ReadAllBytes(file);
                    FamilyByPath[file] = family;
                }
                return family;
            }
        }

        private static string Resolve(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            if (File.Exists(path)) return Path.GetFullPath(path);
            string slashed = path.Replace('\\', '/');
            return File.Exists(slashed) ? Path.GetFullPath(slashed) : null;
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            lock (Gate)
            {
                if (familyName != DejaVuFamily && Faces.ContainsKey(familyName))
                    return new FontResolverInfo(familyName, isBold, isItalic);

                // DejaVu Sans, and anything unknown.
                string face = DejaVuFace(isBold, isItalic);
                if (face != null) return new FontResolverInfo(face);
                string boldFace = isBold ? DejaVuFace(true, false) : null;
                if (boldFace != null) return new FontResolverInfo(boldFace, false, isItalic);
                string regular = DejaVuFace(false, false);
                if (regular == null)
                    throw new FileNotFoundException("iText stand-in: DejaVu Sans is missing; install the Debian package fonts-dejavu-core.", DejaVuDir + "DejaVuSans.ttf");
                return new FontResolverInfo(regular, isBold, isItalic);
            }
        }

        // Returns the face name for the DejaVu Sans file of that style, loaded, or null if absent.
        private static string DejaVuFace(bool bold, bool italic)
        {
            string name = "DejaVuSans" + (bold ? (italic ? "-BoldOblique" : "-Bold") : (italic ? "-Oblique" : ""));
            if (Faces.ContainsKey(name)) return name;
            string file = DejaVuDir + name + ".ttf";
            if (!File.Exists(file)) return null;
            Faces[name] = File.ReadAllBytes(file);
            return name;
        }

        public byte[] GetFont(string faceName)
        {
            lock (Gate) return Faces[faceName];
        }
    }
}

namespace iText.Kernel.Font
{
    using iText.IO.Font;

    /// <summary>A font ready for use in the document.</summary>
    public class PdfFont
    {
        internal static readonly PdfFont Default = new PdfFont(FontStore.DejaVuFamily);

        internal readonly string Family;

        internal PdfFont(string family)
        {
            Family = family;
        }
    }

    public static class PdfFontFactory
    {
        /// <summary>Makes a PdfFont of the program; the text is always written as Unicode.</summary>
        public static PdfFont CreateFont(FontProgram fontProgram, string encoding)
        {
            if (fontProgram == null) throw new ArgumentNullException(nameof(fontProgram));
            FontStore.Install();
            return new PdfFont(fontProgram.Family);
        }
    }
}
