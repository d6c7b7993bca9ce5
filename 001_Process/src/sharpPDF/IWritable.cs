namespace sharpPDF
{
    /// <summary>
    /// A part of a document that gives its own text.
    /// </summary>
    public interface IWritable
    {
        string getText();
    }
}
