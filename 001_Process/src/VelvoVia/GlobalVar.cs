namespace VelvoVia
{
    /// <summary>
    /// The PDF and TIFF optimizer settings shared by the program, loaded from MD-Setting.XML by
    /// frmPDFOption.
    /// </summary>
    public class GlobalVar
    {
        public static MultiDocManType.PDFOptimizer PdfOpz;
        public static MultiDocManType.TIFFOptimizer TiffOpz;
    }
}
