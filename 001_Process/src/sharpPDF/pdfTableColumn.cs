namespace sharpPDF
{
    /// <summary>
    /// One column of a table row: its text, alignment and size.
    /// </summary>
    public class pdfTableColumn
    {
        private string _text;
        private Enumerators.columnAlign _columnAlign;
        private Enumerators.columnSize _columnSize;

        public Enumerators.columnAlign columnAlign { get { return _columnAlign; } }
        public Enumerators.columnSize columnSize { get { return _columnSize; } }

        public pdfTableColumn(string text, Enumerators.columnAlign align, Enumerators.columnSize size)
        {
            _text = text;
            _columnAlign = align;
            _columnSize = size;
        }
    }
}
