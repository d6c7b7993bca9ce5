using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
	/// <summary>
	/// Grayscale by the BT.709 weights (0.2125 R + 0.7154 G + 0.0721 B). Any format but 8 bpp
	/// indexed is read as 24 bpp RGB; the result is a new 8 bpp grayscale image. An 8 bpp source is
	/// taken as already gray and comes back as a copy.
	/// </summary>
	public class GrayscaleBT709 : IFilter
	{
		private readonly float cr;
		private readonly float cg;
		private readonly float cb;

		public GrayscaleBT709()
			: this(0.2125f, 0.7154f, 0.0721f)
		{
		}

		protected GrayscaleBT709(float cr, float cg, float cb)
		{
			this.cr = cr;
			this.cg = cg;
			this.cb = cb;
		}

		public unsafe Bitmap Apply(Bitmap srcImg)
		{
			if (srcImg.PixelFormat == PixelFormat.Format8bppIndexed)
				return Image.Clone(srcImg);

			int width = srcImg.Width;
			int height = srcImg.Height;
			BitmapData srcData = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			Bitmap dstImg = Image.CreateGrayscaleImage(width, height);
			BitmapData dstData = dstImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);

			for (int y = 0; y < height; y++)
			{
				byte* src = (byte*)srcData.Scan0.ToPointer() + y * srcData.Stride;
				byte* dst = (byte*)dstData.Scan0.ToPointer() + y * dstData.Stride;
				for (int x = 0; x < width; x++, src += 3, dst++)
					*dst = (byte)(cr * src[2] + cg * src[1] + cb * src[0] + 0.5f);
			}

			dstImg.UnlockBits(dstData);
			srcImg.UnlockBits(srcData);
			return dstImg;
		}
	}
}
