/*
 * Groups the settings types for TIFF and PDF image output: a quality scale, compression choices
 * for colour, grayscale and monochrome images per format, and a downsampling mode. Each image kind
 * has a struct holding a downsampling mode, two short pixel-per-inch fields and a compression
 * choice, and the PDF colour and grayscale ones add a quality. TIFFOptimizer and PDFOptimizer
 * bundle the three kinds for one format into a single value.
 */
namespace VelvoVia
{
    public class MultiDocManType
    {
        /// <summary>
        /// Members carry explicit values, so casting a Quality to int gives 40, 60, 80 or 100; a
        /// zero-initialised Quality field holds 0, which matches no named member.
        /// </summary>
        public enum Quality { Low = 40, Medium = 60, High = 80, Maximum = 100 };

        public enum TiffColorCompress { None, LZW }
        public enum TiffGrayscaleCompress { None, LZW }
        public enum TiffMonochromeCompress { None, LWZ, CCITT_G3, CCITT_G4 }

        public enum PdfColorCompress { None, JPEG };
        public enum PdfGrayscaleCompress { None, JPEG };
        public enum PdfMonochromeCompress { None, LWZ, CCITT_G3, CCITT_G4 }

        /// <summary>
        /// Off is member 0, so a zero-initialised settings struct starts with downsampling off.
        /// </summary>
        public enum Downsample { Off, AverageDownsamplingTo, SubsamplingTo, BiLinearDownsamplingTo }

        /// <summary>
        /// As structs, these settings are copied on assignment; a new instance has zeroed shorts
        /// and the first enum member, None or Off, in each enum field.
        /// </summary>
        public struct TIFFColorOptimize
        {
            public Downsample downsampling;
            public short ppiReduce;
            public short ppiAbove;
            public TiffColorCompress colorCompress;
        }
        public struct TIFFGrayscaleOptimize
        {
            public Downsample downsampling;
            public short ppiReduce;
            public short ppiAbove;
            public TiffGrayscaleCompress grayscaleCompress;
        }
        public struct TIFFMonochromeOptimize
        {
            public Downsample downsampling;
            public short ppiReduce;
            public short ppiAbove;
            public TiffMonochromeCompress monochromeCompress;
        }
        public struct TIFFOptimizer
        {
            public TIFFColorOptimize color;
            public TIFFGrayscaleOptimize grayscale;
            public TIFFMonochromeOptimize monochrome;
        }

        public struct PDFColorOptimize
        {
            public Downsample downsampling;
            public short ppiReduce;
            public short ppiAbove;
            public PdfColorCompress colorCompress;
            public Quality quality;
        }
        public struct PDFGrayscaleOptimize
        {
            public Downsample downsampling;
            public short ppiReduce;
            public short ppiAbove;
            public PdfGrayscaleCompress grayscaleCompress;
            public Quality quality;
        }
        public struct PDFMonochromeOptimize
        {
            public Downsample downsampling;
            public short ppiReduce;
            public short ppiAbove;
            public PdfMonochromeCompress monochromeCompress;
        }
        public struct PDFOptimizer
        {
            public PDFColorOptimize color;
            public PDFGrayscaleOptimize grayscale;
            public PDFMonochromeOptimize monochrome;
        }
    }
}
