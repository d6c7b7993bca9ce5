namespace sharpPDF.Exceptions
{
    /// <summary>
    /// A table column index outside the row.
    /// </summary>
    public class pdfBadColumnIndexException : pdfException
    {
        public pdfBadColumnIndexException()
            : base("Column index out of range", null)
        {
        }
    }
}
