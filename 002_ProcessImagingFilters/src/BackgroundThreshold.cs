/*
 * Finds a background cutoff level in an 8bpp indexed or 24bpp RGB image and exposes it per channel
 * and as a single gray value. The constructors that take only an image derive it from the level
 * histogram; those that also take coordinates read the pixel at that point instead. The Bitmap
 * constructors lock the whole image read-only around the calculation and unlock it afterwards,
 * while the BitmapData constructors expect the caller to hold the lock. For any other format a
 * message box is shown and every threshold stays 0.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Process.Imaging.Filters
{
	/// <summary>
	/// 分離された画像からしきい値を算出するためのクラス
	/// </summary>
	public class BackgroundThreshold
	{
		/// <summary>
		/// Sampling position in pixels, set only by the coordinate constructors and read by the
		/// manual methods; it is turned straight into a byte offset, so it must lie inside the
		/// locked image.
		/// </summary>
		private int xPoint;
		private int yPoint;
		/// <summary>
		/// For 8bpp input all four results are equal; for 24bpp input the gray value is the integer
		/// mean of the channel values, e.g. 90, 100 and 101 give 97.
		/// </summary>
		private int thdGray;
		private int thdRed;
		private int thdGreen;
		private int thdBlue;

		/// <summary>
		/// グレースケール画像用のしきい値
		/// </summary>
		public int ThresholdGray
		{
			get
			{
				return this.thdGray;
			}
		}
		/// <summary>
		/// RGB画像の赤色のしきい値
		/// </summary>
		public int ThresholdRed
		{
			get
			{
				return this.thdRed;
			}
		}
		/// <summary>
		/// RGB画像の緑色のしきい値
		/// </summary>
		public int ThresholdGreen
		{
			get
			{
				return this.thdGreen;
			}
		}
		/// <summary>
		/// RGB画像の青色のしきい値
		/// </summary>
		public int ThresholdBlue
		{
			get
			{
				return this.thdBlue;
			}
		}

		/// <summary>
		/// しきい値を自動的に算出するコンストラクタ
		/// </summary>
		public BackgroundThreshold( Bitmap srcImg )
		{
			if ( srcImg.PixelFormat != PixelFormat.Format8bppIndexed &&
				 srcImg.PixelFormat != PixelFormat.Format24bppRgb )
			{
				MessageBox.Show( "Image format not support." );
				return;
			}
			// 画像のサイズを取得
			int width = srcImg.Width;
			int height = srcImg.Height;
			// ビットデータをロックして、ポインターを使用できるようにする
			BitmapData data =
				srcImg.LockBits( new Rectangle( 0, 0, width, height ),
					ImageLockMode.ReadOnly, srcImg.PixelFormat );
			if ( data.PixelFormat == PixelFormat.Format8bppIndexed )
			{
				this.FindPointGrayAuto( data );
			}
			if ( data.PixelFormat == PixelFormat.Format24bppRgb )
			{
				this.FindPointRGBAuto( data );
			}
			// しきい値計算が終わったら…
			// ビットデータをアンロック
			srcImg.UnlockBits( data );
		}
		/// <summary>
		/// しきい値を自動的に算出するべき構築子
		/// </summary>
		public BackgroundThreshold( BitmapData data )
		{
			// The caller owns the lock here, and the data must stay locked until the constructor
			// returns, because the finders read pixels through Scan0.
			if ( data.PixelFormat != PixelFormat.Format8bppIndexed &&
				 data.PixelFormat != PixelFormat.Format24bppRgb )
			{
				MessageBox.Show( "Image format not support." );
				return;
			}

			if ( data.PixelFormat == PixelFormat.Format8bppIndexed )
			{
				this.FindPointGrayAuto( data );
			}
			if ( data.PixelFormat == PixelFormat.Format24bppRgb )
			{
				this.FindPointRGBAuto( data );
			}
		}
		/// <summary>
		/// しきい値を自動的に算出するコンストラクタ
		/// </summary>
		public BackgroundThreshold( Bitmap srcImg, int xx, int yy )
		{
			if ( srcImg.PixelFormat != PixelFormat.Format8bppIndexed &&
				 srcImg.PixelFormat != PixelFormat.Format24bppRgb )
			{
				MessageBox.Show( "Image format not support." );
				return;
			}
			// 指定位置を記憶しておく
			this.xPoint = xx;
			this.yPoint = yy;
			// 画像のサイズを取得
			int width = srcImg.Width;
			int height = srcImg.Height;
			// ビットデータをロックして、ポインターを使用できるようにする
			BitmapData data =
				srcImg.LockBits( new Rectangle( 0, 0, width, height ),
					ImageLockMode.ReadOnly, srcImg.PixelFormat );
			if ( data.PixelFormat == PixelFormat.Format8bppIndexed )
			{
				this.FindPointGrayManual( data );
			}
			if ( data.PixelFormat == PixelFormat.Format24bppRgb )
			{
				this.FindPointRGBManual( data );
			}
			// しきい値計算が終わったら…
			// ビットデータをアンロック
			srcImg.UnlockBits( data );
		}
		/// <summary>
		/// しきい値を自動的に算出するべき構築子
		/// </summary>
		public BackgroundThreshold( BitmapData data, int xx, int yy )
		{
			if ( data.PixelFormat != PixelFormat.Format8bppIndexed &&
				data.PixelFormat != PixelFormat.Format24bppRgb )
			{
				MessageBox.Show( "Image format not support." );
				return;
			}

			// 指定位置を記憶しておく
			this.xPoint = xx;
			this.yPoint = yy;

			if ( data.PixelFormat == PixelFormat.Format8bppIndexed )
			{
				this.FindPointGrayManual( data );
			}
			if ( data.PixelFormat == PixelFormat.Format24bppRgb )
			{
				this.FindPointRGBManual( data );
			}
		}

		/// <summary>
		/// 自動的に計算を行うメソッド(8bppIndxed用)
		/// </summary>
		private unsafe void FindPointGrayAuto( BitmapData data )
		{
			if ( data.PixelFormat != PixelFormat.Format8bppIndexed )
			{
				throw new System.ArgumentException( );
			}
			// 画像のサイズを取得
			int width = data.Width;
			int height = data.Height;
			// ストライドを取得
			int stride = data.Stride;
			// 判定用閾値
			int thds = ( width + height ) >> 2;
			int eps = ( ( width + height ) >> 5 ) * ( ~0 );
			// ヒストグラム
			int[] hist = new int[256];
			// ポインターを取得
			byte * p = (byte *) data.Scan0.ToPointer( );

			// ヒストグラムを作成
			for ( int i = 0; i < height; i++ )
			{
				for ( int j = 0; j < width; j++ )
				{
					// Rows are addressed through the stride, so only the first width bytes of each
					// row are counted and the row padding is skipped.
					ulong k = (ulong) ( j + ( i * stride ) );
					hist[p[k]]++;
				}
			}

			// みんなが黒か白なら、切断誤差を回避できない!
			int lower = 1;
			// Levels 0 and 255 are never examined. The increment runs after the matching bin, so
			// lower ends one above the lowest level with more than thds pixels, or at 255 if no
			// level from 1 to 254 has that many.
			for ( bool disp = true; lower < 255 && disp != false; lower++ )
			{
				// しきい値より大きいとき、終了
				if ( hist[lower] > thds )
				{
					disp = false;
				}
			}
			// Likewise upper ends one below the highest such level, or at 1.
			int upper = 254;
			for ( bool disp = true; upper > 1 && disp != false; upper-- )
			{
				// しきい値より大きいとき、落とす
				if ( hist[upper] > thds )
				{
					disp = false;
				}
			}

			// 頻出値は、とりあえず真ん中にある
			int med = ( lower + upper ) >> 1;
			int most = med;
			// ↑を初期値に、頻出値を探す
			for ( int i = med; i < upper; i++ )
			{
				if ( hist[i] > hist[most] )
				{
					most = i;
				}
			}

			// ピークの半値を計算
			int halfPeak = hist[most] >> 1;
			// 背景の山があれば底を探す
			for ( bool disp = true; most > 1 && disp != false; most-- )
			{
				// Stops at a falling edge, where this bin is above half the peak and the bin to
				// its left is below it; the post-decrement then leaves most on that left bin, or
				// at 1 when no such edge exists.
				if ( hist[most] > halfPeak && hist[most - 1] < halfPeak )
				{
					disp = false;
				}
			}

			// 度数0との差分 (傾き)
			// d[n] = h[n] - h[n + 1]
			int[] delta = new int[256];
			// Only rises are kept: a negative value where the count grows toward the next level,
			// zero otherwise, and delta[255] stays 0. Counts of 40 then 55 give -15.
			for ( int i = 0; i < 255; i++ )
			{
				int d = hist[i] - hist[i + 1];
				if ( d < 0 )
				{
					delta[i] = d;
				}
				else
				{
					delta[i] = 0;
				}
			}

			// 頻出値を探す
			// 左方向に一つ右の要素よりも大きくて、
			// 背景の山の底以下の値(誤差)を探す
			this.thdGray = most;
			// From the edge the walk moves left to the first bin whose rise is small, strictly
			// between eps and 0, so with eps -35 a delta of -34 to -1. The decrement leaves the
			// threshold one level below that bin, or at 0 if none matches.
			for ( bool disp = true; thdGray > 0 && disp != false; thdGray-- )
			{
				// 微分値が負で
				if ( delta[thdGray] < 0 && delta[thdGray] > eps )
				{
					disp = false;
				}
			}
			// 最終的なしきい値を決定
			this.thdRed = this.thdGreen = this.thdBlue = this.thdGray;
		}
		/// <summary>
		/// 自動的に計算を行うメソッド(24bppRGB用)
		/// </summary>
		private unsafe void FindPointRGBAuto( BitmapData data )
		{
			if ( data.PixelFormat != PixelFormat.Format24bppRgb )
			{
				throw new System.ArgumentException( );
			}
			// 画像のサイズを取得
			int width = data.Width;
			int height = data.Height;
			// ストライドを取得
			int stride = data.Stride;
			// 判定用閾値
			int thds = ( width + height ) >> 2;
			int eps = ( ( width + height ) >> 5 ) * ( ~0 );
			// ヒストグラム
			// RGB用にそれぞれ…
			int[] histR = new int[256];
			int[] histG = new int[256];
			int[] histB = new int[256];
			// ポインターを取得
			byte * p = (byte *) data.Scan0.ToPointer( );

			// ヒストグラムを作成
			for ( int i = 0; i < height; i++ )
			{
				for ( int j = 0; j < width; j++ )
				{
					// Each 24bpp pixel takes three bytes stored blue, green, red, so red is read
					// at +2 and blue at +0.
					ulong k = (ulong) ( j * 3 + ( i * stride ) );
					// それぞれ…
					histR[p[k + 2]]++;
					histG[p[k + 1]]++;
					histB[p[k + 0]]++;
				}
			}

			// 下限と上限を求める
			// R
			// みんなが黒か白なら、切断誤差を回避できない!
			int redLower = 1;
			bool dispR = true;
			// Each channel's bounds follow the gray rule: one above the lowest and one below the
			// highest level over thds, defaulting to 255 and 1.
			for ( ; redLower < 255 && dispR != false; redLower++ )
			{
				// しきい値より大きいとき、終了
				if ( histR[redLower] > thds )
				{
					dispR = false;
				}
			}
			int redUpper = 254;
			dispR = true;
			for ( ; redUpper > 1 && dispR != false; redUpper-- )
			{
				// しきい値より大きいとき、落とす
				if ( histR[redUpper] > thds )
				{
					dispR = false;
				}
			}
			// G
			int greenLower = 1;
			bool dispG = true;
			for ( ; greenLower < 255 && dispG != false; greenLower++ )
			{
				// しきい値より大きいとき、終了
				if ( histG[greenLower] > thds )
				{
					dispG = false;
				}
			}
			int greenUpper = 254;
			dispG = true;
			for ( ; greenUpper > 1 && dispG != false; greenUpper-- )
			{
				// しきい値より大きいとき、落とす
				if ( histG[greenUpper] > thds )
				{
					dispG = false;
				}
			}
			// B
			int blueLower = 1;
			bool dispB = true;
			for ( ; blueLower < 255 && dispB != false; blueLower++ )
			{
				// しきい値より大きいとき、終了
				if ( histB[blueLower] > thds )
				{
					dispB = false;
				}
			}
			int blueUpper = 254;
			dispB = true;
			for ( ; blueUpper > 1 && dispB != false; blueUpper-- )
			{
				// しきい値より大きいとき、落とす
				if ( histB[blueUpper] > thds )
				{
					dispB = false;
				}
			}

			// 頻出値…
			// R
			int redMed = ( redLower + redUpper ) >> 1;
			int redHigh = redMed;
			// ↑を初期値に、頻出値を探す
			for ( int i = redMed; i < redUpper; i++ )
			{
				if ( histR[i] > histR[redHigh] )
				{
					redHigh = i;
				}
			}
			// G
			int greenMed = ( greenLower + greenUpper ) >> 1;
			int greenHigh = greenMed;
			// ↑を初期値に、頻出値を探す
			for ( int i = greenMed; i < greenUpper; i++ )
			{
				if ( histG[i] > histG[greenHigh] )
				{
					greenHigh = i;
				}
			}
			// B
			int blueMed = ( blueLower + blueUpper ) >> 1;
			int blueHigh = blueMed;
			// ↑を初期値に、頻出値を探す
			for ( int i = blueMed; i < blueUpper; i++ )
			{
				if ( histB[i] > histB[blueHigh] )
				{
					blueHigh = i;
				}
			}

			// ピークの半値を計算
			int halfPeak = histR[redHigh] >> 1;
			// 背景の山があれば底を探す
			dispR = true;
			// halfPeak is recomputed from each channel's own peak before its walk.
			for ( ; redHigh > 1 && dispR != false; redHigh-- )
			{
				if ( histR[redHigh] > halfPeak && histR[redHigh - 1] < halfPeak )
				{
					dispR = false;
				}
			}

			// 度数0との差分 (傾き)
			// d[n] = h[n] - h[n + 1]
			int[] deltaR = new int[256];
			for ( int i = 0; i < 255; i++ )
			{
				int d = histR[i] - histR[i + 1];
				if ( d < 0 )
				{
					deltaR[i] = d;
				}
				else
				{
					deltaR[i] = 0;
				}
			}

			// 頻出値を探す
			// 左方向に一つ右の要素よりも大きくて、
			// 背景の山の底以下の値(誤差)を探す
			this.thdRed = redHigh;
			dispR = true;
			// The same leftward search as the gray method, run on the red differences; thdRed
			// itself is the loop variable, so the stored result is where the walk stopped.
			for ( ; thdRed > 0 && dispR != false; thdRed-- )
			{
				// 微分値が負で
				if ( deltaR[thdRed] < 0 && deltaR[thdRed] > eps )
				{
					dispR = false;
				}
			}
			// G
			// ピークの半値を計算
			halfPeak = histG[greenHigh] >> 1;
			// 背景の山があれば底を探す
			dispG = true;
			for ( ; greenHigh > 1 && dispG != false; greenHigh-- )
			{
				if ( histG[greenHigh] > halfPeak && histG[greenHigh - 1] < halfPeak )
				{
					dispG = false;
				}
			}

			// 度数0との差分 (傾き)
			// d[n] = h[n] - h[n + 1]
			int[] deltaG = new int[256];
			for ( int i = 0; i < 255; i++ )
			{
				int d = histG[i] - histG[i + 1];
				if ( d < 0 )
				{
					deltaG[i] = d;
				}
				else
				{
					deltaG[i] = 0;
				}
			}

			// 頻出値を探す
			// 左方向に一つ右の要素よりも大きくて、
			// 背景の山の底以下の値(誤差)を探す
			this.thdGreen = greenHigh;
			dispG = true;
			for ( ; thdGreen > 0 && dispG != false; thdGreen-- )
			{
				// 微分値が負で
				if ( deltaG[thdGreen] < 0 && deltaG[thdGreen] > eps )
				{
					dispG = false;
				}
			}
			// B
			// ピークの半値を計算
			halfPeak = histB[blueHigh] >> 1;
			// 背景の山があれば底を探す
			dispB = true;
			for ( ; blueHigh > 1 && dispB != false; blueHigh-- )
			{
				if ( histB[blueHigh] > halfPeak && histB[blueHigh - 1] < halfPeak )
				{
					dispB = false;
				}
			}

			// 度数0との差分 (傾き)
			// d[n] = h[n] - h[n + 1]
			int[] deltaB = new int[256];
			for ( int i = 0; i < 255; i++ )
			{
				int d = histB[i] - histB[i + 1];
				if ( d < 0 )
				{
					deltaB[i] = d;
				}
				else
				{
					deltaB[i] = 0;
				}
			}

			// 頻出値を探す
			// 左方向に一つ右の要素よりも大きくて、
			// 背景の山の底以下の値(誤差)を探す
			this.thdBlue = blueHigh;
			dispB = true;
			for ( ; thdBlue > 0 && dispB != false; thdBlue-- )
			{
				// 微分値が負で
				if ( deltaB[thdBlue] < 0 && deltaB[thdBlue] > eps )
				{
					dispB = false;
				}
			}

			// 最終的なしきい値を決定
			this.thdGray = ( thdRed + thdGreen + thdBlue ) / 3;
		}

		/// <summary>
		/// 手動でしきい値を算出するメソッド(8bppIndxed用)
		/// </summary>
		private unsafe void FindPointGrayManual( BitmapData data )
		{
			// ストライドを取得
			int stride = data.Stride;
			// ポインターを取得
			byte * p = (byte *) data.Scan0.ToPointer( );
			// 取得位置を求める
			ulong point = (ulong) ( this.xPoint + ( this.yPoint * stride ) );
			// 値を取得
			this.thdGray = p[point];
			// RGBそれぞれのしきい値を最終的なしきい値と等しくする
			this.thdRed = this.thdGreen = this.thdBlue = this.thdGray;
		}
		/// <summary>
		/// 手動でしきい値を算出するメソッド(24bppRGB用)
		/// </summary>
		private unsafe void FindPointRGBManual( BitmapData data )
		{
			// ストライドを取得
			int stride = data.Stride;
			// ポインターを取得
			byte * p = (byte *) data.Scan0.ToPointer( );
			// 取得位置を求める
			ulong point = (ulong) ( this.xPoint * 3 + ( this.yPoint * stride ) );
			// しきい値を取得
			this.thdRed = p[point + 2];
			// The sampled pixel's own bytes become the channel thresholds; green and blue sit at
			// +1 and +0 because blue is stored first.
			this.thdGreen = p[point + 1];
			this.thdBlue = p[point + 0];

			// それぞれのしきい値の平均を最終的なしきい値とする
			this.thdGray = ( this.thdRed + this.thdGreen + this.thdBlue ) / 3;
		}
	}
}
