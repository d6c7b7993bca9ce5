using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
	using Math = System.Math;
	/// <summary>
	/// Difference Edge Detector
	/// </summary>
	/// 
	/// <remarks>The filter searches for the maximum difference between
	/// opposite pixels of neighbor pixels:
	/// <code>
	/// | 1 | 2 | 3 |
	/// | 4 | x | 4 |
	/// | 3 | 2 | 1 |
	/// </code>
	/// </remarks>
	public class DifferenceEdgeDetector : IFilter
	{
		/// <summary>
		/// Apply filter
		/// </summary>
		public unsafe Bitmap Apply( Bitmap srcImg )
		{
			// get image dimension
			int width = srcImg.Width;
			// Border rows and columns are never written; only pixels with all eight neighbours get
			// a value.
			int height = srcImg.Height;

			bool needConvert = false;
			IFilter	filter;

			// check pixel format
			if ( srcImg.PixelFormat != PixelFormat.Format8bppIndexed )
			{
				needConvert = true;
				// convert image to grayscale
				filter = new GrayscaleRMY( );
				// The grayscale copy replaces srcImg locally; the caller's bitmap is left
				// unchanged and the copy is disposed at the end.
				srcImg = filter.Apply( srcImg );
			}

			// lock source bitmap data
			BitmapData srcData = srcImg.LockBits( new Rectangle( 0, 0, width, height ),
				ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed );
			// create destination image
			Bitmap dstImg = Image.CreateGrayscaleImage( width, height );
			// lock destination bitmap data
			BitmapData dstData = dstImg.LockBits( new Rectangle( 0, 0, width, height ),
				ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed );

			// One row in bytes, so src[-offset] and src[offset] are the pixels above and below.
			int offset	= srcData.Stride;
			int offsetN = srcData.Stride - width;
			int wm1 = width - 1;
			int hm1 = height - 1;
			int maxDiff;
			int diff;

			byte * src = (byte *) srcData.Scan0.ToPointer( );
			byte * dst = (byte *) dstData.Scan0.ToPointer( );

			src += offset;
			dst += offset;

			// check each pixel
			for ( int y = 1; y < hm1; y ++ )
			{
				src ++;
				dst ++;

				for ( int x = 1; x < wm1; x ++, src++, dst++ )
				{
					maxDiff = 0;

					// 1 * *
					// * x *
					// * * 1
					diff = Math.Abs( src[-offset - 1] - src[offset + 1] );
					if ( diff > maxDiff ) maxDiff = diff;

					// * * 1
					// * x *
					// 1 * *
					diff = Math.Abs( src[-offset + 1] - src[offset - 1] );
					if ( diff > maxDiff ) maxDiff = diff;

					// * 1 *
					// * x *
					// * 1 *
					diff = Math.Abs( src[-offset] - src[offset] );
					if ( diff > maxDiff ) maxDiff = diff;

					// * * *
					// 1 x 1
					// * * *
					diff = Math.Abs( src[-1] - src[1] );
					if ( diff > maxDiff ) maxDiff = diff;

					// put max value
					*dst = (byte) maxDiff;
				}
				// After the inner loop src sits on the last column; stride - width + 1 moves it to
				// column 0 of the next row, and the next pass steps to column 1.
				src += offsetN + 1;
				dst += offsetN + 1;
			}

			// unlock images
			dstImg.UnlockBits( dstData );
			srcImg.UnlockBits( srcData );

			// free temporary image
			if ( needConvert )
			{
				srcImg.Dispose( );
			}

			// return final image
			return dstImg;
		}
	}
}
