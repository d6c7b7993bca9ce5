/*
 * Callback signature reporting progress as a part number against a total.
 */
namespace Gios.Pdf.SplitMerge
{
    public delegate void ProgressDelegate(int part, int total);
}
