/*
 * Converts a 24bpp RGB or 8bpp indexed bitmap into a packed one-bit-per-pixel image by comparing
 * each gray level against a threshold. Apply first turns RGB input into a gray copy through
 * GrayscaleBT709. It then either computes one global threshold from ImageStatistics via
 * GetGlobalThreshold, or, in local modes, asks GetLocalThreshold for a per-pixel threshold taken
 * from a square window. The chosen value is written to the Threshold field, so it carries over
 * between calls to Apply on the same instance.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Process.Math;

namespace Process.Imaging.Filters
{
	public class BlackAndWhite : IFilter
	{
		/// <summary>
		/// Pixels darker than TMIN or brighter than TMAX skip the window scan in local mode, and
		/// every local threshold is clamped into [TMIN, TMAX].
		/// </summary>
		const int TMAX = 190;
		const int TMIN = 60;
		private ThresholdMethod thresholdMethod;

		private int Threshold = 128;
        private int LocalSize = 10;

		public BlackAndWhite( )
		{
			
		}

		public BlackAndWhite(int vThreshold )
		{
			this.Threshold = vThreshold;
		}

		public BlackAndWhite(int vThreshold, ThresholdMethod vThresholdMethod )
		{
			this.Threshold = vThreshold;
			thresholdMethod = vThresholdMethod;
		}

		public BlackAndWhite(int vThreshold, ThresholdMethod vThresholdMethod, int vLocalSize )
		{
			this.Threshold = vThreshold;
			thresholdMethod = vThresholdMethod;
			LocalSize = vLocalSize;
		}

		#region nested functions
		/// <summary>
		/// Only the three global methods produce a statistic, and any other method returns 128; for
		/// GlobalMaxMin with gray Max 200 and Min 40, the result is (200+40)&gt;&gt;1 = 120.
		/// </summary>
		private int GetGlobalThreshold( ImageStatistics imgStat, PixelFormat pixelFormat )
		{
			int threshold = 128;

			switch( thresholdMethod )
			{
				case ThresholdMethod.GlobalMedian:
					return imgStat.Gray.Median;

				case ThresholdMethod.GlobalMean:
					return (int)imgStat.Gray.Mean;

				case ThresholdMethod.GlobalMaxMin:
					return ( imgStat.Gray.Max + imgStat.Gray.Min ) >> 1;
			}
			return threshold;
		}

        /// <summary>
        /// Builds a 256-bin histogram of a LocalSize by LocalSize window around (x, y), reading one
        /// byte per pixel at j*Stride+i, so the data must be 8 bits per pixel.
        /// </summary>
        private unsafe int GetLocalThreshold(BitmapData imgData, int x, int y)
		{
			int threshold = 128;
			int xt = LocalSize / 2;
			int yt = LocalSize / 2;
            int iWidth = imgData.Width;
            int iHeight = imgData.Height;
		    

			// With LocalSize 10 the window starts 5 pixels up and left of the pixel; at x = 3,
			// startX becomes -2 and is clamped to 0.
			int startY = y - yt;
			int startX = x - xt;
            
			if (startX < 0)
				startX = 0;

			if (startY < 0)
				startY = 0;

			if ((startX + xt) > (iWidth - LocalSize))
				startX = iWidth - LocalSize;

			if ((startY + yt) > (iHeight - LocalSize))
				startY = iHeight - LocalSize;

			int[] curHist = new int[256];
		
            byte* img = (byte*)imgData.Scan0.ToPointer();
			for (int j = startY; j < (startY + LocalSize); j++) 
			{
				for (int i = startX; i < (startX + LocalSize); i++) 
				{
					int v = j * imgData.Stride + i;
					curHist[img[v]]++;
				}
			}


			switch (thresholdMethod)
			{
                case ThresholdMethod.LocalMedian:
			        threshold = Statistics.Median(curHist);
					break;

				case ThresholdMethod.LocalMean:
					threshold = (int)Statistics.Mean(curHist);
					break;

				case ThresholdMethod.LocalMaxMin:
                    HistogramMaxMin hmm = new HistogramMaxMin( curHist );
					threshold = ( hmm.Max + hmm.Min ) >> 1;
					break;
			}
		
			// Scales the window statistic to 92.5 percent and then clamps it: a local median of
			// 150 gives 138, while a median of 50 gives 46 and is raised to TMIN, 60.
			threshold = (int)(threshold * 0.925f);

			if( threshold < TMIN )
				threshold = TMIN;

			if( threshold > TMAX )
				threshold = TMAX;

			return threshold;
		}
		#endregion

        public unsafe Bitmap Apply(Bitmap srcImg)
		{
			if( srcImg.PixelFormat != PixelFormat.Format24bppRgb && srcImg.PixelFormat != PixelFormat.Format8bppIndexed )
				throw new ArgumentException();

            IFilter grayFilter;
			// Keeps the caller's bitmap so that the gray copy made below can be told apart from it
			// and disposed.
			Bitmap input = srcImg;

			if( srcImg.PixelFormat == PixelFormat.Format24bppRgb )
			{
                grayFilter = new GrayscaleBT709();
					srcImg = grayFilter.Apply( srcImg );
			}

			int width = srcImg.Width;
			int height = srcImg.Height;


			ImageStatistics imgStat;
			if( thresholdMethod == ThresholdMethod.GlobalMaxMin ||
				thresholdMethod == ThresholdMethod.GlobalMean ||
				thresholdMethod == ThresholdMethod.GlobalMedian )
			{
				imgStat = new ImageStatistics( srcImg );
				this.Threshold = GetGlobalThreshold( imgStat, srcImg.PixelFormat );
			}

			BitmapData srcImgData = srcImg.LockBits( new Rectangle( 0, 0, width, height ), ImageLockMode.ReadOnly, srcImg.PixelFormat );
			Bitmap BWImg = Image.CreateBlackWhiteImage( width, height );
			BitmapData BWImgData = BWImg.LockBits( new Rectangle( 0, 0, width, height ), ImageLockMode.ReadWrite, BWImg.PixelFormat  );

			if( srcImg.PixelFormat == PixelFormat.Format8bppIndexed ) 
			{
				int srcOffset = srcImgData.Stride - width;
                int dstOffset = (int)(BWImgData.Stride - width * 0.125);

				byte* srcImgPix, BWImgPix;
				srcImgPix = (byte*)srcImgData.Scan0.ToPointer();
				BWImgPix = (byte*)BWImgData.Scan0.ToPointer();

				for( int y = 0; y < height; y++ )
				{
					for( int x = 0; x < width; x++ )
					{
						// Eight pixels share one output byte, so the destination pointer moves on
						// at each multiple of 8, except at the very first pixel, where it already
						// points at byte 0.
						if( x % 8 == 0)
						{
							if( x > 0 || y > 0 )
								BWImgPix++;
						}

                        // Very dark or very bright pixels get a fixed threshold that decides them
                        // without a window scan: a value under 60 is compared with 190 and stays
                        // 0, and a value over 190 is compared with 60 and is set.
                        if (thresholdMethod == ThresholdMethod.LocalMaxMin || thresholdMethod == ThresholdMethod.LocalMean || thresholdMethod == ThresholdMethod.LocalMedian)
                        {
                            if (*srcImgPix < TMIN)
                                Threshold = TMAX;
                            else if (*srcImgPix > TMAX)
                                Threshold = TMIN;
                            else
                                Threshold = GetLocalThreshold(srcImgData, x, y);
                        }

                        

						// Pixel 0 of each group of eight goes in the most significant bit: x = 10
						// gives 10 & 7 = 2 and a mask of 128 >> 2 = 32.
						if ( *srcImgPix >= Threshold ) //set bit to one
						{
							*BWImgPix = (byte)(*BWImgPix | (byte)(128 >> (x & 7)));
						}

						srcImgPix++;
						
					}
					srcImgPix += srcOffset;
					BWImgPix += dstOffset;
				}
			}

			BWImg.UnlockBits( BWImgData );
			srcImg.UnlockBits( srcImgData );
			// The grayscale copy made from a 24bpp input is not needed any more.
			if( srcImg != input )
				srcImg.Dispose();

			return BWImg;
		}

	}
}
