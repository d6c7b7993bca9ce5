namespace sharpPDF.Exceptions
{
    /// <summary>
    /// An object given as a table column that is not a pdfTableColumn.
    /// </summary>
    public class pdfIncorrectColumnException : pdfException
    {
        public pdfIncorrectColumnException()
            : base("Incorrect column type", null)
        {
        }
    }
}
