/*
 * Crops each image to the size of a manual rectangle, moved to follow the detected content border.
 * BorderDectect finds the border, and each side's distance to manualCrop forms a gap. The first
 * gap seen while sizeGapRef is all zero becomes the reference. Later calls place the crop at the
 * border minus that reference gap. A coordinate that jumps too far from lastCrop is replaced by
 * lastCrop's value. Because sizeGapRef, lastCrop and a resolved refPoint persist across calls, one
 * instance follows a sequence of images in order.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
    public class DynamicCrop : IFilter
    {
        /// <summary>
        /// 基準點(Ref Point)
        /// </summary>
        public enum RefPoint
        {
            Left,
            LeftTop,
            LeftBottom,
            Right,
            RightTop,
            RightBottom,
            None
        }


        #region Property

        /// <summary>
        /// 紀錄邊緣裁切位移量參考
        /// </summary>
        public SizeGap sizeGapRef;
        /// <summary>
        /// 紀錄邊緣裁切位移量參考
        /// </summary>
        public struct SizeGap
        {
            /// <summary>
            /// Detected edge minus manual edge, per side; a positive value means the detected edge
            /// lies right of or below the manual one.
            /// </summary>
            public int left;
            public int right;
            public int top;
            public int bottom;
        }

        /// <summary>
        /// 手動裁切
        /// </summary>
        public Rectangle manualCrop = new Rectangle();
        /// <summary>
        /// 自動裁切
        /// </summary>
        public Rectangle autoCrop = new Rectangle();
        /// <summary>
        /// 上個裁切
        /// </summary>
        public Rectangle lastCrop = new Rectangle();
        /// <summary>
        /// 動態偏移量容錯
        /// </summary>
        public int per_factor = 5;
        /// <summary>
        /// 基準點
        /// </summary>
        public RefPoint refPoint = RefPoint.LeftTop;

        private Crop.Padding padding;

        #endregion

        public DynamicCrop()
        {
        }

        /// <summary>
        /// An all-zero Size_Gap makes the next Apply learn the reference from its image.
        /// </summary>
        public DynamicCrop(
            Rectangle ManualCrop,
            Rectangle LastCrop,
            SizeGap Size_Gap,
            RefPoint Ref_Point,
            Crop.Padding Padding)
        {
            manualCrop = ManualCrop;
            lastCrop = LastCrop;
            sizeGapRef = Size_Gap;
            refPoint = Ref_Point;
            padding = Padding;
        }

        /// <summary>
        /// 檢測位置提示點
        /// </summary>
        /// <returns></returns>
        public bool SizeGapIsZero(SizeGap sGap)
        {
            // True only when all four sides are zero, as in a reference not yet set. A real gap
            // may have one side of zero.
            return (
                (sGap.left == 0) &&
                (sGap.right == 0) &&
                (sGap.top == 0) &&
                (sGap.bottom == 0)
                );
        }

        /// <summary>
        ///   來源影像
        /// </summary>
        /// <param name="srcImg">傳入原始影像</param>
        /// <returns>形成新的裁切影像</returns>
        public Bitmap Apply(Bitmap srcImg)
        {
            Rectangle cropRect;
            cropRect = new Rectangle();

            ///暫存作為比較基礎點
            cropRect = manualCrop;

            ///計算偏移容錯最小方邊容許誤差
            int ow = (int)(srcImg.Width * (per_factor / 100.0f));
            // Tolerance is the smaller of per_factor percent of width and of height. Example: a
            // 2000x1000 image with 5 gives 100 and 50, so 50.
            int oh = (int)(srcImg.Height * (per_factor / 100.0f));
            int per_oDiff = (ow < oh) ? ow : oh;

            ///開始偵測邊界
            BorderDectect bD = new BorderDectect();
            BorderDectect.Border border;
            border = new BorderDectect.Border();
            border = bD.GetBorder(srcImg);

            // Right and Bottom from the border are used as exclusive edges when forming the width
            // and height.
            autoCrop.X = border.Left;
            autoCrop.Y = border.Top;
            autoCrop.Width = border.Right - border.Left;
            autoCrop.Height = border.Bottom - border.Top;

            ///動態基準偏移量更新
            SizeGap dtyGap = new SizeGap();
            dtyGap.left = autoCrop.Left - manualCrop.Left;
            dtyGap.right = autoCrop.Right - manualCrop.Right;
            dtyGap.top = autoCrop.Top - manualCrop.Top;
            dtyGap.bottom = autoCrop.Bottom - manualCrop.Bottom;

            // When the reference is not set yet, this image's gap becomes the reference. isZero
            // stays true for this call, so the crop falls back to lastCrop.
            bool isZero = SizeGapIsZero(sizeGapRef);
            if (isZero == true) sizeGapRef = dtyGap;

            // A None anchor is resolved once and stored. Example: width 1000 with manual Left 100
            // and Right 300 leaves 700 > 100 on the right, so RightTop is chosen.
            if (refPoint == RefPoint.None)
            {
                if ((srcImg.Width - manualCrop.Right) > manualCrop.Left)
                {
                    refPoint = RefPoint.RightTop;
                }
                else
                {
                    refPoint = RefPoint.LeftTop;
                }
            }

            // Left, LeftBottom, Right and RightBottom match no case, so cropRect stays equal to
            // manualCrop.
            switch (refPoint)
            {
                case RefPoint.LeftTop:
                    {
                        if (isZero == false)
                        {
                            cropRect.X = autoCrop.X - sizeGapRef.left;
                            cropRect.Y = autoCrop.Y - sizeGapRef.top;
                            cropRect.Width = manualCrop.Width;
                            cropRect.Height = manualCrop.Height;

                            // Compares magnitudes, one axis at a time. Example: lastCrop.X 120,
                            // new X 190, tolerance 50 gives 70 ≥ 50, so X stays 120.
                            if (abs(abs(cropRect.X) - abs(lastCrop.X)) >= per_oDiff) cropRect.X = lastCrop.X;
                            if (abs(abs(cropRect.Y) - abs(lastCrop.Y)) >= per_oDiff) cropRect.Y = lastCrop.Y;
                        }
                        else
                            cropRect = lastCrop;
                    }
                    break;

                case RefPoint.RightTop:
                    {
                        if (isZero == false)
                        {
                            // Anchors the right edge: the crop's right side sits sizeGapRef.right
                            // left of the detected border.
                            cropRect.X = border.Right - manualCrop.Width - sizeGapRef.right;
                            cropRect.Y = autoCrop.Y - sizeGapRef.top;
                            cropRect.Width = manualCrop.Width;
                            cropRect.Height = manualCrop.Height;

                            if (abs(abs(cropRect.X) - abs(lastCrop.X)) >= per_oDiff) cropRect.X = lastCrop.X;
                            if (abs(abs(cropRect.Y) - abs(lastCrop.Y)) >= per_oDiff) cropRect.Y = lastCrop.Y;
                        }
                        else
                            cropRect = lastCrop;
                    }
                    break;
            }

            // Stored before cropping, so the next call's fallback and jump test start from this
            // rectangle.
            lastCrop = cropRect;

            // Crop applies the stored padding together with the chosen rectangle; its result is
            // what the caller receives.
            Crop crop = new Crop(cropRect, padding);

            ///Run 2nd Effect
            srcImg = crop.Apply(srcImg);

            return srcImg;
        }

        private int abs(int value)
        {
            return System.Math.Abs(value);
        }
    }
}
