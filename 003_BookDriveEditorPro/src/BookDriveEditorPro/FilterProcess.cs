/*
 * Runs one page bitmap through a fixed chain of optional image filters configured by pprop. When
 * parameter is 0 it uses the left-side settings, and when it is 1 the right-side ones. RunProcess
 * records the page, converts it to 24 bpp RGB unless it is already 8 bpp indexed or 24 bpp RGB,
 * and then FilterAllProcess applies each enabled step in turn: rotation, deskew, leveling, crop,
 * brightness and contrast, sharpening, background removal, resize, a conversion to the configured
 * pixel format, black border removal and despeckling. Every step hands its output to SetProc,
 * which disposes the intermediate it replaces, while prog counts started steps and the side's
 * status string names the current one.
 */
using System.Drawing;
using System.Drawing.Imaging;

using Process.Imaging;
using Process.Imaging.Filters;

namespace BookDriveEditorPro
{
	internal class FilterProcess
	{
		/// <summary>
		/// Every step reads pprop.filProp, so this must be set, through the constructor or
		/// directly, before RunProcess.
		/// </summary>
		public FilterProperties pprop;

		/// <summary>
		/// Incremented once per enabled step and never reset here, so it keeps counting across
		/// RunProcess calls; the pixel-format step never adds to it.
		/// </summary>
		public int prog = 0;

		/// <summary>
		/// Selects the side: 0 reads the left settings and writes status_left, 1 reads the right
		/// ones and writes status_right.
		/// </summary>
		public int parameter = 0;

		private Bitmap imgProc;

		/// <summary>
		/// The caller's page, which the chain never disposes.
		/// </summary>
		private Bitmap imgPage;

		private int procCount;

		/// <summary>
		/// Label of the step most recently started for the left side, overwritten as each step
		/// begins.
		/// </summary>
		public string status_left = "";

		public string status_right = "";

		public FilterProcess()
		{
		}

		public FilterProcess(FilterProperties filterProperties)
		{
			pprop = filterProperties;
		}

		public int ProcessCount
		{
			get { return procCount; }
		}

		/// <summary>
		/// Each filter's output replaces imgProc, so the returned bitmap is the result of the last
		/// step that ran, or the page itself when none ran (as 24 bpp RGB if it was neither that nor
		/// 8 bpp gray). Each replaced intermediate is disposed; the page never is.
		/// </summary>
		public Bitmap RunProcess(Bitmap imgSrc)
		{
			imgPage = imgSrc;
			imgProc = imgSrc;
			// Every step reads 8 bpp gray or 24 bpp RGB: any other page enters the chain as 24 bpp RGB.
			if (imgSrc.PixelFormat != PixelFormat.Format8bppIndexed && imgSrc.PixelFormat != PixelFormat.Format24bppRgb)
			{
				// When the converted copy differs from the page, SetProc disposes it as soon as
				// the first filter replaces it, and the page itself is left alone.
				imgProc = Process.Imaging.Image.ToRgb24(imgSrc);
			}
			FilterAllProcess();
			return imgProc;
		}

		/// <summary>
		/// Makes next the image in process and disposes the one it replaces, unless that is the
		/// caller's page or next itself (a filter can hand back its input unchanged).
		/// </summary>
		private void SetProc(Bitmap next)
		{
			if (imgProc != imgPage && imgProc != next)
			{
				imgProc.Dispose();
			}
			imgProc = next;
		}

		/// <summary>
		/// Counts the enabled flags among the ten steps that also increment prog; with Rotation,
		/// Crop and Resize enabled it returns 3. The pixel-format step is not counted.
		/// </summary>
		private int processCount(FilterProperties.imageFilter fprop)
		{
			int count = 0;
			if (fprop.Rotation)
			{
				count++;
			}
			if (fprop.Deskew)
			{
				count++;
			}
			if (fprop.AutoLevel)
			{
				count++;
			}
			if (fprop.Crop)
			{
				count++;
			}
			if (fprop.BrightnessContrast)
			{
				count++;
			}
			if (fprop.Sharpen)
			{
				count++;
			}
			if (fprop.BlackBorderRemove)
			{
				count++;
			}
			if (fprop.Background)
			{
				count++;
			}
			if (fprop.Despeckle)
			{
				count++;
			}
			if (fprop.Resize)
			{
				count++;
			}
			return count;
		}

