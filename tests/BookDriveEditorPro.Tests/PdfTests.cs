/*
 * Checks PDFGenerator's image-to-PDF joiners. Small red images are written to a temp folder and
 * joined, and the PDF is read back as text with one char per byte. Regular expressions count page
 * objects, media boxes, image XObjects and drawing commands. The xref table is walked to check
 * every offset, and the Flate image data is inflated to check its first pixel. A last test checks
 * that an empty list writes no file.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using sharpPDF;
using Xunit;

namespace BookDriveEditorPro.Tests
{
    public class PdfTests
    {
        // The constructor runs its fixed sample on D:\ paths, so the tests take an instance without it.
        static readonly PDFGenerator Generator = (PDFGenerator)FormatterServices.GetUninitializedObject(typeof(PDFGenerator));

        static string Image(string dir, string name, ImageFormat format)
        {
            string path = Path.Combine(dir, name);
            using (Bitmap b = new Bitmap(8, 6))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Red);
                b.Save(path, format);
            }
            return path;
        }

        static string Read(string path)
        {
            // ISO-8859-1 maps each byte to exactly one char, so string indexes equal byte offsets
            // in the file and stream data converts back to the same bytes.
            return Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(path));
        }

        static string TempDir()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        [Fact]
        public void JoinPDFStretchA4WritesOneA4PagePerImageWithValidXref()
        {
            string dir = TempDir(), target = Path.Combine(dir, "out.pdf");
            string jpg = Image(dir, "a.jpg", ImageFormat.Jpeg), png = Image(dir, "b.png", ImageFormat.Png);
            Generator.JoinPDFStretchA4(new[] { jpg, png, jpg }, target, "t", "a");
            string pdf = Read(target);
            // (?!s) keeps /Type /Pages, the page tree node, out of the count; three images must
            // give three pages.
            Assert.Equal(3, Regex.Matches(pdf, @"/Type /Page\b(?!s)").Count);
            // 595 x 842 points is A4.
            Assert.Equal(3, Regex.Matches(pdf, @"/MediaBox \[0 0 595 842\]").Count);
            Assert.Equal(3, Regex.Matches(pdf, @"/Subtype /Image").Count);
            // Each image is drawn scaled to the whole page: width 595, height 842, origin at 0 0.
            Assert.Equal(3, Regex.Matches(pdf, @"q 595 0 0 842 0 0 cm /I0 Do Q").Count);
            Assert.Contains("/Count 3", pdf);
            // The JPEG is listed twice and embedded as DCT data each time; the PNG is not.
            Assert.Equal(2, Regex.Matches(pdf, "/DCTDecode").Count);
            // Every xref entry points at its object.
            Match xref = Regex.Match(pdf, @"xref\n0 (\d+)\n");
            // Entry 0 is the head of the free list, so the check starts at object 1.
            for (int i = 1; i < int.Parse(xref.Groups[1].Value); i++)
            {
                // Each xref entry is 20 bytes and begins with a 10-digit offset; entry i starts i
                // * 20 bytes after the subsection header line.
                int offset = int.Parse(pdf.Substring(xref.Index + xref.Length + i * 20, 10));
                Assert.StartsWith(i + " 0 obj", pdf.Substring(offset));
            }
            // The PNG goes in as Flate compressed RGB: its first pixel stays red.
            Match flate = Regex.Match(pdf, @"/FlateDecode /Length (\d+) >>\nstream\n");
            // Skips the zlib stream's 2-byte header and drops its 4-byte Adler-32 trailer (2 + 4 =
            // 6), leaving raw deflate data for DeflateStream.
            byte[] data = Encoding.GetEncoding("ISO-8859-1").GetBytes(pdf.Substring(flate.Index + flate.Length + 2, int.Parse(flate.Groups[1].Value) - 6));
            byte[] rgb = new byte[3];
            new DeflateStream(new MemoryStream(data), CompressionMode.Decompress).Read(rgb, 0, 3);
            // The 8 x 6 image was cleared to red, so its first three bytes are 255, 0, 0.
            Assert.Equal(new byte[] { 255, 0, 0 }, rgb);
        }

        [Fact]
        public void JoinPDFStretchUsesTheGivenWidthAndHeight()
        {
            string dir = TempDir(), target = Path.Combine(dir, "out.pdf");
            Generator.JoinPDFStretch(new[] { Image(dir, "b.png", ImageFormat.Png) }, target, "t", "a", 300, 400);
            string pdf = Read(target);
            // The given 300 x 400 is used as the page size instead of A4.
            Assert.Contains("/MediaBox [0 0 300 400]", pdf);
            Assert.Contains("q 300 0 0 400 0 0 cm /I0 Do Q", pdf);
        }

        [Fact]
        public void EmptyListWritesNoFile()
        {
            string target = Path.Combine(TempDir(), "out.pdf");
            // Both joiners get an empty list, and neither may create the target.
            Generator.JoinPDFStretchA4(new string[0], target, "t", "a");
            Generator.JoinPDFStretch(new string[0], target, "t", "a", 300, 400);
            Assert.False(File.Exists(target));
        }
    }
}
