using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing.Imaging;
using BookDriveEditorPro.Properties;

namespace Process.Imaging.Filters
{
    public partial class BackgroundRemove : System.Windows.Forms.Form
    {
        #region Declare Variables
        private int thdLeftGray = 128;
        private int thdLeftRed = 255;
        private int thdLeftGreen = 255;
        private int thdLeftBlue = 255;

        private int thdRightGray = 128;
        private int thdRightRed = 255;
        private int thdRightGreen = 255;
        private int thdRightBlue = 255;
        #endregion

        #region "Setup Layout"
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusCoordinate;
        private System.Windows.Forms.PictureBox picViewLeft;
        private System.Windows.Forms.PictureBox picLeftColor;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnMainLeft;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnLeftAuto;
        private System.Windows.Forms.ToolStripStatusLabel statusX;
        private System.Windows.Forms.ToolStripStatusLabel statusY;
        private System.Windows.Forms.ToolStripSplitButton toolStripDropDownButton1;
        private System.Windows.Forms.Button btnLeftReset;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel pnMainRight;
        private System.Windows.Forms.PictureBox picViewRight;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnRightReset;
        private System.Windows.Forms.PictureBox picRightColor;
        private System.Windows.Forms.Button btnRightAuto;
        private System.Windows.Forms.ToolStripMenuItem viewLeftImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuFitSizeLeft;
        private System.Windows.Forms.ToolStripMenuItem menuFitWidthLeft;
        private System.Windows.Forms.ToolStripMenuItem menuFitHeightLeft;
        private System.Windows.Forms.ToolStripMenuItem menuActualSizeLeft;
        private System.Windows.Forms.ToolStripMenuItem viewRightImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuFitSizeRight;
        private System.Windows.Forms.ToolStripMenuItem menuFitWidthRight;
        private System.Windows.Forms.ToolStripMenuItem menuFitHeightRight;
        private System.Windows.Forms.ToolStripMenuItem menuActualSizeRight;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;

