/*
 * Computes the size of the rotated bounding box, then walks every destination pixel and maps its
 * offset from the new centre back into the source by the inverse rotation. A pixel whose source
 * point falls outside the source is filled white; otherwise each channel comes from Sample. Sample
 * reads one channel at a time, stepping pixelSize bytes between pixels. It picks nearest, bilinear
 * or a 4x4 bicubic blend from the interpolation field, and Clamp keeps every index it reads inside
 * the source.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
	/// <summary>
	/// Rotates clockwise by an angle in degrees about the image centre. The result is just large
	/// enough to hold the whole rotated image (90 and 270 swap width and height); the corners it
	/// adds are white. 8 bpp indexed stays 8 bpp gray, any other format is read and returned as 24
	/// bpp RGB.
	/// </summary>
	public class Rotate : IFilter
	{
		private double angle;
		private InterpolationMethod interpolation;

		public Rotate(double angle)
			: this(angle, InterpolationMethod.NearestNeighbor)
		{
		}

		public Rotate(double angle, InterpolationMethod interpolation)
		{
			this.angle = angle;
			this.interpolation = interpolation;
		}

		public unsafe Bitmap Apply(Bitmap srcImg)
		{
			int width = srcImg.Width;
			int height = srcImg.Height;
			double rad = angle * System.Math.PI / 180;
			double cos = System.Math.Cos(rad);
			double sin = System.Math.Sin(rad);
			// Example: 100 x 50 at 30 degrees gives round(86.6 + 25) = 112 by round(50 + 43.3) =
			// 93.
			int newWidth = (int)System.Math.Round(System.Math.Abs(width * cos) + System.Math.Abs(height * sin));
			int newHeight = (int)System.Math.Round(System.Math.Abs(width * sin) + System.Math.Abs(height * cos));

			PixelFormat fmt = (srcImg.PixelFormat == PixelFormat.Format8bppIndexed) ?
				PixelFormat.Format8bppIndexed : PixelFormat.Format24bppRgb;
			int pixelSize = (fmt == PixelFormat.Format8bppIndexed) ? 1 : 3;
			BitmapData srcData = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, fmt);
			Bitmap dstImg = (fmt == PixelFormat.Format8bppIndexed) ?
				Image.CreateGrayscaleImage(newWidth, newHeight) :
				new Bitmap(newWidth, newHeight, fmt);
			BitmapData dstData = dstImg.LockBits(new Rectangle(0, 0, newWidth, newHeight), ImageLockMode.ReadWrite, fmt);

			byte* src = (byte*)srcData.Scan0.ToPointer();
			int stride = srcData.Stride;
			// Centres are in pixel coordinates, so the middles of both images map onto each other.
			double cx = (width - 1) / 2.0, cy = (height - 1) / 2.0;
			double ncx = (newWidth - 1) / 2.0, ncy = (newHeight - 1) / 2.0;

			for (int y = 0; y < newHeight; y++)
			{
				byte* dst = (byte*)dstData.Scan0.ToPointer() + y * dstData.Stride;
				double dy = y - ncy;
				for (int x = 0; x < newWidth; x++, dst += pixelSize)
				{
					double dx = x - ncx;
					// source point of this destination pixel (the inverse rotation)
					double sx = dx * cos + dy * sin + cx;
					double sy = -dx * sin + dy * cos + cy;
					// Half a pixel of slack keeps points whose nearest source pixel still exists;
					// Sample clamps the ones that fall just past the edge.
					if (sx < -0.5 || sy < -0.5 || sx > width - 0.5 || sy > height - 0.5)
					{
						for (int c = 0; c < pixelSize; c++)
							dst[c] = 255;
						continue;
					}
					for (int c = 0; c < pixelSize; c++)
						dst[c] = Sample(src + c, stride, pixelSize, width, height, sx, sy);
				}
			}

			dstImg.UnlockBits(dstData);
			srcImg.UnlockBits(srcData);
			return dstImg;
		}

		private unsafe byte Sample(byte* src, int stride, int pixelSize, int width, int height, double sx, double sy)
		{
			if (interpolation == InterpolationMethod.NearestNeighbor)
			{
				// Floor(s + 0.5) rounds halves up.
				int nx = Clamp((int)System.Math.Floor(sx + 0.5), width - 1);
				int ny = Clamp((int)System.Math.Floor(sy + 0.5), height - 1);
				return src[ny * stride + nx * pixelSize];
			}
			int x0 = (int)System.Math.Floor(sx);
			int y0 = (int)System.Math.Floor(sy);
			double fx = sx - x0, fy = sy - y0;
			double v = 0;
			// Example: sx = 2.25 gives x0 = 2 and fx = 0.25, so a row value is 0.75 of pixel 2
			// plus 0.25 of pixel 3. Any method other than NearestNeighbor and Bilinear falls to
			// the bicubic loop.
			if (interpolation == InterpolationMethod.Bilinear)
			{
				int x1 = Clamp(x0 + 1, width - 1), y1 = Clamp(y0 + 1, height - 1);
				x0 = Clamp(x0, width - 1);
				y0 = Clamp(y0, height - 1);
				v = (1 - fy) * ((1 - fx) * src[y0 * stride + x0 * pixelSize] + fx * src[y0 * stride + x1 * pixelSize]) +
					fy * ((1 - fx) * src[y1 * stride + x0 * pixelSize] + fx * src[y1 * stride + x1 * pixelSize]);
			}
			else
			{
				// Blends the 4 x 4 pixels from (x0 - 1, y0 - 1) to (x0 + 2, y0 + 2), each weighted
				// by BiCubicKernel of its distance along each axis.
				for (int n = -1; n < 3; n++)
				{
					float k1 = Interpolation.BiCubicKernel((float)(fy - n));
					int yy = Clamp(y0 + n, height - 1);
					for (int m = -1; m < 3; m++)
						v += k1 * Interpolation.BiCubicKernel((float)(m - fx)) * src[yy * stride + Clamp(x0 + m, width - 1) * pixelSize];
				}
			}
			// Adding 0.5 before the byte cast truncates rounds to the nearest level, and the
			// result is clamped to 0..255.
			return (byte)System.Math.Max(0, System.Math.Min(255, v + 0.5));
		}

		private static int Clamp(int v, int max)
		{
			return (v < 0) ? 0 : ((v > max) ? max : v);
		}
	}
}
