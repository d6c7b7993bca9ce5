/*
 * Builds PDF files from image files, adding one page for each image, through pdfDocument and
 * pdfPage.
 */
using sharpPDF;

namespace sharpPDF
{
    public class PDFGenerator
    {
        /// <summary>
        /// Constructing this class writes a PDF to a fixed path, then joins every file found in a
        /// fixed folder into a second PDF.
        /// </summary>
        public PDFGenerator()
        {
            pdfDocument newDoc = new pdfDocument("Sample Application", "Me");
            pdfPage p1 = newDoc.addPage();
            p1.addImage("sample.jpg", 0, 0, p1.height, p1.width);
            p1 = newDoc.addPage();
            newDoc.createPDF(@"D:\d.pdf");
             
            string [] inp=System.IO.Directory.GetFiles(@"D:\imagesource");
            JoinPDFStretchA4(inp,@"d:\pdf.pdf","title","author");
        }

        public void JoinPDFStretchA4(string [] filepath,string targetfile,string title,string author)
        {
            // An empty array returns without creating or writing any file; a null array throws at
            // the Length check.
            if (filepath.Length < 1) return;
            pdfDocument pdf = new pdfDocument(title, author);
            pdfPage p; 
            foreach (string s in filepath)
            {
                p = pdf.addPage();
                p.addImage(s, 0, 0, p.height, p.width);          
            }
	         pdf.createPDF(targetfile);
        }

        public void JoinPDFStretch(string[] filepath, string targetfile, string title, string author,int w,int h)
        {
            if (filepath.Length < 1) return;
            pdfDocument pdf = new pdfDocument(title, author);
            pdfPage p;
            foreach (string s in filepath)
            {
                // The page size passes h before w; each image is then added at the origin with the
                // page's height and width values.
                p = pdf.addPage(h, w );
                p.addImage(s, 0, 0, p.height, p.width);
            }
            pdf.createPDF(targetfile);  
        }



    }

}
