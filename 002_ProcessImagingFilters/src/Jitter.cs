using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
	using Math = System.Math;
	/// <summary>
	/// Jitter
	/// </summary>
	public class Jitter : IFilter
	{
		/// <summary>
		/// Radius
		/// </summary>
		public int Radius
		{
			get { return radius; }
			// Clamped to 1..10, so 0 becomes 1 and 25 becomes 10.
			set { radius = Math.Max( 1, Math.Min( 10, value ) ); }
		}
	    /// <summary>
	    /// Copy before
	    /// </summary>
		public bool CopyBefore
		{
			get { return copyBefore; }
			set { copyBefore = value; }
		}

		private int			radius = 2;
		private bool		copyBefore = true;

		/// <summary>
		/// Constructor
		/// </summary>
		public Jitter( )
		{}

		/// <summary>
		/// Constructor
		/// </summary>
		public Jitter( int radius )
		{
			this.Radius = radius;
		}

		/// <summary>
		/// Apply filtering
		/// </summary>

		public unsafe Bitmap Apply( Bitmap srcImg )
		{
			// get image dimension
			int width = srcImg.Width;
			// Each output pixel takes the value of a random source pixel up to radius away on each
			// axis; the source is only read.
			int height = srcImg.Height;

			// check pixelformat
			PixelFormat	pixelFormat =
				// grayscale
				( srcImg.PixelFormat == PixelFormat.Format8bppIndexed ) ?
				PixelFormat.Format8bppIndexed :
				// RGB
				PixelFormat.Format24bppRgb;
			// lock source image bitmap data
			BitmapData srcData = srcImg.LockBits(
				new Rectangle( 0, 0, width, height ),
				ImageLockMode.ReadOnly, pixelFormat );

			// create new image
			Bitmap dstImg = ( srcData.PixelFormat == PixelFormat.Format8bppIndexed ) ?
				Image.CreateGrayscaleImage( width, height ) :
				new Bitmap( width, height, pixelFormat );

			// lock destination image bitmap data
			BitmapData dstData = dstImg.LockBits(
				new Rectangle( 0, 0, width, height ),
				ImageLockMode.ReadWrite, pixelFormat );

			int pixelSize = ( srcData.PixelFormat == PixelFormat.Format8bppIndexed ) ? 1 : 3;
			int offset = srcData.Stride - width * pixelSize;
			int	x, y;
			// Number of possible offsets per axis; with radius 2, Next(5) yields 0..4 and
			// subtracting 2 gives -2..2.
			int dbl_radius = radius * 2 + 1;

			// Seeded from the clock, so repeated calls generally give different results.
			Random rand = new Random( );

			byte * src = (byte *) srcData.Scan0.ToPointer( );
			byte * dst = (byte *) dstData.Scan0.ToPointer( );
			byte * p;

			// copy before
			if ( copyBefore )
			{
				// Pixels whose random neighbour falls outside the image are skipped, so this copy
				// is what gives them their original value.
				Win32.memcpy( dst, src, srcData.Stride * height );
			}

			// process each pixel
			for ( int i = 0; i < height; i ++ )
			{
				for ( int j = 0; j < width; j ++ )
				{
					// find pixel to get
					x = j + rand.Next( dbl_radius ) - radius;
					y = i + rand.Next( dbl_radius ) - radius;
					// check if it is inside
					if ( ( x >= 0 ) && ( y >= 0 ) && ( x < width ) && ( y < height ) )
					{
						// get source pixel address
						p = src + y * srcData.Stride + x * pixelSize;
						// copy pixel data
						for ( int b = 0; b < pixelSize; b++, dst++, p++ )
							*dst = *p;
					}
					else
					{
						// just skip
						dst += pixelSize;
					}
				}
				// Skips the padding bytes at the end of each row.
				dst += offset;
			}

			// unlock both images
			dstImg.UnlockBits( dstData );
			srcImg.UnlockBits( srcData );

			return dstImg;
		}
	}
}
