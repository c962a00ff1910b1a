// Stand-in for iText 7, because no package registry here serves iText: only the text extraction
// the program calls (iText.Kernel.Pdf.Canvas.Parser and .Parser.Listener), done with PdfPig.
using System;
using System.Text;
using iText.Kernel.Pdf.Canvas.Parser.Listener;

namespace iText.Kernel.Pdf.Canvas.Parser.Listener
{
    /// <summary>How extracted text is put together.</summary>
    public interface ITextExtractionStrategy { }

    /// <summary>Text in the order it is drawn, with a new line where the baseline moves and a
    /// space where there is a gap between letters.</summary>
    public class SimpleTextExtractionStrategy : ITextExtractionStrategy { }
}

namespace iText.Kernel.Pdf.Canvas.Parser
{
    public static class PdfTextExtractor
    {
        /// <summary>The text of a page of a document opened with a PdfReader.</summary>
        public static string GetTextFromPage(PdfPage page, ITextExtractionStrategy strategy)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            var sb = new StringBuilder();
            UglyToad.PdfPig.Content.Letter last = null;
            foreach (var letter in page.Pig.Letters)
            {
                if (last != null)
                {
                    double size = Math.Max(1, Math.Max(letter.PointSize, last.PointSize));
                    if (Math.Abs(letter.StartBaseLine.Y - last.StartBaseLine.Y) > size * 0.3)
                        sb.Append('\n');
                    else if (letter.StartBaseLine.X - last.EndBaseLine.X > size * 0.15 && letter.Value != " " && last.Value != " ")
                        sb.Append(' ');
                }
                sb.Append(letter.Value);
                last = letter;
            }
            return sb.ToString();
        }
    }
}