        private void InitializeComponent()
        {
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusCoordinate = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusX = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusY = new System.Windows.Forms.ToolStripStatusLabel();
            this.picViewLeft = new System.Windows.Forms.PictureBox();
            this.picLeftColor = new System.Windows.Forms.PictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.viewLeftImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFitSizeLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFitWidthLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFitHeightLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.menuActualSizeLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.viewRightImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFitSizeRight = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFitWidthRight = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFitHeightRight = new System.Windows.Forms.ToolStripMenuItem();
            this.menuActualSizeRight = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.pnMainLeft = new System.Windows.Forms.Panel();
            this.pnMainRight = new System.Windows.Forms.Panel();
            this.picViewRight = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnLeftReset = new System.Windows.Forms.Button();
            this.btnLeftAuto = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRightReset = new System.Windows.Forms.Button();
            this.picRightColor = new System.Windows.Forms.PictureBox();
            this.btnRightAuto = new System.Windows.Forms.Button();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnLeftChangeCur = new System.Windows.Forms.Button();
            this.btnRightChangeCur = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblGuide = new System.Windows.Forms.Label();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picViewLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeftColor)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.pnMainLeft.SuspendLayout();
            this.pnMainRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picViewRight)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRightColor)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
            this.SuspendLayout();
            //
            // statusStrip1
            //
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusCoordinate,
            this.statusX,
            this.statusY});
            this.statusStrip1.Location = new System.Drawing.Point(0, 593);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(874, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            //
            // statusCoordinate
            //
            this.statusCoordinate.Name = "statusCoordinate";
            this.statusCoordinate.Size = new System.Drawing.Size(73, 17);
            this.statusCoordinate.Text = "Coordinates";
            //
            // statusX
            //
            this.statusX.Name = "statusX";
            this.statusX.Size = new System.Drawing.Size(21, 17);
            this.statusX.Text = "X: ";
            //
            // statusY
            //
            this.statusY.Name = "statusY";
            this.statusY.Size = new System.Drawing.Size(20, 17);
            this.statusY.Text = "Y: ";
            //
            // picViewLeft
            //
            this.picViewLeft.Location = new System.Drawing.Point(0, 0);
            this.picViewLeft.Margin = new System.Windows.Forms.Padding(0);
            this.picViewLeft.Name = "picViewLeft";
            this.picViewLeft.Size = new System.Drawing.Size(75, 61);
            this.picViewLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picViewLeft.TabIndex = 0;
            this.picViewLeft.TabStop = false;
            this.picViewLeft.Click += new System.EventHandler(this.picViewLeft_Click);
            this.picViewLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picViewLeft_MouseMove);
            //
            // picLeftColor
            //
            this.picLeftColor.BackColor = System.Drawing.Color.White;
            this.picLeftColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picLeftColor.Location = new System.Drawing.Point(80, 13);
            this.picLeftColor.Name = "picLeftColor";
            this.picLeftColor.Size = new System.Drawing.Size(25, 25);
            this.picLeftColor.TabIndex = 0;
            this.picLeftColor.TabStop = false;
            //
            // toolStrip1
            //
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(874, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            //
            // toolStripDropDownButton1
            //
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewLeftImageToolStripMenuItem,
            this.viewRightImageToolStripMenuItem});
            this.toolStripDropDownButton1.Image = (System.Drawing.Image)BookDriveEditorPro.Properties.Resources.L_R;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(32, 22);
            this.toolStripDropDownButton1.Text = "toolStripSplitButton1";
            //
            // viewLeftImageToolStripMenuItem
            //
            this.viewLeftImageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFitSizeLeft,
            this.menuFitWidthLeft,
            this.menuFitHeightLeft,
            this.menuActualSizeLeft});
            this.viewLeftImageToolStripMenuItem.Image = (System.Drawing.Image)BookDriveEditorPro.Properties.Resources.L;
            this.viewLeftImageToolStripMenuItem.Name = "viewLeftImageToolStripMenuItem";
            this.viewLeftImageToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.viewLeftImageToolStripMenuItem.Text = "View Left Image";
            //
            // menuFitSizeLeft
            //
            this.menuFitSizeLeft.Image = (System.Drawing.Image)BookDriveEditorPro.Properties.Resources.fitSize;
            this.menuFitSizeLeft.Name = "menuFitSizeLeft";
            this.menuFitSizeLeft.Size = new System.Drawing.Size(152, 22);
            this.menuFitSizeLeft.Text = "&Fit Size";
            this.menuFitSizeLeft.Click += new System.EventHandler(this.menuFitSizeLeft_Click);
            //
            // menuFitWidthLeft
            //
            this.menuFitWidthLeft.Image = (System.Drawing.Image)BookDriveEditorPro.Properties.Resources.fitWidth;
            this.menuFitWidthLeft.Name = "menuFitWidthLeft";
            this.menuFitWidthLeft.Size = new System.Drawing.Size(152, 22);
            this.menuFitWidthLeft.Text = "Fit &Width";
            this.menuFitWidthLeft.Click += new System.EventHandler(this.menuFitWidthLeft_Click);
            //
            // menuFitHeightLeft
            //
            this.menuFitHeightLeft.Image = (System.Drawing.Image)BookDriveEditorPro.Properties.Resources.fitHeight;
            this.menuFitHeightLeft.Name = "menuFitHeightLeft";
            this.menuFitHeightLeft.Size = new System.Drawing.Size(152, 22);
            this.menuFitHeightLeft.Text = "Fit &Height";
            this.menuFitHeightLeft.Click += new System.EventHandler(this.menuFitHeightLeft_Click);
            //
            // menuActualSizeLeft
            //
            this.menuActualSizeLeft.Image = (System.Drawing.Image)BookDriveEditorPro.Properties.Resources.view_1_1;
            this.menuActualSizeLeft.Name = "menuActualSizeLeft";
            this.menuActualSizeLeft.Size = new System.Drawing.Size(152, 22);
            this.menuActualSizeLeft.Text = "&Actual Size";
            this.menuActualSizeLeft.Click += new System.EventHandler(this.menuActualSizeLeft_Click);
            //
            // viewRightImageToolStripMenuItem
            //
            this.viewRightImageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFitSizeRight,
            this.menuFitWidthRight,
            this.menuFitHeightRight,
            this.menuActualSizeRight});
            this.viewRightImageToolStripMenuItem.Image = (System.Drawing.Image)BookDriveEditorPro.Properties.Resources.R;
            this.viewRightImageToolStripMenuItem.Name = "viewRightImageToolStripMenuItem";
            this.viewRightImageToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.viewRightImageToolStripMenuItem.Text = "View Right Image";
            //
            // menuFitSizeRight
            //
            this.menuFitSizeRight.Image = (System.Drawing.Image)BookDriveEditorPro.Properties.Resources.fitSize;
            this.menuFitSizeRight.Name = "menuFitSizeRight";
            this.menuFitSizeRight.Size = new System.Drawing.Size(152, 22);
            this.menuFitSizeRight.Text = "&Fit Size";
            this.menuFitSizeRight.Click += new System.EventHandler(this.menuFitSizeRight_Click);
            //
            // menuFitWidthRight
            //
            this.menuFitWidthRight.Image = (System.Drawing.Image)BookDriveEditorPro.Properties.Resources.fitWidth;
            this.menuFitWidthRight.Name = "menuFitWidthRight";
            this.menuFitWidthRight.Size = new System.Drawing.Size(152, 22);
            this.menuFitWidthRight.Text = "Fit &Width";
            this.menuFitWidthRight.Click += new System.EventHandler(this.menuFitWidthRight_Click);
            //
            // menuFitHeightRight
            //
            this.menuFitHeightRight.Image = (System.Drawing.Image)BookDriveEditorPro.Properties.Resources.fitHeight;
            this.menuFitHeightRight.Name = "menuFitHeightRight";
            this.menuFitHeightRight.Size = new System.Drawing.Size(152, 22);
            this.menuFitHeightRight.Text = "Fit &Height";
            this.menuFitHeightRight.Click += new System.EventHandler(this.menuFitHeightRight_Click);
            //
            // menuActualSizeRight
            //
            this.menuActualSizeRight.Image = (System.Drawing.Image)BookDriveEditorPro.Properties.Resources.view_1_1;
            this.menuActualSizeRight.Name = "menuActualSizeRight";
            this.menuActualSizeRight.Size = new System.Drawing.Size(152, 22);
            this.menuActualSizeRight.Text = "&Actual Size";
            this.menuActualSizeRight.Click += new System.EventHandler(this.menuActualSizeRight_Click);
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 25);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(874, 568);
            this.tableLayoutPanel1.TabIndex = 4;
            //
            // tableLayoutPanel3
            //
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.pnMainLeft, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.pnMainRight, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(874, 418);
            this.tableLayoutPanel3.TabIndex = 1;
            //
            // pnMainLeft
            //
            this.pnMainLeft.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnMainLeft.Controls.Add(this.picViewLeft);
            this.pnMainLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMainLeft.Location = new System.Drawing.Point(1, 1);
            this.pnMainLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnMainLeft.Name = "pnMainLeft";
            this.pnMainLeft.Size = new System.Drawing.Size(435, 416);
            this.pnMainLeft.TabIndex = 0;
            //
            // pnMainRight
            //
            this.pnMainRight.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnMainRight.Controls.Add(this.picViewRight);
            this.pnMainRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMainRight.Location = new System.Drawing.Point(437, 1);
            this.pnMainRight.Margin = new System.Windows.Forms.Padding(0);
            this.pnMainRight.Name = "pnMainRight";
            this.pnMainRight.Size = new System.Drawing.Size(436, 416);
            this.pnMainRight.TabIndex = 0;
            //
            // picViewRight
            //
            this.picViewRight.Location = new System.Drawing.Point(0, 0);
            this.picViewRight.Margin = new System.Windows.Forms.Padding(0);
            this.picViewRight.Name = "picViewRight";
            this.picViewRight.Size = new System.Drawing.Size(79, 61);
            this.picViewRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picViewRight.TabIndex = 0;
            this.picViewRight.TabStop = false;
            this.picViewRight.Click += new System.EventHandler(this.picViewRight_Click);
            this.picViewRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picViewRight_MouseMove);
            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 468);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(874, 50);
            this.tableLayoutPanel2.TabIndex = 1;
            //
            // panel4
            //
            this.panel4.AutoScroll = true;
            this.panel4.Controls.Add(this.pictureBox14);
            this.panel4.Controls.Add(this.btnLeftChangeCur);
            this.panel4.Controls.Add(this.btnLeftReset);
            this.panel4.Controls.Add(this.picLeftColor);
            this.panel4.Controls.Add(this.btnLeftAuto);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(1, 1);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(435, 48);
            this.panel4.TabIndex = 0;
            //
            // btnLeftReset
            //
            this.btnLeftReset.Location = new System.Drawing.Point(332, 13);
            this.btnLeftReset.Name = "btnLeftReset";
            this.btnLeftReset.Size = new System.Drawing.Size(50, 25);
            this.btnLeftReset.TabIndex = 2;
            this.btnLeftReset.Text = "Reset";
            this.btnLeftReset.UseVisualStyleBackColor = true;
            this.btnLeftReset.Click += new System.EventHandler(this.btnLeftReset_Click);
            //
            // btnLeftAuto
            //
            this.btnLeftAuto.Location = new System.Drawing.Point(154, 13);
            this.btnLeftAuto.Name = "btnLeftAuto";
            this.btnLeftAuto.Size = new System.Drawing.Size(172, 25);
            this.btnLeftAuto.TabIndex = 1;
            this.btnLeftAuto.Text = "Automatic Background Removal";
            this.btnLeftAuto.Click += new System.EventHandler(this.btnLeftAuto_Click);
            //
            // panel2
            //
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.pictureBox15);
            this.panel2.Controls.Add(this.btnRightChangeCur);
            this.panel2.Controls.Add(this.btnRightReset);
            this.panel2.Controls.Add(this.picRightColor);
            this.panel2.Controls.Add(this.btnRightAuto);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(437, 1);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(436, 48);
            this.panel2.TabIndex = 1;
            //
            // btnRightReset
            //
            this.btnRightReset.Location = new System.Drawing.Point(333, 13);
            this.btnRightReset.Name = "btnRightReset";
            this.btnRightReset.Size = new System.Drawing.Size(50, 25);
            this.btnRightReset.TabIndex = 5;
            this.btnRightReset.Text = "Reset";
            this.btnRightReset.UseVisualStyleBackColor = true;
            this.btnRightReset.Click += new System.EventHandler(this.btnRightReset_Click);
            //
            // picRightColor
            //
            this.picRightColor.BackColor = System.Drawing.Color.White;
            this.picRightColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picRightColor.Location = new System.Drawing.Point(80, 13);
            this.picRightColor.Name = "picRightColor";
            this.picRightColor.Size = new System.Drawing.Size(25, 25);
            this.picRightColor.TabIndex = 0;
            this.picRightColor.TabStop = false;
            //
            // btnRightAuto
            //
            this.btnRightAuto.Location = new System.Drawing.Point(153, 13);
            this.btnRightAuto.Name = "btnRightAuto";
            this.btnRightAuto.Size = new System.Drawing.Size(174, 25);
            this.btnRightAuto.TabIndex = 4;
            this.btnRightAuto.Text = "Automatic Background Removal";
            this.btnRightAuto.Click += new System.EventHandler(this.btnRightAuto_Click);
            //
            // tableLayoutPanel4
            //
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 203F));
            this.tableLayoutPanel4.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 521);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(868, 44);
            this.tableLayoutPanel4.TabIndex = 2;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(665, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(203, 44);
            this.panel1.TabIndex = 2;
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(115, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 32);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnOK
            //
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(29, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(67, 32);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            //
            // btnLeftChangeCur
            //
            this.btnLeftChangeCur.Image = (System.Drawing.Image)BookDriveEditorPro.Properties.Resources.eyedropIcon;
            this.btnLeftChangeCur.Location = new System.Drawing.Point(111, 13);
            this.btnLeftChangeCur.Name = "btnLeftChangeCur";
            this.btnLeftChangeCur.Size = new System.Drawing.Size(25, 25);
            this.btnLeftChangeCur.TabIndex = 0;
            this.btnLeftChangeCur.UseVisualStyleBackColor = true;
            this.btnLeftChangeCur.Click += new System.EventHandler(this.btnLeftChangeCur_Click);
            //
            // btnRightChangeCur
            //
            this.btnRightChangeCur.Image = (System.Drawing.Image)BookDriveEditorPro.Properties.Resources.eyedropIcon;
            this.btnRightChangeCur.Location = new System.Drawing.Point(111, 13);
            this.btnRightChangeCur.Name = "btnRightChangeCur";
            this.btnRightChangeCur.Size = new System.Drawing.Size(25, 25);
            this.btnRightChangeCur.TabIndex = 3;
            this.btnRightChangeCur.UseVisualStyleBackColor = true;
            this.btnRightChangeCur.Click += new System.EventHandler(this.btnRightChangeCur_Click);
            //
            // panel3
            //
            this.panel3.Controls.Add(this.lblGuide);
            this.panel3.Location = new System.Drawing.Point(3, 421);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(666, 44);
            this.panel3.TabIndex = 3;
            //
            // lblGuide
            //
            this.lblGuide.AutoSize = true;
            this.lblGuide.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGuide.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblGuide.Location = new System.Drawing.Point(9, 14);
            this.lblGuide.Name = "lblGuide";
            this.lblGuide.Size = new System.Drawing.Size(489, 18);
            this.lblGuide.TabIndex = 0;
            this.lblGuide.Text = "Click on a part of the page that should be while using the Eyedropper tool.";
            //
            // pictureBox15
            //
            this.pictureBox15.Image = (System.Drawing.Image)BookDriveEditorPro.Properties.Resources.R;
            this.pictureBox15.Location = new System.Drawing.Point(18, 14);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(19, 20);
            this.pictureBox15.TabIndex = 39;
            this.pictureBox15.TabStop = false;
            //
            // pictureBox14
            //
            this.pictureBox14.Image = (System.Drawing.Image)BookDriveEditorPro.Properties.Resources.L;
            this.pictureBox14.Location = new System.Drawing.Point(14, 14);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(20, 20);
            this.pictureBox14.TabIndex = 38;
            this.pictureBox14.TabStop = false;
            //
            // BackgroundRemove
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(874, 615);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.MinimizeBox = false;
            this.Name = "BackgroundRemove";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Background Remove";
            this.SizeChanged += new System.EventHandler(this.BackgroundRemove_SizeChanged);
            this.Load += new System.EventHandler(this.BackgroundRemove_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picViewLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeftColor)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.pnMainLeft.ResumeLayout(false);
            this.pnMainRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picViewRight)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRightColor)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Button btnLeftChangeCur;
        private System.Windows.Forms.Button btnRightChangeCur;
        private System.Windows.Forms.Label lblGuide;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.PictureBox pictureBox15;
        #endregion
    }
}
