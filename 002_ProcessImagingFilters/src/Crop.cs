/*
 * Copies a rectangular region of an image into a new bitmap, optionally surrounded by a border
 * filled with a background colour taken from the source's level statistics. The constructors store
 * the rectangle and convert the padding to pixels once through SetCellPadding, using whatever unit
 * and rectangle are already set. Apply clips the rectangle to the image, sizes the output as the
 * clipped region plus padding, and fills it row by row with border pixels or copied source pixels.
 * Indexed 8bpp images stay 8bpp; any other format is processed as 24bpp RGB.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
	using Math = System.Math;
	/// <summary>
	/// 画像を切り取る(パディングを施す)
	/// </summary>
	public class Crop : IFilter
	{
		/// <summary>
		/// パディングの単位
		/// </summary>
		public enum Unit
		{
			Pixel,
			Percent
		}

		/// <summary>
		/// パディングの値
		/// </summary>
		public struct Padding
		{
			public int Left;
			public int Right;
			public int Top;
			public int Bottom;
		}

		private Rectangle rect; // 切り落とす範囲
		private Crop.Padding cellPadding; // パディングのセル
		private Crop.Unit cellUnit; // パディングをピクセルかパーセンテージか指定

		/// <summary>
		/// 切り抜き範囲指定プロパティ
		/// </summary>
		public Rectangle Rectangle
		{
			get { return rect; }
			// Setting a new rectangle does not recompute the padding; percentage padding keeps the
			// pixel sizes worked out from the rectangle given at construction.
			set { rect = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Crop( )
		{
			rect = new Rectangle( 0, 0, 100, 100 );
			// デフォルトでパディング0かつ、単位はPixel
		}

		/// <summary>
		/// 座標と幅と高さを指定する
		/// </summary>
		public Crop( Rectangle rect )
		{
			this.rect = rect;
			// デフォルトでパディング0かつ、単位はPixel
		}

		/// <summary>
		/// 座標と幅と高さを指定する
		/// </summary>
		public Crop( int x, int y, int width, int height )
		{
			this.rect.X = x;
			this.rect.Y = y;
			this.rect.Width = width;
			this.rect.Height = height;
			// デフォルトでパディング0かつ、単位はPixel
		}

		/// <summary>
		/// 座標と幅と高さとパディングを指定する
		/// </summary>
		public Crop( Rectangle rect, Crop.Padding padding )
		{
			this.rect = rect;
			this.SetCellPadding( padding );
			// 単位はPixel
		}

		/// <summary>
		/// 座標と幅と高さとパディングを指定する
		/// </summary>
		public Crop( int x, int y, int width, int height,
					 Crop.Padding padding )
		{
			this.rect.X = x;
			this.rect.Y = y;
			this.rect.Width = width;
			this.rect.Height = height;
			this.SetCellPadding( padding );
			// 単位はPixel
		}

		/// <summary>
		/// 座標と幅と高さとパディングと単位を指定する
		/// </summary>
		public Crop( Rectangle rect, Crop.Padding padding, Crop.Unit unit )
		{
			this.rect = rect;
			// The unit must be set before SetCellPadding, which reads it to pick the conversion;
			// the rectangle must be set too, since percentages are taken of its size.
			this.cellUnit = unit;
			this.SetCellPadding( padding );
		}

		/// <summary>
		/// 座標と幅と高さとパディングと単位を指定する
		/// </summary>
		public Crop( int x, int y, int width, int height,
					 Crop.Padding padding, Crop.Unit unit )
		{
			this.rect.X = x;
			this.rect.Y = y;
			this.rect.Width = width;
			this.rect.Height = height;
			this.cellUnit = unit;
			this.SetCellPadding( padding );
		}

		/// <summary>
		/// パディングのセッター
		/// </summary>
		private void SetCellPadding( Crop.Padding padding )
		{
			// 単位がパーセンテージならPixelへ変換する
			switch ( this.cellUnit )
			{
				case Crop.Unit.Pixel:
					this.cellPadding = padding;
					break;
				case Crop.Unit.Percent:
					// Percentages are taken of the crop rectangle, not the image, and truncated:
					// height 200 with Top 10 gives 20 pixels, and height 50 with Top 3 gives 1.
					this.cellPadding.Top = ( int ) ( this.rect.Height * 0.01f * padding.Top );
					this.cellPadding.Bottom = ( int ) ( this.rect.Height * 0.01f * padding.Bottom );
					this.cellPadding.Left = ( int ) ( this.rect.Width * 0.01f * padding.Left );
					this.cellPadding.Right = ( int ) ( this.rect.Width * 0.01f * padding.Right );
					break;
			}
		}

		/// <summary>
		/// フィルター適用
		/// </summary>
		/// <param name="srcImg">元画像</param>
		/// <returns>結果画像</returns>
		public unsafe Bitmap Apply( Bitmap srcImg )
		{
			int srcWidth = srcImg.Width;
			int srcHeight = srcImg.Height;
			// 画面からはみ出ないように修正
			// 右辺と上辺に関しては、最左上点が0より大きいので-1している
			int startX = Math.Max( 0, Math.Min( srcWidth - 1, this.rect.Left ) );
			int startY = Math.Max( 0, Math.Min( srcHeight - 1, this.rect.Top ) );
			int endX = Math.Min( srcWidth - 1,
				startX + this.rect.Width - 1 + ( this.rect.Left < 0 ? this.rect.Left : 0 ) );
			int endY = Math.Min( srcHeight - 1,
				startY + this.rect.Height - 1 + ( this.rect.Top < 0 ? this.rect.Top : 0 ) );
			// 出力画像の幅と高さ
			int dstWidth = endX - startX + 1 +
				this.cellPadding.Left + this.cellPadding.Right;
			int dstHeight = endY - startY + 1 +
				this.cellPadding.Top + this.cellPadding.Bottom;
			// チェック
			// A crop that leaves no pixels throws before the source is locked.
			if ( dstWidth <= 0 || dstHeight <= 0 )
				throw new ArgumentException( "The crop rectangle leaves no pixels." );
			PixelFormat fmt = srcImg.PixelFormat == PixelFormat.Format8bppIndexed ?
							  PixelFormat.Format8bppIndexed :
							  PixelFormat.Format24bppRgb;
			// 元画像のビットデータをロック
			BitmapData srcData =
				srcImg.LockBits( new Rectangle( 0, 0, srcWidth, srcHeight ),
					ImageLockMode.ReadWrite, fmt );
			// 出力画像の作成
			Bitmap dstImg = ( srcData.PixelFormat == PixelFormat.Format8bppIndexed ) ?
				Image.CreateGrayscaleImage( dstWidth, dstHeight ) :
				new Bitmap( dstWidth, dstHeight, fmt );
			// 出力画像のビットデータをロック
			BitmapData dstData =
				dstImg.LockBits( new Rectangle( 0, 0, dstWidth, dstHeight ),
					ImageLockMode.ReadWrite, fmt );
			// 1ピクセルのバイト数
			int pixelSize = ( srcData.PixelFormat == PixelFormat.Format8bppIndexed ) ? 1 : 3;
			// オフセット (ストライド差)
			int dstOffset = dstData.Stride - dstWidth * pixelSize;
			ImageStatistics stats = new ImageStatistics( srcData, srcWidth, srcHeight, fmt );
			int[] max = null;
			// グレースケール画像は1項目
			if ( pixelSize == 1 )
			{
				// しきい値は適当に画像の背景が黒か白か判別して設定
				int thd = ( stats.Gray.MaxLevel - stats.Gray.MinLevel ) >> 1;
				// The border level is the one above thd with the largest statistics value, scanned
				// down from 255 with strict >, so ties keep the higher level; MaxLevel 200 and
				// MinLevel 20 give thd 90, so levels 91 to 255 are considered.
				max = new int[] { 255 };
				for ( int i = 255; i > thd; i-- )
				{
					if ( stats.Gray.Values[i] > stats.Gray.Values[max[0]] )
					{
						max[0] = i;
					}
				}
			}
			// RGB画像は3項目
			if ( pixelSize == 3 )
			{
				// しきい値は適当に決めてある
				int thd = 80;
				// The array is ordered blue, green, red to match the byte order of a 24bpp pixel,
				// so the border loop writes max[p] for byte p.
				max = new int[] { 255, 255, 255 };
				for ( int i = 255; i > thd; i-- )
				{
					if ( stats.Blue.Values[i] > stats.Blue.Values[max[0]] )
					{
						max[0] = i;
					}
				}

				for ( int i = 255; i > thd; i-- )
				{
					if ( stats.Green.Values[i] > stats.Green.Values[max[1]] )
					{
						max[1] = i;
					}
				}

				for ( int i = 255; i > thd; i-- )
				{
					if ( stats.Red.Values[i] > stats.Red.Values[max[2]] )
					{
						max[2] = i;
					}
				}
			}
			// ポインタを取得
			byte * src = (byte *) srcData.Scan0.ToPointer( );
			byte * dst = (byte *) dstData.Scan0.ToPointer( );
			// パディング付きで出力画像に入れていく
			for ( int i = 0; i < dstHeight; i++ )
			{
				for ( int j = 0; j < dstWidth; j++ )
				{
					// パディング処理
					// パディングは背景画像の色と同じ
					if ( j < this.cellPadding.Left || j > dstWidth - this.cellPadding.Right - 1 ||
						 i < this.cellPadding.Top || i > dstHeight - this.cellPadding.Bottom - 1 )
					{
						for ( int p = 0; p < pixelSize; p++, dst++ )
						{
							*dst = ( byte ) max[p];
						}
						continue;
					}
					// 元画像から出力画像へ出力
					byte * p1 = src +
						( i - this.cellPadding.Top + startY ) * srcData.Stride +
						( j - this.cellPadding.Left + startX ) * pixelSize;
					// p1 maps the output position back to the source by removing the top and left
					// padding and adding the clipped start; Top padding 5 and startY 10 take
					// output row 5 to source row 10.
					for ( int p = 0; p < pixelSize; p++ )
					{
						*dst = p1[p];
						dst++;
					}
				}
				// dst moves one byte per byte written, so only the stride padding at the end of
				// each row is skipped here; src is addressed afresh for every pixel.
				dst += dstOffset;
			}
			// 出力画像と元画像をアンロック
			dstImg.UnlockBits( dstData );
			srcImg.UnlockBits( srcData );
			return dstImg;
		}
	}
}
