/*
 * Writes an 8-bit indexed System.Drawing bitmap as a grayscale JPEG, either to a file path or to a
 * caller-supplied memory stream. All the work happens inside the constructors, which set the
 * quality and resolution fields and then call one of two SaveJpegFile overloads. Each overload
 * checks the pixel format, copies the locked pixel rows into a managed buffer, wraps that buffer
 * as a WPF Gray8 BitmapSource and encodes it with JpegBitmapEncoder. Palette entries are never
 * consulted, so each index byte is written as its gray level.
 */
namespace Process.Imaging.Filters
{
	public class SaveAsJpegGray
	{
		/// <summary>
		/// Defaults, kept when a constructor gets no value or an out-of-range one.
		/// </summary>
		private int imgDpi = 72;
		private int imgQuality = 80;

		public SaveAsJpegGray(System.Drawing.Bitmap src, string path)
		{
			SaveJpegFile(src, path);
		}
		public SaveAsJpegGray(System.Drawing.Bitmap src, string path, int quality)
		{
			// A quality outside 1 to 100 is ignored without error, so the default of 80 stays.
			if (quality > 0 && quality <= 100)
			{
				imgQuality = quality;
			}
			SaveJpegFile(src, path);
		}
		public SaveAsJpegGray(System.Drawing.Bitmap src, string path, int quality,int dpi)
		{
			if (quality > 0 && quality <= 100)
			{
				imgQuality = quality;
			}
			// A dpi outside 1 to 3200, such as 0, leaves 72 in place, and the same value is used
			// for both axes.
			if (dpi > 0 && dpi <= 3200)
			{
				imgDpi = dpi;
			}
			SaveJpegFile(src, path);
		}
		/// <summary>
		/// Uses the default quality of 80 and 72 dpi.
		/// </summary>
		public SaveAsJpegGray(System.Drawing.Bitmap src, System.IO.MemoryStream stream)
		{
			SaveJpegFile(src, stream);
		}
		unsafe private void SaveJpegFile(System.Drawing.Bitmap src, string path)
		{
			// Any other format is rejected because the copy loop reads exactly one byte per pixel.
			if(src.PixelFormat!= System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
			{
				throw new System.ArgumentException();
			}
			int w = src.Width;
			int h = src.Height;

			System.Drawing.Imaging.BitmapData bmpData;
			bmpData = src.LockBits(
									new System.Drawing.Rectangle(0, 0, src.Width, src.Height),
									System.Drawing.Imaging.ImageLockMode.ReadOnly,
									src.PixelFormat);
			int stride = bmpData.Stride;
			// Padding bytes at the end of each row; for w = 10 and stride = 12, offset is 2.
			int offset = stride - w;

			byte[] imageData = new byte[stride * h];
			byte* ptr = (byte*)bmpData.Scan0.ToPointer();
			int index = 0;
			// The pointer and the array index both skip the padding. The buffer keeps the source
			// stride, its padding bytes stay zero, and it matches the stride passed to
			// BitmapSource.Create.
			for (int y = 0; y < h; y++)
			{
				for (int x = 0; x < w; x++)
				{
					imageData[index] = *ptr;
					index++;
					ptr += 1;
				}
				ptr += offset;
				index += offset;
			}

			// The buffer already holds every pixel, so the bitmap can be unlocked before encoding.
			src.UnlockBits(bmpData);

			System.Windows.Media.Imaging.BitmapSource toJpeg = System.Windows.Media.Imaging.BitmapSource.Create(
													w, h, imgDpi, imgDpi,
													System.Windows.Media.PixelFormats.Gray8,
													System.Windows.Media.Imaging.BitmapPalettes.Gray256,
													imageData, stride);

			//ファイルを書き込みモードでオープンします。
			System.IO.FileStream fs = new System.IO.FileStream(
											path
											, System.IO.FileMode.Create);


			// FileMode.Create replaces any existing file, and the finally block closes it even
			// when encoding throws.
			try
			{
				System.Windows.Media.Imaging.JpegBitmapEncoder encoder = new System.Windows.Media.Imaging.JpegBitmapEncoder();
				encoder.QualityLevel = imgQuality;
				encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(toJpeg));
				//ファイルに書き出します
				encoder.Save(fs);
				encoder.Frames.Clear();
			}
			finally
			{
				//ファイルを閉じます
				fs.Close();
			}

		}
		/// <summary>
		/// Follows the same steps as the path overload, but encodes into the caller's stream and
		/// leaves it open for the caller.
		/// </summary>
		unsafe private void SaveJpegFile(System.Drawing.Bitmap src, System.IO.MemoryStream memStream)
		{
			if (src.PixelFormat != System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
			{
				throw new System.ArgumentException();
			}
			int w = src.Width;
			int h = src.Height;

			System.Drawing.Imaging.BitmapData bmpData;
			bmpData = src.LockBits(
									new System.Drawing.Rectangle(0, 0, src.Width, src.Height),
									System.Drawing.Imaging.ImageLockMode.ReadOnly,
									src.PixelFormat);
			int stride = bmpData.Stride;
			int offset = stride - w;

			byte[] imageData = new byte[stride * h];
			byte* ptr = (byte*)bmpData.Scan0.ToPointer();
			int index = 0;
			for (int y = 0; y < h; y++)
			{
				for (int x = 0; x < w; x++)
				{
					imageData[index] = *ptr;
					index++;
					ptr += 1;
				}
				ptr += offset;
				index += offset;
			}

			src.UnlockBits(bmpData);

			System.Windows.Media.Imaging.BitmapSource toJpeg = System.Windows.Media.Imaging.BitmapSource.Create(
													w, h, imgDpi, imgDpi,
													System.Windows.Media.PixelFormats.Gray8,
													System.Windows.Media.Imaging.BitmapPalettes.Gray256,
													imageData, stride);


			System.Windows.Media.Imaging.JpegBitmapEncoder encoder = new System.Windows.Media.Imaging.JpegBitmapEncoder();
			encoder.QualityLevel = imgQuality;
			encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(toJpeg));
			encoder.Save(memStream);
			encoder.Frames.Clear();

		}
	}

}
