using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
	/// <summary>
	/// Base of the resize filters: Apply locks the source (8 bpp indexed stays 8 bpp, anything
	/// else is read as 24 bpp RGB), makes a newWidth x newHeight image of that format and hands both
	/// to ProcessFilter.
	/// </summary>
	public abstract class FilterResize : IFilter
	{
		protected int newWidth;
		protected int newHeight;

		protected FilterResize(int newWidth, int newHeight)
		{
			this.newWidth = newWidth;
			this.newHeight = newHeight;
		}

		public Bitmap Apply(Bitmap srcImg)
		{
			PixelFormat fmt = (srcImg.PixelFormat == PixelFormat.Format8bppIndexed) ?
				PixelFormat.Format8bppIndexed : PixelFormat.Format24bppRgb;
			BitmapData srcData = srcImg.LockBits(new Rectangle(0, 0, srcImg.Width, srcImg.Height), ImageLockMode.ReadOnly, fmt);
			Bitmap dstImg = (fmt == PixelFormat.Format8bppIndexed) ?
				Image.CreateGrayscaleImage(newWidth, newHeight) :
				new Bitmap(newWidth, newHeight, fmt);
			BitmapData dstData = dstImg.LockBits(new Rectangle(0, 0, newWidth, newHeight), ImageLockMode.ReadWrite, fmt);
			ProcessFilter(srcData, dstData);
			dstImg.UnlockBits(dstData);
			srcImg.UnlockBits(srcData);
			return dstImg;
		}

		protected abstract void ProcessFilter(BitmapData sourceData, BitmapData destinationData);
	}
}
