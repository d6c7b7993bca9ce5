/*
 * Reads the gray levels into a float array, then passes them through a chain of full-size arrays,
 * each built from the one before it. The blur goes through tmp into smooth, the gradient into mag
 * and dir, the kept maxima into thin and the final marks into edges. All arrays are indexed as y *
 * width + x. A grayscale copy made for a colour source is disposed once its levels are read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
	/// <summary>
	/// Canny edge detector: Gaussian smoothing (5x5, sigma 1.4), Sobel gradients, thinning to the
	/// local maxima along the gradient, then hysteresis (edges start above HighThreshold and follow
	/// neighbours above LowThreshold). Returns a new 8 bpp image, edges 255 and the rest 0; non-8 bpp
	/// sources are taken through GrayscaleBT709. The two-pixel frame is never an edge.
	/// </summary>
	public class CannyEdgeDetector : IFilter
	{
		private const int LowThreshold = 20;
		private const int HighThreshold = 100;

		public unsafe Bitmap Apply(Bitmap srcImg)
		{
			Bitmap input = srcImg;
			if (srcImg.PixelFormat != PixelFormat.Format8bppIndexed)
				srcImg = new GrayscaleBT709().Apply(srcImg);
			int width = srcImg.Width;
			int height = srcImg.Height;

			float[] gray = new float[width * height];
			BitmapData srcData = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
			for (int y = 0; y < height; y++)
			{
				byte* src = (byte*)srcData.Scan0.ToPointer() + y * srcData.Stride;
				for (int x = 0; x < width; x++)
					gray[y * width + x] = src[x];
			}
			srcImg.UnlockBits(srcData);
			// Only the copy made by GrayscaleBT709 is disposed; an 8 bpp source is the caller's
			// bitmap and is left alone.
			if (srcImg != input)
				srcImg.Dispose();

			// Gaussian smoothing
			float[] kernel = new float[5];
			float ksum = 0;
			// For offsets -2..2 the weights are about 0.36, 0.78, 1, 0.78, 0.36 (sum about 3.27);
			// dividing by ksum keeps flat areas at their level.
			for (int i = 0; i < 5; i++)
				ksum += kernel[i] = (float)System.Math.Exp(-(i - 2) * (i - 2) / (2 * 1.4 * 1.4));
			float[] tmp = new float[width * height];
			float[] smooth = new float[width * height];
			// Horizontal pass into tmp, then vertical pass into smooth; offsets past an edge are
			// clamped, so edge pixels repeat.
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
				{
					float s = 0;
					for (int i = 0; i < 5; i++)
						s += kernel[i] * gray[y * width + System.Math.Max(0, System.Math.Min(width - 1, x + i - 2))];
					tmp[y * width + x] = s / ksum;
				}
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
				{
					float s = 0;
					for (int i = 0; i < 5; i++)
						s += kernel[i] * tmp[System.Math.Max(0, System.Math.Min(height - 1, y + i - 2)) * width + x];
					smooth[y * width + x] = s / ksum;
				}

			// Sobel gradient magnitude and direction (0: horizontal, 1: 45, 2: vertical, 3: 135 degrees)
			float[] mag = new float[width * height];
			byte[] dir = new byte[width * height];
			for (int y = 1; y < height - 1; y++)
				for (int x = 1; x < width - 1; x++)
				{
					int p = y * width + x;
					float gx = smooth[p - width + 1] + 2 * smooth[p + 1] + smooth[p + width + 1]
						- smooth[p - width - 1] - 2 * smooth[p - 1] - smooth[p + width - 1];
					float gy = smooth[p + width - 1] + 2 * smooth[p + width] + smooth[p + width + 1]
						- smooth[p - width - 1] - 2 * smooth[p - width] - smooth[p - width + 1];
					mag[p] = (float)System.Math.Sqrt(gx * gx + gy * gy);
					double a = System.Math.Atan2(gy, gx) * 180 / System.Math.PI;
					// Folding into 0..180 keeps only the orientation; the +22.5 and /45 round to
					// the nearest 45 degrees, and % 4 sends 157.5..180 back to 0 (a = 170 gives
					// 4.27, so 4 % 4 = 0).
					if (a < 0)
						a += 180;
					dir[p] = (byte)(((int)((a + 22.5) / 45)) % 4);
				}

			// thinning: keep only maxima across the edge
			float[] thin = new float[width * height];
			for (int y = 2; y < height - 2; y++)
				for (int x = 2; x < width - 2; x++)
				{
					int p = y * width + x;
					// d is the index step to the neighbour along the gradient (left/right,
					// down-right diagonal, up/down, down-left); p - d is the opposite one.
					int d = (dir[p] == 0) ? 1 : (dir[p] == 1) ? width + 1 : (dir[p] == 2) ? width : width - 1;
					// >= on one side and > on the other means that of two equal neighbouring
					// magnitudes only one can survive.
					if (mag[p] >= mag[p - d] && mag[p] > mag[p + d])
						thin[p] = mag[p];
				}

			// hysteresis
			byte[] edges = new byte[width * height];
			Stack<int> stack = new Stack<int>();
			// Marking a pixel before pushing it puts each pixel on the stack at most once.
			// Neighbour indexes are not bounds-checked; this rests on thin being zero in the
			// two-pixel frame, so no pushed pixel lies within two pixels of the edge.
			for (int p = 0; p < thin.Length; p++)
			{
				if (thin[p] < HighThreshold || edges[p] != 0)
					continue;
				edges[p] = 255;
				stack.Push(p);
				while (stack.Count > 0)
				{
					int q = stack.Pop();
					int qx = q % width, qy = q / width;
					for (int ny = qy - 1; ny <= qy + 1; ny++)
						for (int nx = qx - 1; nx <= qx + 1; nx++)
						{
							int n = ny * width + nx;
							if (edges[n] == 0 && thin[n] >= LowThreshold)
							{
								edges[n] = 255;
								stack.Push(n);
							}
						}
				}
			}

			Bitmap dstImg = Image.CreateGrayscaleImage(width, height);
			BitmapData dstData = dstImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);
			// Copied row by row because Stride can be larger than width.
			for (int y = 0; y < height; y++)
			{
				byte* dst = (byte*)dstData.Scan0.ToPointer() + y * dstData.Stride;
				for (int x = 0; x < width; x++)
					dst[x] = edges[y * width + x];
			}
			dstImg.UnlockBits(dstData);
			return dstImg;
		}
	}
}