		/// <summary>
		/// Steps run in a fixed order, each on the previous step's output. Background thresholds
		/// are therefore measured after rotation, leveling, crop, brightness and sharpening, and
		/// border removal and despeckling work on the resized, format-converted image.
		/// </summary>
		private void FilterAllProcess()
		{
			if (pprop.filProp.ImageFilter.Rotation)
			{
				prog++;
				switch (parameter)
				{
					case 0:
						status_left = "Rotating..";
						// Rotation uses bilinear interpolation, while the deskew step below uses
						// nearest neighbor.
						IFilter filterLeft = new Rotate(pprop.filProp.LeftRotation, InterpolationMethod.Bilinear);
						SetProc(filterLeft.Apply(imgProc));
						break;
					case 1:
						status_right = "Rotating..";
						IFilter filterRight = new Rotate(pprop.filProp.RightRotation, InterpolationMethod.Bilinear);
						SetProc(filterRight.Apply(imgProc));
						break;
				}
			}
			if (pprop.filProp.ImageFilter.Deskew)
			{
				IFilter filter = null;
				float angle = 0f;
				prog++;
				switch (parameter)
				{
					case 0:
						angle = pprop.filProp.LeftDeskew;
						status_left = "Deskewing..";
						// In Auto mode the stored angle is ignored and AutoDeskew is used instead;
						// any other mode string rotates by the stored angle.
						if (pprop.filProp.LeftDeskewMode == "Auto")
						{
							filter = new AutoDeskew(InterpolationMethod.NearestNeighbor);
						}
						else
						{
							filter = new Rotate(angle, InterpolationMethod.NearestNeighbor);
						}
						break;
					case 1:
						angle = pprop.filProp.RightDeskew;
						status_right = "Deskewing..";
						if (pprop.filProp.RightDeskewMode == "Auto")
						{
							filter = new AutoDeskew(InterpolationMethod.NearestNeighbor);
						}
						else
						{
							filter = new Rotate(angle, InterpolationMethod.NearestNeighbor);
						}
						break;
				}
				SetProc(filter.Apply(imgProc));
			}
			if (pprop.filProp.ImageFilter.AutoLevel)
			{
				prog++;
				switch (parameter)
				{
					case 0:
						status_left = "Leveling..";
						break;
					case 1:
						status_right = "Leveling..";
						break;
				}
				IFilter filter = null;
				// Manual passes the stored LevelMin and LevelMax to AutoLevel, while Auto uses its
				// parameterless constructor.
				if (pprop.filProp.LevelMode == "Manual")
				{
					filter = new AutoLevel(pprop.filProp.LevelMin, pprop.filProp.LevelMax);
				}
				if (pprop.filProp.LevelMode == "Auto")
				{
					filter = new AutoLevel();
				}
				SetProc(filter.Apply(imgProc));
			}
			if (pprop.filProp.ImageFilter.Crop)
			{
				prog++;
				// Padding stays all zeros unless padding is enabled for the side being processed;
				// the crop rectangle always comes from that side's border.
				Crop.Padding padding = default(Crop.Padding);
				switch (parameter)
				{
					case 0:
						status_left = "Croping..";
						if (pprop.filProp.CropLPEnabled)
						{
							padding.Left = pprop.filProp.CropLeftPadding.Left;
							padding.Right = pprop.filProp.CropLeftPadding.Right;
							padding.Top = pprop.filProp.CropLeftPadding.Top;
							padding.Bottom = pprop.filProp.CropLeftPadding.Bottom;
						}
						IFilter filterLeft = new Crop(pprop.filProp.CropLeftBorder.X, pprop.filProp.CropLeftBorder.Y,
							pprop.filProp.CropLeftBorder.Width, pprop.filProp.CropLeftBorder.Height, padding);
						SetProc(filterLeft.Apply(imgProc));
						break;
					case 1:
						status_right = "Croping..";
						if (pprop.filProp.CropRPEnabled)
						{
							padding.Left = pprop.filProp.CropRightPadding.Left;
							padding.Right = pprop.filProp.CropRightPadding.Right;
							padding.Top = pprop.filProp.CropRightPadding.Top;
							padding.Bottom = pprop.filProp.CropRightPadding.Bottom;
						}
						IFilter filterRight = new Crop(pprop.filProp.CropRightBorder.X, pprop.filProp.CropRightBorder.Y,
							pprop.filProp.CropRightBorder.Width, pprop.filProp.CropRightBorder.Height, padding);
						SetProc(filterRight.Apply(imgProc));
						break;
				}
			}
			if (pprop.filProp.ImageFilter.BrightnessContrast)
			{
				prog++;
				switch (parameter)
				{
					case 0:
						status_left = "Brightness and Contrast..";
						break;
					case 1:
						status_right = "Brightness and Contrast..";
						break;
				}
				IFilter filter = new BrightnessContrast(pprop.filProp.Brightness, pprop.filProp.Contrast);
				SetProc(filter.Apply(imgProc));
			}
			if (pprop.filProp.ImageFilter.Sharpen)
			{
				prog++;
				switch (parameter)
				{
					case 0:
						status_left = "Sharpening..";
						break;
					case 1:
						status_right = "Sharpening..";
						break;
				}
				IFilter filter = new Sharpen();
				SetProc(filter.Apply(imgProc));
			}
			if (pprop.filProp.ImageFilter.Background)
			{
				prog++;
				IFilter filter = null;
				// Thresholds are measured per channel on the current image, and the side's
				// constants are then subtracted: a measured red of 200 with a constant of 20
				// passes 180 to BGremoveScan.
				var backgroundThreshold = new BackgroundThreshold(imgProc);
				int thresholdRed = backgroundThreshold.ThresholdRed;
				int thresholdGreen = backgroundThreshold.ThresholdGreen;
				int thresholdBlue = backgroundThreshold.ThresholdBlue;
				switch (parameter)
				{
					case 0:
						{
							status_left = "Background Removing..";
							filter = new BGremoveScan(thresholdRed - pprop.filProp.BackConstLeftR, thresholdGreen - pprop.filProp.BackConstLeftG, thresholdBlue - pprop.filProp.BackConstLeftB);
							break;
						}
					case 1:
						{
							status_right = "Background Removing..";
							filter = new BGremoveScan(thresholdRed - pprop.filProp.BackConstRightR, thresholdGreen - pprop.filProp.BackConstRightG, thresholdBlue - pprop.filProp.BackConstRightB);
							break;
						}
				}
				SetProc(filter.Apply(imgProc));
			}
			// Declared outside the Resize block because despeckling reuses it; it stays 1 when
			// Resize is off.
			float scale = 1f;
			if (pprop.filProp.ImageFilter.Resize)
			{
				prog++;
				switch (parameter)
				{
					case 0:
						status_left = "Resizing..";
						break;
					case 1:
						status_right = "Resizing..";
						break;
				}
				int width = imgProc.Width;
				int height = imgProc.Height;
				int resizeWidth = pprop.filProp.ResizeWidth;
				int resizeHeight = pprop.filProp.ResizeHeight;
				float ratioW = (float) resizeWidth/width;
				float ratioH = (float) resizeHeight/height;
				// The smaller ratio wins, so the result fits inside ResizeWidth by ResizeHeight
				// with its aspect kept. For example, 2000 x 3000 into 1000 x 1000 gives ratios 0.5
				// and 0.333, so scale is 0.333 and the output is 666 x 1000, since the casts
				// truncate. A ratio above 1 enlarges the image.
				if (ratioW <= ratioH)
				{
					scale = ratioW;
				}
				else
				{
					scale = ratioH;
				}
				width = (int) (width*scale);
				height = (int) (height*scale);
				IFilter filter = new ResizeBilinear(width, height);
				SetProc(filter.Apply(imgProc));
			}
			// Modes 0 and 1 both give Otsu, 2 gives Iterative and 3 gives Sauvola; any other value
			// keeps the Otsu default.
			var thresholdMethod = ThresholdMethod.Otsu;
			switch (pprop.filProp.ThresholdMode)
			{
				case 0:
					thresholdMethod = ThresholdMethod.Otsu;
					break;
				case 1:
					thresholdMethod = ThresholdMethod.Otsu;
					break;
				case 2:
					thresholdMethod = ThresholdMethod.Iterative;
					break;
				case 3:
					thresholdMethod = ThresholdMethod.Sauvola;
					break;
			}
			// This conversion runs on every call, whatever the step flags, and adds nothing to
			// prog; a 24 bpp RGB target or any unlisted format leaves the image as it is.
			switch (pprop.filProp.PixelFormat)
			{
				case PixelFormat.Format1bppIndexed:
					// Sauvola goes to LocalThreshold, which receives no threshold value; the other
					// methods go to BlackAndWhite with ThresholdValue.
					if (thresholdMethod == ThresholdMethod.Sauvola)
					{
						IFilter thresholdFilter = new LocalThreshold();
						SetProc(thresholdFilter.Apply(imgProc));
					}
					else
					{
						IFilter thresholdFilter = new BlackAndWhite(pprop.filProp.ThresholdValue, thresholdMethod, 12);
						SetProc(thresholdFilter.Apply(imgProc));
					}
					break;
				case PixelFormat.Format8bppIndexed:
					IFilter filter = new GrayscaleBT709();
					SetProc(filter.Apply(imgProc));
					break;
				case PixelFormat.Format24bppRgb:
					break;
			}
			// Runs after the format step, so it receives a 1 bpp, 8 bpp gray or unconverted image
			// depending on the configured PixelFormat.
			if (pprop.filProp.ImageFilter.BlackBorderRemove)
			{
				prog++;
				switch (parameter)
				{
					case 0:
						status_left = "Black border removing..";
						break;
					case 1:
						status_right = "Black border removing..";
						break;
				}
				IFilter filter = new BlackBorderRemoval(pprop.filProp.BlackBorderSize);
				SetProc(filter.Apply(imgProc));
			}
			if (pprop.filProp.ImageFilter.Despeckle)
			{
				prog++;
				switch (parameter)
				{
					case 0:
						status_left = "Despeckling..";
						break;
					case 1:
						status_right = "Despeckling..";
						break;
				}
				int despeckleSize = pprop.filProp.DespeckleSize;
				// The despeckle size shrinks or grows with the image: a size of 10 after a 0.5
				// resize becomes 5, truncated toward zero.
				if (pprop.filProp.ImageFilter.Resize)
				{
					despeckleSize = (int) (despeckleSize*scale);
				}
				IFilter filter = new NoiseRemoveWithColor(despeckleSize);
				SetProc(filter.Apply(imgProc));
			}
		}
	}
}
