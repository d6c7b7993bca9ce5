using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Text;

namespace sharpPDF
{
    /// <summary>
    /// One page of a pdfDocument, sized in points, with the images drawn on it.
    /// </summary>
    public class pdfPage
    {
        private int _height;
        private int _width;
        private List<string> _imageFiles = new List<string>();
        private StringBuilder _content = new StringBuilder();

        public int height { get { return _height; } }
        public int width { get { return _width; } }

        internal pdfPage(int height, int width)
        {
            _height = height;
            _width = width;
        }

        /// <summary>
        /// Draws the image file stretched to the box whose lower left corner is x, y (points from
        /// the page's lower left corner). The file is read when the document is written.
        /// </summary>
        public void addImage(string imagePath, int x, int y, int height, int width)
        {
            _content.Append("q " + width + " 0 0 " + height + " " + x + " " + y + " cm /I" + _imageFiles.Count + " Do Q\n");
            _imageFiles.Add(imagePath);
        }

        /// <summary>
        /// Writes the page as object n, its content as n + 1 and its images from n + 2 on; returns
        /// the next free object number.
        /// </summary>
        internal int writePage(pdfDocument doc, int n)
        {
            StringBuilder images = new StringBuilder();
            for (int i = 0; i < _imageFiles.Count; i++)
            {
                images.Append("/I" + i + " " + (n + 2 + i) + " 0 R ");
            }
            doc.writeObject(n, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + _width + " " + _height + "] /Contents " + (n + 1)
                + " 0 R /Resources << /XObject << " + images + ">> >> >>", null);
            byte[] content = Encoding.ASCII.GetBytes(_content.ToString());
            doc.writeObject(n + 1, "<< /Length " + content.Length + " >>", content);
            for (int i = 0; i < _imageFiles.Count; i++)
            {
                writeImage(doc, n + 2 + i, _imageFiles[i]);
            }
            return n + 2 + _imageFiles.Count;
        }

        /// <summary>
        /// A gray or colour JPEG goes in as it is (DCTDecode); any other image is read with
        /// System.Drawing and goes in as 8-bit RGB, Flate compressed.
        /// </summary>
        private static void writeImage(pdfDocument doc, int n, string imagePath)
        {
            byte[] file = File.ReadAllBytes(imagePath);
            for (int i = 2; file[0] == 0xFF && file[1] == 0xD8 && i + 9 < file.Length && file[i] == 0xFF; i += 2 + (file[i + 2] << 8 | file[i + 3]))
            {
                int marker = file[i + 1];
                // The first start-of-frame marker holds the size and the number of components.
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                {
                    int components = file[i + 9];
                    if (components != 1 && components != 3) break;
                    doc.writeObject(n, "<< /Type /XObject /Subtype /Image /Width " + (file[i + 7] << 8 | file[i + 8]) + " /Height " + (file[i + 5] << 8 | file[i + 6])
                        + " /ColorSpace " + (components == 1 ? "/DeviceGray" : "/DeviceRGB") + " /BitsPerComponent 8 /Filter /DCTDecode /Length " + file.Length + " >>", file);
                    return;
                }
            }
            int w, h;
            byte[] rgb;
            using (Image source = Image.FromFile(imagePath))
            using (Bitmap bitmap = Process.Imaging.Image.ToRgb24(source))
            {
                w = source.Width;
                h = source.Height;
                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                byte[] row = new byte[data.Stride];
                rgb = new byte[w * h * 3];
                for (int y = 0; y < h; y++)
                {
                    Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, data.Stride);
                    for (int x = 0; x < w; x++)
                    {
                        // Bitmap rows hold blue, green, red; the PDF wants red, green, blue.
                        rgb[(y * w + x) * 3] = row[x * 3 + 2];
                        rgb[(y * w + x) * 3 + 1] = row[x * 3 + 1];
                        rgb[(y * w + x) * 3 + 2] = row[x * 3];
                    }
                }
                bitmap.UnlockBits(data);
            }
            byte[] packed = zlib(rgb);
            doc.writeObject(n, "<< /Type /XObject /Subtype /Image /Width " + w + " /Height " + h
                + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /FlateDecode /Length " + packed.Length + " >>", packed);
        }

        /// <summary>
        /// The zlib format FlateDecode reads: a two-byte header, the deflate data, the Adler-32 sum.
        /// </summary>
        private static byte[] zlib(byte[] data)
        {
            MemoryStream packed = new MemoryStream();
            packed.WriteByte(0x78);
            packed.WriteByte(0x9C);
            using (DeflateStream deflate = new DeflateStream(packed, CompressionMode.Compress, true))
            {
                deflate.Write(data, 0, data.Length);
            }
            uint a = 1, b = 0;
            foreach (byte d in data)
            {
                a = (a + d) % 65521;
                b = (b + a) % 65521;
            }
            uint sum = b << 16 | a;
            packed.Write(new byte[] { (byte)(sum >> 24), (byte)(sum >> 16), (byte)(sum >> 8), (byte)sum }, 0, 4);
            return packed.ToArray();
        }
    }
}
