/*
 * Backs the settings dialog's crop, image-adjustment and output pages, keeping the crop
 * rectangles, filter values and output format in dProp.filProp in step with the numeric boxes,
 * track bars, combo boxes and the two preview pictures. Crop borders are stored in image pixels,
 * and each conversion to or from the pictures' screen coordinates scales by LzoomPercent or
 * RzoomPercent over 100. picHandle (1 for left, anything else for right) selects which page the
 * shared load and crop handlers act on, so callers set it before calling them. The drag fields
 * p_start, p_end, s_Move, e_Move, pressX, pressY and isSelected are shared by both pictures.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Process.Imaging.Filters;

namespace BookDriveEditorPro.Dialog
{
    public partial class Setting : Form
    {
        /// <summary>
        /// For side 1 or 2, loads p_start from the left or right stored border, and refills that
        /// side's four crop boxes only while the Crop filter is on; any other side value changes
        /// nothing.
        /// </summary>
        private void setAutoCrop(int side)
        {
            if (side == 1)
            {
                p_start.X = dProp.filProp.CropLeftBorder.X;
                p_start.Y = dProp.filProp.CropLeftBorder.Y;
                p_end.X = dProp.filProp.CropLeftBorder.Width - dProp.filProp.CropLeftBorder.X;
                p_end.Y = dProp.filProp.CropLeftBorder.Height - dProp.filProp.CropLeftBorder.Y;
            }
            if (side == 2)
            {
                p_start.X = dProp.filProp.CropRightBorder.X;
                p_start.Y = dProp.filProp.CropRightBorder.Y;
                p_end.X = dProp.filProp.CropRightBorder.Width - dProp.filProp.CropRightBorder.X;
                p_end.Y = dProp.filProp.CropRightBorder.Height - dProp.filProp.CropRightBorder.Y;
            }
            if (side == 1 && dProp.filProp.ImageFilter.Crop)
            {
                numCropLX.Value = dProp.filProp.CropLeftBorder.X;
                numCropLY.Value = dProp.filProp.CropLeftBorder.Y;
                numCropLW.Value = dProp.filProp.CropLeftBorder.Width;
                numCropLH.Value = dProp.filProp.CropLeftBorder.Height;
            }
            if (side == 2 && dProp.filProp.ImageFilter.Crop)
            {
                numCropRX.Value = dProp.filProp.CropRightBorder.X;
                numCropRY.Value = dProp.filProp.CropRightBorder.Y;
                numCropRW.Value = dProp.filProp.CropRightBorder.Width;
                numCropRH.Value = dProp.filProp.CropRightBorder.Height;
            }
        }

        private void SetLeftCropping()
        {
            // Corners in image pixels are X,Y and X+Width,Y+Height; this method reads the stored
            // border, not the numeric boxes.
            p_start.X = dProp.filProp.CropLeftBorder.X;
            p_start.Y = dProp.filProp.CropLeftBorder.Y;
            p_end.X = dProp.filProp.CropLeftBorder.Width + dProp.filProp.CropLeftBorder.X;
            p_end.Y = dProp.filProp.CropLeftBorder.Height + dProp.filProp.CropLeftBorder.Y;

            // Image to screen: each coordinate times LzoomPercent / 100, so border (100, 50, 400,
            // 600) at zoom 50 draws from (50, 25) to (250, 325).
            Point s = new Point((int)(p_start.X * LzoomPercent / 100), (int)(p_start.Y * LzoomPercent / 100));
            Point m = new Point((int)(p_end.X * LzoomPercent / 100), (int)(p_end.Y * LzoomPercent / 100));
            picLeft.DrawSelection(s, m);
        }

        private void SetRightCropping()
        {
            // Mirrors SetLeftCropping for the right picture, using RzoomPercent and
            // CropRightBorder.
            p_start.X = dProp.filProp.CropRightBorder.X;
            p_start.Y = dProp.filProp.CropRightBorder.Y;
            p_end.X = dProp.filProp.CropRightBorder.Width+dProp.filProp.CropRightBorder.X;
            p_end.Y = dProp.filProp.CropRightBorder.Height+dProp.filProp.CropRightBorder.Y;

            Point s = new Point((int)(p_start.X * RzoomPercent / 100), (int)(p_start.Y * RzoomPercent / 100));
            Point m = new Point((int)(p_end.X * RzoomPercent / 100), (int)(p_end.Y * RzoomPercent / 100));
            picRight.DrawSelection(s,m);
        }

        private void loadImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // picHandle 1 loads into the left picture, any other value into the right one; if the
            // file dialog is cancelled nothing changes.
            if (picHandle == 1)
            {
                if (openImageDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    imgLeft = openImageDlg.FileName;
                    picLeft.Load(imgLeft);
                    // Keeps the loaded bitmap as the unrotated source and drops any cached deskew
                    // result, since that was computed from the previous image.
                    imgSrcLeft = (Bitmap)picLeft.Image;
                    imgDeskewLeft = null;
                    // Reapplies the chosen rotation to the new image by running the rotate combo's
                    // handler directly.
                    cmbRotateLeft_SelectedIndexChanged(sender, e);
                }
            }
            else
            {
                if (openImageDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    imgRight = openImageDlg.FileName;
                    picRight.Load(imgRight);
                    imgSrcRight = (Bitmap)picRight.Image;
                    imgDeskewRight = null;
                    cmbRotateRight_SelectedIndexChanged(sender, e);
                }
            }
        }

        private void cropToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the crop tool for the side chosen by picHandle, seeded from that side's
            // numeric boxes and padding settings, and writes its result back only when it returns
            // OK.
            CropSetting f = new CropSetting();
            if (picHandle == 1)
            {
                f.filePath = picLeft.ImageLocation;
                // With deskew on, a cached deskewed bitmap is handed over; without one, the
                // displayed image goes with f.deskew set.
                if (dProp.filProp.ImageFilter.Deskew && imgDeskewLeft != null)
                {
                    f.imgSrc = imgDeskewLeft;
                }
                else
                {
                    f.imgSrc = (Bitmap)picLeft.Image;
                    if (dProp.filProp.ImageFilter.Deskew) f.deskew = true;
                }
                f.p_start.X = (int)numCropLX.Value;
                f.p_start.Y = (int)numCropLY.Value;
                // The boxes hold X, Y, width and height, but the tool works with two corners, so
                // the end corner is position plus size: X 100 and W 400 give end X 500.
                f.p_end.X = (int)(numCropLX.Value + numCropLW.Value);
                f.p_end.Y = (int)(numCropLY.Value + numCropLH.Value);
                f.padding = dProp.filProp.CropLeftPadding;
                f.chk_padding = dProp.filProp.CropLPEnabled;
            }
            else
            {
                f.filePath = picRight.ImageLocation;
                if (dProp.filProp.ImageFilter.Deskew && imgDeskewRight != null)
                {
                    f.imgSrc = imgDeskewRight;
                }
                else
                {
                    f.imgSrc = (Bitmap)picRight.Image;
                    if (dProp.filProp.ImageFilter.Deskew) f.deskew = true;
                }
                f.p_start.X = (int)numCropRX.Value;
                f.p_start.Y = (int)numCropRY.Value;
                f.p_end.X = (int)(numCropRX.Value + numCropRW.Value);
                f.p_end.Y = (int)(numCropRY.Value + numCropRH.Value);
                f.padding = dProp.filProp.CropRightPadding;
                f.chk_padding = dProp.filProp.CropRPEnabled;
            }

            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if(picHandle==1)
                {
                    this.numCropLX.Value = f.p_start.X;
                    this.numCropLY.Value = f.p_start.Y;
                    // Turns corners back into a size: a returned start 120 and end 520 give width
                    // 400.
                    this.numCropLW.Value = (f.p_end.X - f.p_start.X);
                    this.numCropLH.Value = (f.p_end.Y - f.p_start.Y);
                    dProp.filProp.CropLeftPadding = f.padding;
                    dProp.filProp.CropLPEnabled = f.chk_padding;
                    chkPadLeft.Checked = f.chk_padding;
                    // Redraws from the stored border rather than from the boxes just set.
                    SetLeftCropping();
                }
                else
                {
                    this.numCropRX.Value = f.p_start.X;
                    this.numCropRY.Value = f.p_start.Y;
                    this.numCropRW.Value = (f.p_end.X - f.p_start.X);
                    this.numCropRH.Value = (f.p_end.Y - f.p_start.Y);
                    dProp.filProp.CropRightPadding = f.padding;
                    dProp.filProp.CropRPEnabled = f.chk_padding;
                    chkPadRight.Checked = f.chk_padding;
                    SetRightCropping();
                }

            }
        }

        private void btnOpenLeft_Click(object sender, EventArgs e)
        {
            // Sets the target side before the shared loader runs, then calls the crop-area group's
            // EnabledChanged handler.
            picHandle = 1;
            loadImageToolStripMenuItem_Click(sender, e);
            groupCropArea_EnabledChanged(sender, e);
        }

        private void btnCropLeft_Click(object sender, EventArgs e)
        {
            // The shared crop tool handler reads picHandle, so it must be set first.
            picHandle = 1;
            cropToolToolStripMenuItem_Click(sender, e);
        }

        private void chkPadLeft_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the left padding switch directly; the crop tool's OK path also writes this
            // flag and the check box.
            dProp.filProp.CropLPEnabled = chkPadLeft.Checked ;
        }

        private void btnOpenRight_Click(object sender, EventArgs e)
        {
            // Same as the left open button, with picHandle 2 selecting the right picture.
            picHandle = 2;
            loadImageToolStripMenuItem_Click(sender, e);
            groupCropArea_EnabledChanged(sender, e);
        }

        private void btnCropRight_Click(object sender, EventArgs e)
        {
            picHandle = 2;
            cropToolToolStripMenuItem_Click(sender, e);
        }

        private void chkPadRight_CheckedChanged(object sender, EventArgs e)
        {
            dProp.filProp.CropRPEnabled = chkPadRight.Checked ;
        }

        private void btnLeftToRight_Click(object sender, EventArgs e)
        {
            // Copies only the size; the right rectangle keeps its own X and Y position.
            numCropRW.Value = numCropLW.Value;
            numCropRH.Value = numCropLH.Value;

            SetRightCropping();
        }

        private void btnRightToLeft_Click(object sender, EventArgs e)
        {
            // Copies only the size from right to left; the left position is kept.
            numCropLW.Value = numCropRW.Value;
            numCropLH.Value = numCropRH.Value;

            SetLeftCropping();
        }

        private void trackBrightness_Scroll(object sender, EventArgs e)
        {
            // Only moves the numeric box; its ValueChanged handler then syncs the bar and stores
            // the brightness, so both controls share one update path.
            numBrightness.Value = trackBrightness.Value;
        }

        private void numBrightness_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the bar on the box's value; the stored brightness is read from the bar after
            // that assignment.
            trackBrightness.Value = (int)numBrightness.Value;
            dProp.filProp.Brightness = trackBrightness.Value;
        }

        private void trackContrast_Scroll(object sender, EventArgs e)
        {
            // Same loop as brightness: the box's handler does the storing.
            numContrast.Value = trackContrast.Value;
        }

        private void numContrast_ValueChanged(object sender, EventArgs e)
        {
            trackContrast.Value = (int)numContrast.Value;
            dProp.filProp.Contrast = trackContrast.Value;
        }

        private void btnBCTool_Click(object sender, EventArgs e)
        {
            // Does nothing with no image loaded; otherwise the left image is used as the preview
            // sample, and the right one only when the left is empty.
            if (picLeft.Image!=null || picRight.Image != null)
            {
                Bitmap NewImg = null;

                if (picRight.Image != null && picLeft.Image == null)
                {
                    NewImg = (Bitmap)picRight.Image;
                }
                if(picLeft.Image != null)
                {
                    NewImg = (Bitmap)picLeft.Image;
                }

                BrightContrast BC = new BrightContrast(trackBrightness.Value, trackContrast.Value, NewImg);
                if (BC.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Setting the boxes runs their ValueChanged handlers, which move the bars and
                    // store the new values.
                    numBrightness.Value = BC.brightness;
                    numContrast.Value = BC.contrast;
                }
            }
        }

        private void numSegBrightness_ValueChanged(object sender, EventArgs e)
        {
            // The segment brightness, segment contrast, despeckle size and black border size boxes
            // each store their value in filProp with no range check here beyond the box's own
            // limits.
            dProp.filProp.SegBrightness = (int)numSegBrightness.Value;
        }

        private void numSegContrast_ValueChanged(object sender, EventArgs e)
        {
            dProp.filProp.SegContrast = (int)numSegContrast.Value;
        }

        private void numDespekleSize_ValueChanged(object sender, EventArgs e)
        {
            dProp.filProp.DespeckleSize = (int)numDespekleSize.Value;
        }

        private void numBlackBorderSize_ValueChanged(object sender, EventArgs e)
        {
            dProp.filProp.BlackBorderSize = (int)numBlackBorderSize.Value;
        }

        private void btnBGCleanUp_Click(object sender, EventArgs e)
        {
            // Either picture may be empty, so either sample passed to the dialog can be null.
            Bitmap imgSampleL = (Bitmap)picLeft.Image;
            Bitmap imgSampleR = (Bitmap)picRight.Image;

            Process.Imaging.Filters.BackgroundRemove BR = new Process.Imaging.Filters.BackgroundRemove(imgSampleL, imgSampleR);
            if (BR.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // On OK all sixteen background values are copied, eight for the left side and
                // eight for the right; on cancel the stored values stay as they were.
                dProp.filProp.BackLeftT = BR.BackLeftT;
                dProp.filProp.BackLeftR = BR.BackLeftR;
                dProp.filProp.BackLeftG = BR.BackLeftG;
                dProp.filProp.BackLeftB = BR.BackLeftB;
                dProp.filProp.BackConstLeftT = BR.BackLeftConstT;
                dProp.filProp.BackConstLeftR = BR.BackLeftConstR;
                dProp.filProp.BackConstLeftG = BR.BackLeftConstG;
                dProp.filProp.BackConstLeftB = BR.BackLeftConstB;

                dProp.filProp.BackRightT = BR.BackRightT;
                dProp.filProp.BackRightR = BR.BackRightR;
                dProp.filProp.BackRightG = BR.BackRightG;
                dProp.filProp.BackRightB = BR.BackRightB;
                dProp.filProp.BackConstRightT = BR.BackRightConstT;
                dProp.filProp.BackConstRightR = BR.BackRightConstR;
                dProp.filProp.BackConstRightG = BR.BackRightConstG;
                dProp.filProp.BackConstRightB = BR.BackRightConstB;
            }
        }

        private void cmbFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 selects JPEG and shows the quality box; index 1 selects TIFF and shows the
            // compression combo in the same place, relabelling it; other indices change nothing.
            switch (cmbFormat.SelectedIndex)
            {
                case 0:
                    dProp.filProp.ImageFormat = ImageFormat.Jpeg;
                    lblCompression.Text = strSetting.JpegQuality;
                    cmbCompress.Visible = false;
                    numJpegQ.Visible = true;
                    break;
                case 1:
                    dProp.filProp.ImageFormat = ImageFormat.Tiff;
                    lblCompression.Text = strSetting.Compression;
                    cmbCompress.Visible = true;
                    numJpegQ.Visible = false;
                    break;
            }
        }

        private void cmbDPI_SelectedIndexChanged(object sender, EventArgs e)
        {
            try{
                // A text that is not a whole number throws, and the message is shown with the
                // stored DPI left as it was; a valid number is stored and the resize values are
                // recalculated.
                int val = Convert.ToInt32(cmbDPI.Text);
                dProp.filProp.ImageDPI = val;
                ResizeChange();
            }
            catch (Exception ex)
            {
                MessageBox.Show( ex.Message);
            }
        }

        private void cmbDPI_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void cmbDPI_Leave(object sender, EventArgs e)
        {
            try
            {
                // On leaving the box, a value outside 50 to 3200 or text that fails to parse is
                // reported and the text is put back to the stored DPI.
                int val = Convert.ToInt32(cmbDPI.Text);
                if (val >= 50 && val <= 3200)
                {
                    dProp.filProp.ImageDPI = val;
                }
                else
                {
                    MessageBox.Show("Out of range 50-3200 dpi.");
                    cmbDPI.Text = dProp.filProp.ImageDPI.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                cmbDPI.Text = dProp.filProp.ImageDPI.ToString();
            }
            
        }

        private void cmbDPI_TabStopChanged(object sender, EventArgs e)
        {
        }

        private void cmbCompress_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the item text to a TIFF encoder value; text matching none of the four cases
            // leaves the stored value unchanged.
            switch (cmbCompress.Text)
            {
                case "None":
                    dProp.filProp.EncoderValue = EncoderValue.CompressionNone;
                    break;

                case "LZW":
                    dProp.filProp.EncoderValue = EncoderValue.CompressionLZW;
                    break;

                case "CCITT G3":
                    dProp.filProp.EncoderValue = EncoderValue.CompressionCCITT3;
                    // Both CCITT modes force the colour combo to index 0, the 1 bit per pixel
                    // format.
                    cmbColor.SelectedIndex = 0;
                    break;

                case "CCITT G4":
                    dProp.filProp.EncoderValue = EncoderValue.CompressionCCITT4;
                    cmbColor.SelectedIndex = 0;
                    break;
            }
        }

        private void cmbColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 picks 1 bit per pixel and shows the threshold group; indices 1 and 2 pick 8
            // and 24 bit and hide it.
            switch (cmbColor.SelectedIndex)
            {
                case 0:
                    dProp.filProp.PixelFormat = PixelFormat.Format1bppIndexed;
                    groupThreshold.Visible = true;
                    // Also resets the compression combo, whose handler may set the colour index
                    // again; since that index is already selected, the two handlers stop there.
                    cmbCompress.SelectedIndex=3;
                    break;
                case 1:
                    dProp.filProp.PixelFormat = PixelFormat.Format8bppIndexed;
                    groupThreshold.Visible = false;
                    cmbCompress.SelectedIndex=0;
                    break;
                case 2:
                    dProp.filProp.PixelFormat = PixelFormat.Format24bppRgb;
                    groupThreshold.Visible = false;
                    cmbCompress.SelectedIndex=0;
                    break;
            }
        }

        private void groupThreshold_EnabledChanged(object sender, EventArgs e)
        {

        }

        private void cmbThreshold_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The mode index is stored before the switch, so any index is saved even if no case
            // matches.
            dProp.filProp.ThresholdMode = cmbThreshold.SelectedIndex;
            switch (cmbThreshold.SelectedIndex)
            {
                case 0:
                    // Mode 0 puts the threshold back to 128; the box's handler then reselects mode
                    // 0, which is already chosen, so the loop stops.
                    numThreshold.Value = 128;
                    trackThreshold.Value = 128;
                    btnThreshold.Visible = false;
                    break;
                case 1:
                    // Only mode 1 shows the manual threshold button.
                    btnThreshold.Visible = true;
                    break;
                case 2:
                    btnThreshold.Visible = false;
                    break;
                case 3:
                    btnThreshold.Visible = false;
                    break;
            }
            // The button is enabled only while the threshold group is shown and at least one
            // picture holds an image.
            if (groupThreshold.Visible)
            {
                if (picLeft.Image != null || picRight.Image != null)
                {
                    btnThreshold.Enabled = true;
                }
                else
                {
                    btnThreshold.Enabled = false;
                }
            }
            else
            {
                btnThreshold.Enabled = false;
            }
        }

        private void trackThreshold_Scroll(object sender, EventArgs e)
        {
            // Setting the box also runs numThreshold_ValueChanged, which stores the value again
            // and switches the mode.
            numThreshold.Value = trackThreshold.Value;
            dProp.filProp.ThresholdValue = trackThreshold.Value;
        }

        private void numThreshold_ValueChanged(object sender, EventArgs e)
        {
            trackThreshold.Value = (int)numThreshold.Value;
            dProp.filProp.ThresholdValue = trackThreshold.Value;

            // Any value other than 128 switches the mode combo to index 1 and shows the manual
            // threshold button; 128 switches back to index 0.
            if (trackThreshold.Value == 128)
            {
                cmbThreshold.SelectedIndex = 0;
            }
            else
            {
                cmbThreshold.SelectedIndex = 1;
            }
        }

        private void btnThreshold_Click(object sender, EventArgs e)
        {
            // Picks the sample image as the brightness tool does: left if loaded, otherwise right,
            // and nothing happens with no image.
            if (picLeft.Image != null || picRight.Image != null)
            {
                Bitmap NewImg = null;

                if (picRight.Image != null && picLeft.Image == null)
                {
                    NewImg = (Bitmap)picRight.Image;
                }
                if (picLeft.Image != null)
                {
                    NewImg = (Bitmap)picLeft.Image;
                }

                ThresholdSetting TF = new ThresholdSetting();
                TF.imgSrc = NewImg;
                TF.Threshold = (int)numThreshold.Value;
                if (TF.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Writing the box starts the chain that moves the bar, stores the threshold
                    // and updates the mode combo.
                    numThreshold.Value = TF.Threshold;

                }
            }
        }

        private void numJpegQ_ValueChanged(object sender, EventArgs e)
        {
            // Stores the JPEG quality as an integer; the box's own limits set the range.
            dProp.filProp.JpegQuality = (int)numJpegQ.Value;
        }

        private void picLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts a drag only in selection mode, with the left button, while no drag is running
            // and the pointer passes the screen-scaled check against the stored border.
            if (picLeft.select_status)
            {
                p_start.X = dProp.filProp.CropLeftBorder.X;
                p_start.Y = dProp.filProp.CropLeftBorder.Y;
                p_end.X = dProp.filProp.CropLeftBorder.Width + dProp.filProp.CropLeftBorder.X;
                p_end.Y = dProp.filProp.CropLeftBorder.Height + dProp.filProp.CropLeftBorder.Y;


                if (e.X > p_start.X * LzoomPercent / 100 && e.Y < p_end.Y * LzoomPercent / 100
                    && e.Button == MouseButtons.Left && !isSelected)
                {
                    isSelected = true;
                    // Records the pointer position and both corners at drag start; MouseMove
                    // offsets every corner from these.
                    pressX = e.X; pressY = e.Y;
                    s_Move = p_start;
                    e_Move = p_end;
                }
            }
            // A right-button press cancels a drag on either picture, since isSelected is shared.
            if (e.Button == MouseButtons.Right)
            {
                isSelected = false;
            }
        }

        private void picLeft_MouseMove(object sender, MouseEventArgs e)
        {
            // Hovering marks the left side as the target for the shared menu handlers.
            picHandle = 1;
            p_start.X = dProp.filProp.CropLeftBorder.X;
            p_start.Y = dProp.filProp.CropLeftBorder.Y;
            p_end.X = dProp.filProp.CropLeftBorder.Width + dProp.filProp.CropLeftBorder.X;
            p_end.Y = dProp.filProp.CropLeftBorder.Height + dProp.filProp.CropLeftBorder.Y;

            if (picLeft.select_status)
            {
                // The size-all cursor shows only while the pointer is strictly inside the
                // screen-scaled rectangle.
                if (e.X > p_start.X * LzoomPercent / 100 && e.X < p_end.X * LzoomPercent / 100
                    && e.Y > p_start.Y * LzoomPercent / 100 && e.Y < p_end.Y * LzoomPercent / 100)
                {
                    picLeft.Cursor = Cursors.SizeAll;
                }
                else
                {
                    picLeft.Cursor = Cursors.Default;
                }
            }
            if (isSelected)
            {

                // Converts the screen drag distance back to image pixels: at zoom 50, moving 10
                // screen pixels moves the rectangle 20 image pixels, and both corners shift by the
                // same amount so the size is kept.
                p_start.X = (int)((e.X - pressX) * 100 / LzoomPercent) + s_Move.X;
                p_start.Y = (int)((e.Y - pressY) * 100 / LzoomPercent) + s_Move.Y;
                p_end.X = (int)((e.X - pressX) * 100 / LzoomPercent) + e_Move.X;
                p_end.Y = (int)((e.Y - pressY) * 100 / LzoomPercent) + e_Move.Y;

                // The mark is redrawn only when the start corner has actually moved from where the
                // drag began.
                if (p_start != s_Move)
                {
                    Point s = new Point((int)(p_start.X * LzoomPercent / 100), (int)(p_start.Y * LzoomPercent / 100));
                    Point m = new Point((int)(p_end.X * LzoomPercent / 100), (int)(p_end.Y * LzoomPercent / 100));
                    picLeft.moveMark(s, m);
                }
            }
            // Runs on every move, dragging or not; when not dragging p_start is the stored
            // position, so this rewrites the same X and Y, and width and height are never touched
            // here.
            dProp.filProp.CropLeftBorder.X = p_start.X;
            dProp.filProp.CropLeftBorder.Y = p_start.Y;

            numCropLX.Value = p_start.X;
            numCropLY.Value = p_start.Y;
        }

        private void picLeft_MouseUp(object sender, MouseEventArgs e)
        {
            // Ending a press on either picture ends the shared drag.
            isSelected = false;
        }

        private void picRight_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-picture copy of the left press handler, scaled by RzoomPercent.
            if (picRight.select_status)
            {
                p_start.X = dProp.filProp.CropRightBorder.X;
                p_start.Y = dProp.filProp.CropRightBorder.Y;
                p_end.X = dProp.filProp.CropRightBorder.Width + dProp.filProp.CropRightBorder.X;
                p_end.Y = dProp.filProp.CropRightBorder.Height + dProp.filProp.CropRightBorder.Y;

                if (e.X > p_start.X * RzoomPercent / 100 && e.Y < p_end.Y * RzoomPercent / 100
                    && e.Button == MouseButtons.Left && !isSelected)
                {
                    isSelected = true;
                    pressX = e.X; pressY = e.Y;
                    s_Move = p_start;
                    e_Move = p_end;
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                isSelected = false;
            }
        }

        private void picRight_MouseMove(object sender, MouseEventArgs e)
        {
            // Right-picture copy of the left move handler: marks the right side as target, drags
            // by the zoomed distance and stores the new position.
            picHandle = 2;
            p_start.X = dProp.filProp.CropRightBorder.X;
            p_start.Y = dProp.filProp.CropRightBorder.Y;
            p_end.X = dProp.filProp.CropRightBorder.Width + dProp.filProp.CropRightBorder.X;
            p_end.Y = dProp.filProp.CropRightBorder.Height + dProp.filProp.CropRightBorder.Y;

            if (picRight.select_status)
            {
                if (e.X > p_start.X * RzoomPercent / 100 && e.X < p_end.X * RzoomPercent / 100
                    && e.Y > p_start.Y * RzoomPercent / 100 && e.Y < p_end.Y * RzoomPercent / 100)
                {
                    picRight.Cursor = Cursors.SizeAll;
                }
                else
                {
                    picRight.Cursor = Cursors.Default;
                }
            }
            if (isSelected)
            {
                p_start.X = (int)((e.X - pressX) * 100 / RzoomPercent) + s_Move.X;
                p_start.Y = (int)((e.Y - pressY) * 100 / RzoomPercent) + s_Move.Y;
                p_end.X = (int)((e.X - pressX) * 100 / RzoomPercent) + e_Move.X;
                p_end.Y = (int)((e.Y - pressY) * 100 / RzoomPercent) + e_Move.Y;

                if (p_start != s_Move)
                {
                    Point s = new Point((int)(p_start.X * RzoomPercent / 100), (int)(p_start.Y * RzoomPercent / 100));
                    Point m = new Point((int)(p_end.X * RzoomPercent / 100), (int)(p_end.Y * RzoomPercent / 100));
                    picRight.moveMark(s, m);
                }
            }
            dProp.filProp.CropRightBorder.X = p_start.X;
            dProp.filProp.CropRightBorder.Y = p_start.Y;

            numCropRX.Value = p_start.X;
            numCropRY.Value = p_start.Y;
        }

        private void picRight_MouseUp(object sender, MouseEventArgs e)
        {
            // Clears the shared drag flag, as the left MouseUp does.
            isSelected = false;
        }

        private void picLeft_markMoveEvent(object sender, EventArgs e)
        {
            // Converts the picture's mark corners from screen to image pixels by dividing by zoom
            // / 100: at zoom 50, startW (60, 80) and endW (260, 380) become (120, 160) and (520,
            // 760).
            p_start = new Point((int)(picLeft.startW.X * 100 / LzoomPercent), (int)(picLeft.startW.Y * 100 / LzoomPercent));
            p_end = new Point((int)(picLeft.endW.X * 100 / LzoomPercent), (int)(picLeft.endW.Y * 100 / LzoomPercent));
            dProp.filProp.CropLeftBorder.X = p_start.X;
            dProp.filProp.CropLeftBorder.Y = p_start.Y;
            // Stores the corners as position plus size, so the example above gives width 400 and
            // height 600, and then copies all four values into the boxes.
            dProp.filProp.CropLeftBorder.Width = p_end.X - p_start.X;
            dProp.filProp.CropLeftBorder.Height = p_end.Y - p_start.Y;

            numCropLX.Value = dProp.filProp.CropLeftBorder.X;
            numCropLY.Value = dProp.filProp.CropLeftBorder.Y;
            numCropLW.Value = dProp.filProp.CropLeftBorder.Width;
            numCropLH.Value = dProp.filProp.CropLeftBorder.Height;
        }

        private void picRight_markMoveEvent(object sender, EventArgs e)
        {
            // Same conversion for the right picture using RzoomPercent.
            p_start = new Point((int)(picRight.startW.X * 100 / RzoomPercent), (int)(picRight.startW.Y * 100 / RzoomPercent));
            p_end = new Point((int)(picRight.endW.X * 100 / RzoomPercent), (int)(picRight.endW.Y * 100 / RzoomPercent));
            dProp.filProp.CropRightBorder.X = p_start.X;
            dProp.filProp.CropRightBorder.Y = p_start.Y;
            dProp.filProp.CropRightBorder.Width = p_end.X - p_start.X;
            dProp.filProp.CropRightBorder.Height = p_end.Y - p_start.Y;

            numCropRX.Value = dProp.filProp.CropRightBorder.X;
            numCropRY.Value = dProp.filProp.CropRightBorder.Y;
            numCropRW.Value = dProp.filProp.CropRightBorder.Width;
            numCropRH.Value = dProp.filProp.CropRightBorder.Height;
        }


          private void cmbPaperReSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recalculates the output size whenever a paper size is chosen.
            ResizeChange();
        }

        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            //*convert to pixel
            decimal rWidth = numResizeWidth.Value;
            decimal rHeight = numResizeHeight.Value;
            int uOld = dProp.filProp.Unit;
            switch (uOld)
            {
                case 0://cm
                    // The +1 is added before truncation to int, so the pixel result is one more
                    // than the plain product: 8.5 inch at 300 dpi gives 2550 + 1 = 2551 pixels.
                    rWidth = (decimal)(((float)rWidth * 0.1f * CM_TO_INCH * (float)dProp.filProp.ImageDPI) + 1);
                    rHeight = (decimal)(((float)rHeight * 0.1f * CM_TO_INCH * (float)dProp.filProp.ImageDPI) + 1);
                    break;
                case 1://inch
                    rWidth = (decimal)((float)rWidth * (float)dProp.filProp.ImageDPI + 1);
                    rHeight = (decimal)((float)rHeight * (float)dProp.filProp.ImageDPI + 1);
                    break;
                // Unit 2 is already pixels, so no conversion is needed.
                case 2:
                    break;
            }

            dProp.filProp.ResizeWidth = (int)rWidth;
            dProp.filProp.ResizeHeight = (int)rHeight;
            // The new unit is stored between the two steps, so the second switch converts into it.
            dProp.filProp.Unit = cmbUnit.SelectedIndex;

            // Whole numbers are the default; only inches get two decimal places.
            numResizeWidth.DecimalPlaces = 0;
            numResizeHeight.DecimalPlaces = 0;

            //*convert pixel to others
            switch (dProp.filProp.Unit)
            {
                case 0://cm
                    rWidth = (decimal)(((float)rWidth) / (float)dProp.filProp.ImageDPI * INCH_TO_CM * 10f);
                    rHeight = (decimal)(((float)rHeight) / (float)dProp.filProp.ImageDPI * INCH_TO_CM * 10f);
                    break;
                case 1://inch
                    numResizeWidth.DecimalPlaces = 2;
                    numResizeHeight.DecimalPlaces = 2;
                    // Pixels to inches divides by DPI: 2551 pixels at 300 dpi shows as about 8.50.
                    rWidth = (decimal)(((float)rWidth) / (float)dProp.filProp.ImageDPI);
                    rHeight = (decimal)(((float)rHeight) / (float)dProp.filProp.ImageDPI);
                    break;
                case 2:
                    break;
            }

            // Setting these values runs their ValueChanged handlers, which only act when
            // ResizeByMouseKey is set.
            numResizeWidth.Value = rWidth;
            numResizeHeight.Value = rHeight;
        }


        private void numResizeWidth_Click(object sender, EventArgs e)
        {
            // Click, key and scroll handlers on both size boxes all set ResizeByMouseKey, which
            // the ValueChanged handlers need before they act.
            ResizeByMouseKey = true;
        }

        private void numResizeWidth_KeyUp(object sender, KeyEventArgs e)
        {
            ResizeByMouseKey = true;
        }

        private void numResizeWidth_Scroll(object sender, ScrollEventArgs e)
        {
            ResizeByMouseKey = true;
        }

        private void numResizeHeight_Click(object sender, EventArgs e)
        {
            ResizeByMouseKey = true;
        }

        private void numResizeHeight_KeyUp(object sender, KeyEventArgs e)
        {
            ResizeByMouseKey = true;
        }

        private void numResizeHeight_Scroll(object sender, ScrollEventArgs e)
        {
            ResizeByMouseKey = true;
        }

        private void numResizeWidth_ValueChanged(object sender, EventArgs e)
        {
            if (ResizeByMouseKey)
            {
                // A hand-typed size selects the last paper size entry; if that changes the index,
                // the combo's own handler also calls ResizeChange, on top of the call that
                // follows.
                this.cmbPaperReSize.SelectedIndex = this.cmbPaperReSize.Items.Count - 1;
                ResizeChange();
            }
        }

        private void numResizeHeight_ValueChanged(object sender, EventArgs e)
        {
            if (ResizeByMouseKey)
            {
                // Same as width: switch to the last paper size entry and recalculate.
                this.cmbPaperReSize.SelectedIndex = this.cmbPaperReSize.Items.Count - 1;
                ResizeChange();
            }
        }

    }
}
