using System.Collections.Generic;
using System.IO;
using System.Text;

namespace sharpPDF
{
    /// <summary>
    /// A PDF document: pages added in order, written out by createPDF.
    /// </summary>
    public class pdfDocument
    {
        private string _title;
        private string _author;
        private List<pdfPage> _pages = new List<pdfPage>();
        private Stream _out;
        private Dictionary<int, long> _offsets = new Dictionary<int, long>();

        public pdfDocument(string title, string author)
        {
            _title = title;
            _author = author;
        }

        /// <summary>
        /// Adds an A4 page (595 x 842 points).
        /// </summary>
        public pdfPage addPage()
        {
            return addPage(842, 595);
        }

        public pdfPage addPage(int height, int width)
        {
            pdfPage page = new pdfPage(height, width);
            _pages.Add(page);
            return page;
        }

        /// <summary>
        /// Writes the document to outFile. Objects 1 to 3 are the catalog, the page tree and the
        /// document information; each page's objects follow.
        /// </summary>
        public void createPDF(string outFile)
        {
            using (_out = new FileStream(outFile, FileMode.Create, FileAccess.Write))
            {
                _offsets.Clear();
                write("%PDF-1.4\n");
                StringBuilder kids = new StringBuilder();
                int next = 4;
                foreach (pdfPage page in _pages)
                {
                    kids.Append(next + " 0 R ");
                    next = page.writePage(this, next);
                }
                writeObject(1, "<< /Type /Catalog /Pages 2 0 R >>", null);
                writeObject(2, "<< /Type /Pages /Kids [" + kids + "] /Count " + _pages.Count + " >>", null);
                writeObject(3, "<< /Title " + textString(_title) + " /Author " + textString(_author) + " >>", null);
                long xref = _out.Position;
                write("xref\n0 " + next + "\n0000000000 65535 f \n");
                for (int i = 1; i < next; i++)
                {
                    write(_offsets[i].ToString("0000000000") + " 00000 n \n");
                }
                write("trailer\n<< /Size " + next + " /Root 1 0 R /Info 3 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            }
        }

        /// <summary>
        /// Writes object number n: the dictionary, followed by the stream when data is given.
        /// </summary>
        internal void writeObject(int n, string dictionary, byte[] data)
        {
            _offsets[n] = _out.Position;
            write(n + " 0 obj\n" + dictionary + "\n");
            if (data != null)
            {
                write("stream\n");
                _out.Write(data, 0, data.Length);
                write("\nendstream\n");
            }
            write("endobj\n");
        }

        private void write(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            _out.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Any text as a hex string in UTF-16BE with its byte order mark.
        /// </summary>
        private static string textString(string text)
        {
            StringBuilder hex = new StringBuilder("<FEFF");
            foreach (byte b in Encoding.BigEndianUnicode.GetBytes(text ?? ""))
            {
                hex.Append(b.ToString("X2"));
            }
            return hex.Append(">").ToString();
        }
    }
}
