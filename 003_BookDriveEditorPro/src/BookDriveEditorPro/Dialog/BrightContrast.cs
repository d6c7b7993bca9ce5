/*
 * Previews brightness and contrast on a downscaled 24bpp copy of the page, rerunning
 * BrightnessContrast at each slider move. The public brightness and contrast fields change only in
 * the OK handler, so after Cancel they still hold the values passed in. The constructor builds the
 * copy before setting the sliders, because setting a slider value fires ValueChanged and so calls
 * ShowPreview.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Process.Imaging.Filters;

namespace BookDriveEditorPro.Dialog
{
    /// <summary>
    /// Brightness and contrast sliders (-100 to 100) with the page previewed through
    /// BrightnessContrast; OK hands back brightness and contrast.
    /// </summary>
    public class BrightContrast : System.Windows.Forms.Form
    {
        public int brightness;
        public int contrast;
        // A 24bpp copy sized to the view, so the filter runs on few pixels at each slider move.
        private Bitmap imgView;

        public BrightContrast(int brightness, int contrast, Bitmap imgSrc)
        {
            InitializeComponent();
            this.brightness = brightness;
            this.contrast = contrast;
            if (imgSrc != null)
            {
                // Shrinks only, never enlarges: with a 400x400 view, a 2000x1000 page gives scale
                // min(1, 0.2, 0.4) = 0.2, so the copy is 400x200; Max(1, ...) keeps a very thin
                // page at least one pixel wide.
                float scale = Math.Min(1f, Math.Min((float)picView.Width / imgSrc.Width, (float)picView.Height / imgSrc.Height));
                imgView = new Bitmap(Math.Max(1, (int)(imgSrc.Width * scale)), Math.Max(1, (int)(imgSrc.Height * scale)), PixelFormat.Format24bppRgb);
                using (Graphics g = Graphics.FromImage(imgView))
                    g.DrawImage(imgSrc, 0, 0, imgView.Width, imgView.Height);
            }
            // Clamped because TrackBar.Value throws when set outside Minimum to Maximum.
            trackBrightness.Value = Math.Max(-100, Math.Min(100, brightness));
            trackContrast.Value = Math.Max(-100, Math.Min(100, contrast));
            ShowPreview();
        }

        private void ShowPreview()
        {
            lblBrightness.Text = "Brightness: " + trackBrightness.Value;
            lblContrast.Text = "Contrast: " + trackContrast.Value;
            // With no source image, only the labels update.
            if (imgView != null)
                picView.Image = new BrightnessContrast(trackBrightness.Value, trackContrast.Value).Apply(imgView);
        }

        private void track_ValueChanged(object sender, EventArgs e)
        {
            ShowPreview();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            brightness = trackBrightness.Value;
            contrast = trackContrast.Value;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.picView = new System.Windows.Forms.PictureBox();
            this.lblBrightness = new System.Windows.Forms.Label();
            this.trackBrightness = new System.Windows.Forms.TrackBar();
            this.lblContrast = new System.Windows.Forms.Label();
            this.trackContrast = new System.Windows.Forms.TrackBar();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackContrast)).BeginInit();
            this.SuspendLayout();
            //
            // picView
            //
            this.picView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picView.Location = new System.Drawing.Point(12, 12);
            this.picView.Name = "picView";
            this.picView.Size = new System.Drawing.Size(400, 400);
            this.picView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            //
            // lblBrightness
            //
            this.lblBrightness.AutoSize = true;
            this.lblBrightness.Location = new System.Drawing.Point(12, 420);
            this.lblBrightness.Name = "lblBrightness";
            //
            // trackBrightness
            //
            this.trackBrightness.Location = new System.Drawing.Point(12, 436);
            this.trackBrightness.Maximum = 100;
            this.trackBrightness.Minimum = -100;
            this.trackBrightness.Name = "trackBrightness";
            this.trackBrightness.Size = new System.Drawing.Size(400, 45);
            this.trackBrightness.TickFrequency = 10;
            this.trackBrightness.ValueChanged += new System.EventHandler(this.track_ValueChanged);
            //
            // lblContrast
            //
            this.lblContrast.AutoSize = true;
            this.lblContrast.Location = new System.Drawing.Point(12, 484);
            this.lblContrast.Name = "lblContrast";
            //
            // trackContrast
            //
            this.trackContrast.Location = new System.Drawing.Point(12, 500);
            this.trackContrast.Maximum = 100;
            this.trackContrast.Minimum = -100;
            this.trackContrast.Name = "trackContrast";
            this.trackContrast.Size = new System.Drawing.Size(400, 45);
            this.trackContrast.TickFrequency = 10;
            this.trackContrast.ValueChanged += new System.EventHandler(this.track_ValueChanged);
            //
            // btnOK
            //
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(256, 552);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 552);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            //
            // BrightContrast
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 587);
            this.Controls.Add(this.picView);
            this.Controls.Add(this.lblBrightness);
            this.Controls.Add(this.trackBrightness);
            this.Controls.Add(this.lblContrast);
            this.Controls.Add(this.trackContrast);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrightContrast";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Brightness and Contrast";
            ((System.ComponentModel.ISupportInitialize)(this.picView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackContrast)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox picView;
        private System.Windows.Forms.Label lblBrightness;
        private System.Windows.Forms.TrackBar trackBrightness;
        private System.Windows.Forms.Label lblContrast;
        private System.Windows.Forms.TrackBar trackContrast;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
