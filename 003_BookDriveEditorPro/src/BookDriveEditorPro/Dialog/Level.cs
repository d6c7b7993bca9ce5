/*
 * Previews AutoLevel on imgBefore and lets the user pick Min and Max. Load fills the boxes and
 * calls ShowAfter once. Each later box change re-runs the filter unless Auto is set, and OK copies
 * the boxes back to Min and Max.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Process.Imaging.Filters;

namespace BookDriveEditorPro.Dialog
{
    /// <summary>
    /// Shows the page before and after AutoLevel: the automatic levels when Auto is set, else the
    /// Min and Max levels, which the user edits and OK hands back.
    /// </summary>
    public class Level : System.Windows.Forms.Form
    {
        public Bitmap imgBefore;
        public int Min;
        public int Max = 255;
        public bool Auto;

        public Level()
        {
            InitializeComponent();
        }

        private void Level_Load(object sender, EventArgs e)
        {
            // Clamped to the boxes' Maximum values, since an out-of-range Value throws; these
            // assignments fire ValueChanged while picBefore.Image is still null, so no preview is
            // built until ShowAfter below.
            numMin.Value = Math.Max(0, Math.Min(254, Min));
            numMax.Value = Math.Max(0, Math.Min(255, Max));
            numMin.Enabled = !Auto;
            numMax.Enabled = !Auto;
            picBefore.Image = imgBefore;
            ShowAfter();
        }

        private void ShowAfter()
        {
            if (imgBefore == null)
                return;
            // Auto uses AutoLevel's own levels and ignores the boxes, which Load disabled.
            IFilter filter = Auto ? new AutoLevel() : new AutoLevel((int)numMin.Value, (int)numMax.Value);
            picAfter.Image = filter.Apply(imgBefore);
        }

        private void numLevel_ValueChanged(object sender, EventArgs e)
        {
            if (!Auto && picBefore.Image != null) ShowAfter();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Min = (int)numMin.Value;
            Max = (int)numMax.Value;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.picBefore = new System.Windows.Forms.PictureBox();
            this.picAfter = new System.Windows.Forms.PictureBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.numMin = new System.Windows.Forms.NumericUpDown();
            this.lblMax = new System.Windows.Forms.Label();
            this.numMax = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).BeginInit();
            this.SuspendLayout();
            //
            // picBefore
            //
            this.picBefore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBefore.Location = new System.Drawing.Point(12, 12);
            this.picBefore.Name = "picBefore";
            this.picBefore.Size = new System.Drawing.Size(300, 400);
            this.picBefore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            //
            // picAfter
            //
            this.picAfter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picAfter.Location = new System.Drawing.Point(324, 12);
            this.picAfter.Name = "picAfter";
            this.picAfter.Size = new System.Drawing.Size(300, 400);
            this.picAfter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            //
            // lblMin
            //
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(12, 424);
            this.lblMin.Name = "lblMin";
            this.lblMin.Text = "Min";
            //
            // numMin
            //
            this.numMin.Maximum = new decimal(new int[] { 254, 0, 0, 0 });
            this.numMin.Location = new System.Drawing.Point(45, 420);
            this.numMin.Name = "numMin";
            this.numMin.Size = new System.Drawing.Size(50, 20);
            this.numMin.ValueChanged += new System.EventHandler(this.numLevel_ValueChanged);
            //
            // lblMax
            //
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(110, 424);
            this.lblMax.Name = "lblMax";
            this.lblMax.Text = "Max";
            //
            // numMax
            //
            this.numMax.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numMax.Location = new System.Drawing.Point(145, 420);
            this.numMax.Name = "numMax";
            this.numMax.Size = new System.Drawing.Size(50, 20);
            this.numMax.ValueChanged += new System.EventHandler(this.numLevel_ValueChanged);
            //
            // btnOK
            //
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(468, 452);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(549, 452);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            //
            // Level
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(636, 487);
            this.Controls.Add(this.picBefore);
            this.Controls.Add(this.picAfter);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.numMin);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.numMax);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Level";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Level";
            this.Load += new System.EventHandler(this.Level_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox picBefore;
        private System.Windows.Forms.PictureBox picAfter;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.NumericUpDown numMin;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.NumericUpDown numMax;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
