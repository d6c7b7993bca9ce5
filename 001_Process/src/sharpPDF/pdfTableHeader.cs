using System;
using sharpPDF.Exceptions;

namespace sharpPDF
{
	/// <summary>
    /// Summary description for pdfTableHeader.
    /// </summary>
    public class pdfTableHeader : pdfTableRow
    {
        #region constructors

        /// <summary>
        /// Create an new pdfTableheader
        /// </summary>
        internal pdfTableHeader() : base() { }

        #endregion constructors

        #region methods

        /// <summary>
        /// Add a new column to the header
        /// </summary>
        /// <param name="newColumn"></param>
        public void addColumn(pdfTableColumn newColumn)
        {
            // Accepted columns go into the _cols list inherited from pdfTableRow, so they set the
            // layout of rows later built from this header.
            if(Type.GetType("sharpPDF.pdfTableColumn").IsInstanceOfType(newColumn))
            {
                _cols.Add(newColumn);
            }
            else
            {
                throw new pdfIncorrectColumnException();
            } 
        }
        #endregion methods


    }
}
