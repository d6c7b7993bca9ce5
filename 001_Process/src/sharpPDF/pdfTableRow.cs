/*
 * Holds a table row's cells as pdfTableColumn objects in an ArrayList, with bounds-checked indexed
 * access and enumeration over them.
 */
using System;
using System.Collections;
using sharpPDF.Exceptions;

namespace sharpPDF
{
	/// <summary>
	/// Summary description for pdfTableRow.
	/// </summary>
	
	public class pdfTableRow : IWritable,IEnumerable
	{
		protected ArrayList _cols = new ArrayList();

		internal pdfTableRow()
		{

		}

		/// <summary>
		/// Copies each header column's alignment and size into a new column with empty text, so the
		/// row matches the header's layout.
		/// </summary>
		internal pdfTableRow(pdfTableHeader tableHeader)
		{
			foreach(pdfTableColumn mt in tableHeader)
			{
				_cols.Add(new pdfTableColumn("",mt.columnAlign,mt.columnSize));
			}
		}

		public pdfTableColumn this[int index]
		{
			get
			{
				// Out-of-range indexes raise pdfBadColumnIndexException instead of ArrayList's own
				// exception.
				if ( (index<0) || (index>=_cols.Count) ) 
				{
					throw new pdfBadColumnIndexException();
				}
				return(pdfTableColumn)_cols[index];
			}
			set
			{
				if ( (index<0) || (index>=_cols.Count) ) 
				{
					throw new pdfBadColumnIndexException();
				}
				_cols[index] = value;
			}
		}		

		public int columnsCount
		{
			get
			{
				return(_cols.Count);
			}
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return(_cols.GetEnumerator());
		}

		public string getText()
		{
			return(null);
		}

	}
}
