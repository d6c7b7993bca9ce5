using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
	/// <summary>
	/// Level
	/// </summary>
	class Level : IFilter
	{
		/// <summary>
		/// The constructor stores both values as given, with no range or order check.
		/// </summary>
		private int n_min = 0;
		private int n_max = 255;

		/// <summary>
		/// Constructor
		/// </summary>
		public Level( )
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public Level( int dataMin, int dataMax )
		{
			n_min = dataMin;
			n_max = dataMax;
		}

		/// <summary>
		/// 閾値処理
		/// </summary>
		public unsafe Bitmap Apply( Bitmap srcImg )
		{
			// get source image size
			int width = srcImg.Width;
			int height = srcImg.Height;

			PixelFormat srcPixelFormat = srcImg.PixelFormat;

			// Only 24bpp RGB input is accepted; any other format, including 8bpp grayscale, throws
			// before anything is locked.
			if ( srcPixelFormat != PixelFormat.Format24bppRgb )
			{
				throw new ArgumentException( );
			}

			// lock source bitmap data
			BitmapData srcData = srcImg.LockBits( new Rectangle( 0, 0, width, height ),
				ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb );

			// create new image
			Bitmap dstImg = Image.CreateGrayscaleImage( width, height );
			// lock destination bitmap data
			BitmapData dstData = dstImg.LockBits( new Rectangle( 0, 0, width, height ),
				ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed );

			int srcPixelSize = 3;

			// Source rows hold 3 bytes per pixel and destination rows 1, so each side skips its
			// own row padding.
			int srcOffset = srcData.Stride - width * srcPixelSize;
			int dstOffset = dstData.Stride - width;

			// 8bit 1ch image

			// pointer to source pixels
			byte * src = (byte *) srcData.Scan0.ToPointer( );

			// pointer to destination pixels
			byte * dst = (byte *) dstData.Scan0.ToPointer( );

			if ( srcPixelFormat == PixelFormat.Format24bppRgb )
			{
				// for each line
				for ( int y = 0; y < height; y++ )
				{
					// for each pixel
					for ( int x = 0; x < width; x++, src += srcPixelSize, dst += 1 )
					{
					}
					src += srcOffset;
					dst += dstOffset;
				}
			}

			// unlock image
			dstImg.UnlockBits( dstData );
			srcImg.UnlockBits( srcData );

			// return final image
			return dstImg;
		}
	}
}
