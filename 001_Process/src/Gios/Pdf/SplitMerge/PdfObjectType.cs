/*
 * Classifies PDF objects; UnKnown is zero, so it is the default.
 */
namespace Gios.Pdf.SplitMerge
{
    enum PdfObjectType
    {
        UnKnown,
        Stream,
        Page,
        Other,        
    }
}
