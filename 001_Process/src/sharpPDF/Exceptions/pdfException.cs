/*
 * Wraps an error message together with the exception that caused it.
 */
using System;
using sharpPDF;

namespace sharpPDF.Exceptions
{
    public class pdfException : Exception
    {
        public pdfException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }
}
