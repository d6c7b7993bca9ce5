/*
 * Builds a fixed-size dialog that previews the profile's filters on the scanned pages as soon as
 * it loads. The caller sets preprop, imgLeft and imgRight before showing it, because the Load
 * handler reads them. Load runs a separate FilterProcess for each side, and the two runs differ
 * only in parameter. Each side's result and status go into that side's picture box and label.
 * Close is both the accept and the cancel button, so the dialog returns OK either way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BookDriveEditorPro
{
    /// <summary>
    /// Runs FilterProcess with the profile preprop on the left page (parameter 0) and the right
    /// page (parameter 1), and shows both results with the status text each side ended on. A side
    /// without a path stays empty.
    /// </summary>
    public class ProcessPreview : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passed unchanged to both FilterProcess instances, so both sides use the same profile.
        /// </summary>
        public FilterProperties preprop;
        public string imgLeft;
        public string imgRight;

        public ProcessPreview()
        {
            InitializeComponent();
        }

        private void ProcessPreview_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (imgLeft != null)
            {
                // Each side builds its own FilterProcess, so the left run's status_left and the
                // right run's status_right come from separate objects.
                FilterProcess fp = new FilterProcess(preprop);
                fp.parameter = 0;
                picLeft.Image = fp.RunProcess(new Bitmap(imgLeft));
                lblLeft.Text = fp.status_left;
            }
            if (imgRight != null)
            {
                FilterProcess fp = new FilterProcess(preprop);
                fp.parameter = 1;
                picRight.Image = fp.RunProcess(new Bitmap(imgRight));
                lblRight.Text = fp.status_right;
            }
            Cursor = Cursors.Default;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.picLeft = new System.Windows.Forms.PictureBox();
            this.picRight = new System.Windows.Forms.PictureBox();
            this.lblLeft = new System.Windows.Forms.Label();
            this.lblRight = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRight)).BeginInit();
            this.SuspendLayout();
            //
            // picLeft
            //
            this.picLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picLeft.Location = new System.Drawing.Point(12, 12);
            this.picLeft.Name = "picLeft";
            this.picLeft.Size = new System.Drawing.Size(400, 500);
            this.picLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            //
            // picRight
            //
            this.picRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRight.Location = new System.Drawing.Point(424, 12);
            this.picRight.Name = "picRight";
            this.picRight.Size = new System.Drawing.Size(400, 500);
            this.picRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            //
            // lblLeft
            //
            this.lblLeft.AutoSize = true;
            this.lblLeft.Location = new System.Drawing.Point(12, 520);
            this.lblLeft.Name = "lblLeft";
            //
            // lblRight
            //
            this.lblRight.AutoSize = true;
            this.lblRight.Location = new System.Drawing.Point(424, 520);
            this.lblRight.Name = "lblRight";
            //
            // btnClose
            //
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(749, 544);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "Close";
            //
            // ProcessPreview
            //
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(836, 579);
            this.Controls.Add(this.picLeft);
            this.Controls.Add(this.picRight);
            this.Controls.Add(this.lblLeft);
            this.Controls.Add(this.lblRight);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProcessPreview";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preview";
            this.Load += new System.EventHandler(this.ProcessPreview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox picLeft;
        private System.Windows.Forms.PictureBox picRight;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.Label lblRight;
        private System.Windows.Forms.Button btnClose;
    }
}
