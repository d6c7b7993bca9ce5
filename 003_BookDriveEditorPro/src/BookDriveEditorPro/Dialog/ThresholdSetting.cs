/*
 * Previews a black-and-white conversion of imgSrc at the slider's threshold. Load builds a small
 * copy once, then every slider change runs BlackAndWhite on that copy and shows the result. OK
 * stores the slider value in Threshold.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Process.Imaging.Filters;

namespace BookDriveEditorPro.Dialog
{
    /// <summary>
    /// Threshold slider (1 to 254, the range of Setting's field) with the page previewed through
    /// BlackAndWhite at that threshold; OK hands back Threshold.
    /// </summary>
    public class ThresholdSetting : System.Windows.Forms.Form
    {
        public Bitmap imgSrc;
        public int Threshold = 128;
        // A 24bpp copy sized to the view, so the filter runs on few pixels at each slider move.
        private Bitmap imgView;

        public ThresholdSetting()
        {
            InitializeComponent();
        }

        private void ThresholdSetting_Load(object sender, EventArgs e)
        {
            if (imgSrc != null)
            {
                // Fits the page inside the view without enlarging it: a 2000 by 3000 page in 400
                // by 400 gives scale min(1, 0.2, 0.133) = 0.133 and a 266 by 400 copy; Max(1, ...)
                // keeps each side at least one pixel.
                float scale = Math.Min(1f, Math.Min((float)picView.Width / imgSrc.Width, (float)picView.Height / imgSrc.Height));
                imgView = new Bitmap(Math.Max(1, (int)(imgSrc.Width * scale)), Math.Max(1, (int)(imgSrc.Height * scale)), PixelFormat.Format24bppRgb);
                using (Graphics g = Graphics.FromImage(imgView))
                    g.DrawImage(imgSrc, 0, 0, imgView.Width, imgView.Height);
            }
            // Clamped to the slider's 1..254, since an out-of-range Value throws; ShowPreview runs
            // here because no ValueChanged fires when the value stays 128.
            trackThreshold.Value = Math.Max(1, Math.Min(254, Threshold));
            ShowPreview();
        }

        private void ShowPreview()
        {
            lblThreshold.Text = "Threshold: " + trackThreshold.Value;
            if (imgView != null)
                picView.Image = new BlackAndWhite(trackThreshold.Value).Apply(imgView);
        }

        private void trackThreshold_ValueChanged(object sender, EventArgs e)
        {
            ShowPreview();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Threshold = trackThreshold.Value;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.picView = new System.Windows.Forms.PictureBox();
            this.lblThreshold = new System.Windows.Forms.Label();
            this.trackThreshold = new System.Windows.Forms.TrackBar();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackThreshold)).BeginInit();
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
            // lblThreshold
            //
            this.lblThreshold.AutoSize = true;
            this.lblThreshold.Location = new System.Drawing.Point(12, 420);
            this.lblThreshold.Name = "lblThreshold";
            //
            // trackThreshold
            //
            this.trackThreshold.Location = new System.Drawing.Point(12, 436);
            this.trackThreshold.Maximum = 254;
            this.trackThreshold.Minimum = 1;
            this.trackThreshold.Name = "trackThreshold";
            this.trackThreshold.Size = new System.Drawing.Size(400, 45);
            this.trackThreshold.TickFrequency = 16;
            this.trackThreshold.Value = 128;
            this.trackThreshold.ValueChanged += new System.EventHandler(this.trackThreshold_ValueChanged);
            //
            // btnOK
            //
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(256, 488);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 488);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            //
            // ThresholdSetting
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 523);
            this.Controls.Add(this.picView);
            this.Controls.Add(this.lblThreshold);
            this.Controls.Add(this.trackThreshold);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ThresholdSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Threshold";
            this.Load += new System.EventHandler(this.ThresholdSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackThreshold)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox picView;
        private System.Windows.Forms.Label lblThreshold;
        private System.Windows.Forms.TrackBar trackThreshold;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
