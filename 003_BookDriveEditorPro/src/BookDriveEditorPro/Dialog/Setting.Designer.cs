using BririrelPic;
using BookDriveEditorPro.Component;
using BookDriveEditorPro.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace BookDriveEditorPro.Dialog
{
	public partial class Setting : Form
	{
		private IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Setting));
			this.panel1 = new Panel();
			this.toolStrip1 = new ToolStrip();
			this.toolProfile = new ToolStripSplitButton();
			this.openToolStripMenuItem = new ToolStripMenuItem();
			this.saveToolStripMenuItem = new ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new ToolStripMenuItem();
			this.deleteToolStripMenuItem = new ToolStripMenuItem();
			this.cmbProfile = new ComboBox();
			this.lblProfile = new Label();
			this.lblDestination = new Label();
			this.btnDestination = new Button();
			this.txtDesination = new TextBox();
			this.btnSave = new Button();
			this.panel2 = new Panel();
			this.btnCancel = new Button();
			this.groupIP = new GroupBox();
			this.groupRotate = new GroupBox();
			this.pictureBox16 = new PictureBox();
			this.pictureBox13 = new PictureBox();
			this.cmbRotateRight = new ComboBox();
			this.cmbRotateLeft = new ComboBox();
			this.groupDeskew = new GroupBox();
			this.numDeskewRight = new NumericUpDown();
			this.pictureBox15 = new PictureBox();
			this.numDeskewLeft = new NumericUpDown();
			this.pictureBox14 = new PictureBox();
			this.btnDeskewTool = new Button();
			this.cmbDeskewRight = new ComboBox();
			this.cmbDeskewLeft = new ComboBox();
			this.groupCleanUp = new GroupBox();
			this.btnBGCleanUp = new Button();
			this.groupBlackBoder = new GroupBox();
			this.numBlackBorderSize = new NumericUpDown();
			this.lblSize1 = new Label();
			this.groupDespeckle = new GroupBox();
			this.lblSize2 = new Label();
			this.numDespekleSize = new NumericUpDown();
			this.picBackground = new PicButton(this.components);
			this.lblBackground = new Label();
			this.lblBlackBorder = new Label();
			this.picDespeckle = new PicButton(this.components);
			this.lblDespeckle = new Label();
			this.picBlackBorder = new PicButton(this.components);
			this.label19 = new Label();
			this.lblSharpen = new Label();
			this.lblDeskew = new Label();
			this.lblRotate = new Label();
			this.picCrop = new PicButton(this.components);
			this.picLevel = new PicButton(this.components);
			this.picDeskew = new PicButton(this.components);
			this.picSegmentation = new PicButton(this.components);
			this.picSharpen = new PicButton(this.components);
			this.picBrightnessContrast = new PicButton(this.components);
			this.picRotate = new PicButton(this.components);
			this.groupCropArea = new GroupBox();
			this.chkPadRight = new CheckBox();
			this.chkPadLeft = new CheckBox();
			this.checkCropDynamic = new CheckBox();
			this.btnCropRight = new Button();
			this.btnOpenRight = new Button();
			this.btnOpenLeft = new Button();
			this.btnCropLeft = new Button();
			this.lblCropLH = new Label();
			this.lblCropRH = new Label();
			this.btnRightToLeft = new Button();
			this.lblCropLW = new Label();
			this.lblCropRW = new Label();
			this.btnLeftToRight = new Button();
			this.pnRight = new Panel();
			this.picRight = new BririrelPictureBox();
			this.contextMenuPic = new ContextMenuStrip(this.components);
			this.loadImageToolStripMenuItem = new ToolStripMenuItem();
			this.cropToolToolStripMenuItem = new ToolStripMenuItem();
			this.pnLeft = new Panel();
			this.picLeft = new BririrelPictureBox();
			this.numCropLW = new NumericUpDown();
			this.numCropLH = new NumericUpDown();
			this.numCropRH = new NumericUpDown();
			this.numCropRW = new NumericUpDown();
			this.groupLevel = new GroupBox();
			this.pnGroupLevel = new Panel();
			this.numLevelMax = new NumericUpDown();
			this.numLevelMin = new NumericUpDown();
			this.label2 = new Label();
			this.btnLevelTool = new Button();
			this.cmbLevel = new ComboBox();
			this.groupBox7 = new GroupBox();
			this.pictureBox3 = new PictureBox();
			this.pictureBox4 = new PictureBox();
			this.numSegBrightness = new NumericUpDown();
			this.numSegContrast = new NumericUpDown();
			this.groupBrightness = new GroupBox();
			this.pictureBox2 = new PictureBox();
			this.pictureBox1 = new PictureBox();
			this.btnBCTool = new Button();
			this.trackContrast = new TrackBar();
			this.trackBrightness = new TrackBar();
			this.numBrightness = new NumericUpDown();
			this.numContrast = new NumericUpDown();
			this.lblBC = new Label();
			this.lblAutoLevel = new Label();
			this.lblCrop = new Label();
			this.groupOUT = new GroupBox();
			this.groupThreshold = new GroupBox();
			this.btnThreshold = new Button();
			this.numThreshold = new NumericUpDown();
			this.trackThreshold = new TrackBar();
			this.cmbThreshold = new ComboBox();
			this.numJpegQ = new NumericUpDown();
			this.cmbColor = new ComboBox();
			this.lblColor = new Label();
			this.lblResolution = new Label();
			this.cmbDPI = new ComboBox();
			this.lblCompression = new Label();
			this.cmbCompress = new ComboBox();
			this.lblFormat = new Label();
			this.cmbFormat = new ComboBox();
			this.lblResize = new Label();
			this.groupFILE = new GroupBox();
			this.lblSample = new Label();
			this.numDigit = new NumericUpDown();
			this.numStep = new NumericUpDown();
			this.numStart = new NumericUpDown();
			this.lblSam = new Label();
			this.txtSuffix = new TextBox();
			this.txtPrefix = new TextBox();
			this.lblSuffix = new Label();
			this.lblStep = new Label();
			this.lblDigit = new Label();
			this.lblStart = new Label();
			this.lblPrefix = new Label();
			this.btnOK = new Button();
			this.btnPreview = new Button();
			this.picResize = new PicButton(this.components);
			this.groupResize = new GroupBox();
			this.cmbUnit = new ComboBox();
			this.numResizeHeight = new NumericUpDown();
			this.numResizeWidth = new NumericUpDown();
			this.cmbPaperReSize = new ComboBox();
			this.lblResizeHeight = new Label();
			this.lblResizeWidth = new Label();
			this.folderBrowser = new FolderBrowserDialog();
			this.openImageDlg = new OpenFileDialog();
			this.saveSettingDlg = new SaveFileDialog();
			this.toolTipSet = new ToolTip(this.components);
			this.openINIDlg = new OpenFileDialog();
			this.pictureBox7 = new PictureBox();
			this.numCropLY = new NumericUpDown();
			this.pictureBox8 = new PictureBox();
			this.numCropRX = new NumericUpDown();
			this.numCropLX = new NumericUpDown();
			this.numCropRY = new NumericUpDown();
			this.pictureBox6 = new PictureBox();
			this.pictureBox5 = new PictureBox();
			this.panel1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupIP.SuspendLayout();
			this.groupRotate.SuspendLayout();
			((ISupportInitialize)this.pictureBox16).BeginInit();
			((ISupportInitialize)this.pictureBox13).BeginInit();
			this.groupDeskew.SuspendLayout();
			((ISupportInitialize)this.numDeskewRight).BeginInit();
			((ISupportInitialize)this.pictureBox15).BeginInit();
			((ISupportInitialize)this.numDeskewLeft).BeginInit();
			((ISupportInitialize)this.pictureBox14).BeginInit();
			this.groupCleanUp.SuspendLayout();
			this.groupBlackBoder.SuspendLayout();
			((ISupportInitialize)this.numBlackBorderSize).BeginInit();
			this.groupDespeckle.SuspendLayout();
			((ISupportInitialize)this.numDespekleSize).BeginInit();
			((ISupportInitialize)this.picBackground).BeginInit();
			((ISupportInitialize)this.picDespeckle).BeginInit();
			((ISupportInitialize)this.picBlackBorder).BeginInit();
			((ISupportInitialize)this.picCrop).BeginInit();
			((ISupportInitialize)this.picLevel).BeginInit();
			((ISupportInitialize)this.picDeskew).BeginInit();
			((ISupportInitialize)this.picSegmentation).BeginInit();
			((ISupportInitialize)this.picSharpen).BeginInit();
			((ISupportInitialize)this.picBrightnessContrast).BeginInit();
			((ISupportInitialize)this.picRotate).BeginInit();
			this.groupCropArea.SuspendLayout();
			this.pnRight.SuspendLayout();
			((ISupportInitialize)this.picRight).BeginInit();
			this.contextMenuPic.SuspendLayout();
			this.pnLeft.SuspendLayout();
			((ISupportInitialize)this.picLeft).BeginInit();
			((ISupportInitialize)this.numCropLW).BeginInit();
			((ISupportInitialize)this.numCropLH).BeginInit();
			((ISupportInitialize)this.numCropRH).BeginInit();
			((ISupportInitialize)this.numCropRW).BeginInit();
			this.groupLevel.SuspendLayout();
			this.pnGroupLevel.SuspendLayout();
			((ISupportInitialize)this.numLevelMax).BeginInit();
			((ISupportInitialize)this.numLevelMin).BeginInit();
			this.groupBox7.SuspendLayout();
			((ISupportInitialize)this.pictureBox3).BeginInit();
			((ISupportInitialize)this.pictureBox4).BeginInit();
			((ISupportInitialize)this.numSegBrightness).BeginInit();
			((ISupportInitialize)this.numSegContrast).BeginInit();
			this.groupBrightness.SuspendLayout();
			((ISupportInitialize)this.pictureBox2).BeginInit();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			((ISupportInitialize)this.trackContrast).BeginInit();
			((ISupportInitialize)this.trackBrightness).BeginInit();
			((ISupportInitialize)this.numBrightness).BeginInit();
			((ISupportInitialize)this.numContrast).BeginInit();
			this.groupOUT.SuspendLayout();
			this.groupThreshold.SuspendLayout();
			((ISupportInitialize)this.numThreshold).BeginInit();
			((ISupportInitialize)this.trackThreshold).BeginInit();
			((ISupportInitialize)this.numJpegQ).BeginInit();
			this.groupFILE.SuspendLayout();
			((ISupportInitialize)this.numDigit).BeginInit();
			((ISupportInitialize)this.numStep).BeginInit();
			((ISupportInitialize)this.numStart).BeginInit();
			((ISupportInitialize)this.picResize).BeginInit();
			this.groupResize.SuspendLayout();
			((ISupportInitialize)this.numResizeHeight).BeginInit();
			((ISupportInitialize)this.numResizeWidth).BeginInit();
			((ISupportInitialize)this.pictureBox7).BeginInit();
			((ISupportInitialize)this.numCropLY).BeginInit();
			((ISupportInitialize)this.pictureBox8).BeginInit();
			((ISupportInitialize)this.numCropRX).BeginInit();
			((ISupportInitialize)this.numCropLX).BeginInit();
			((ISupportInitialize)this.numCropRY).BeginInit();
			((ISupportInitialize)this.pictureBox6).BeginInit();
			((ISupportInitialize)this.pictureBox5).BeginInit();
			base.SuspendLayout();
			this.panel1.Controls.Add(this.toolStrip1);
			this.panel1.Controls.Add(this.cmbProfile);
			this.panel1.Controls.Add(this.lblProfile);
			this.panel1.Controls.Add(this.lblDestination);
			this.panel1.Controls.Add(this.btnDestination);
			this.panel1.Controls.Add(this.txtDesination);
			this.panel1.Controls.Add(this.btnSave);
			this.panel1.Location = new System.Drawing.Point(6, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(821, 39);
			this.panel1.TabIndex = 0;
			this.toolStrip1.Dock = DockStyle.None;
			this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.toolProfile
			});
			this.toolStrip1.Location = new System.Drawing.Point(245, 9);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(85, 25);
			this.toolStrip1.TabIndex = 6;
			this.toolStrip1.Text = "toolStrip1";
			this.toolProfile.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.openToolStripMenuItem,
				this.saveToolStripMenuItem,
				this.saveAsToolStripMenuItem,
				this.deleteToolStripMenuItem
			});
			this.toolProfile.Image = Resources.SaveAllHS;
			this.toolProfile.ImageTransparentColor = Color.Magenta;
			this.toolProfile.Name = "toolProfile";
			this.toolProfile.Size = new System.Drawing.Size(82, 22);
			this.toolProfile.Text = "Save As";
			this.toolProfile.ButtonClick += this.toolProfile_ButtonClick;
			this.openToolStripMenuItem.Image = Resources.Open;
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
			this.openToolStripMenuItem.Text = "Open";
			this.openToolStripMenuItem.Click += this.openToolStripMenuItem_Click;
			this.saveToolStripMenuItem.Image = Resources.saveHS;
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
			this.saveToolStripMenuItem.Text = "Save";
			this.saveToolStripMenuItem.Click += this.saveToolStripMenuItem_Click;
			this.saveAsToolStripMenuItem.Image = Resources.SaveAllHS;
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
			this.saveAsToolStripMenuItem.Text = "Save As";
			this.saveAsToolStripMenuItem.Click += this.saveAsToolStripMenuItem_Click;
			this.deleteToolStripMenuItem.Image = Resources.DeleteHS;
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += this.deleteToolStripMenuItem_Click;
			this.cmbProfile.FormattingEnabled = true;
			this.cmbProfile.Location = new System.Drawing.Point(70, 11);
			this.cmbProfile.Name = "cmbProfile";
			this.cmbProfile.Size = new System.Drawing.Size(164, 21);
			this.cmbProfile.TabIndex = 0;
			this.cmbProfile.SelectedIndexChanged += this.cmbProfile_SelectedIndexChanged;
			this.lblProfile.ForeColor = Color.SteelBlue;
			this.lblProfile.Location = new System.Drawing.Point(6, 14);
			this.lblProfile.Name = "lblProfile";
			this.lblProfile.Size = new System.Drawing.Size(59, 13);
			this.lblProfile.TabIndex = 3;
			this.lblProfile.Text = "Profile:";
			this.lblProfile.TextAlign = ContentAlignment.MiddleRight;
			this.lblDestination.ForeColor = Color.SteelBlue;
			this.lblDestination.Location = new System.Drawing.Point(386, 14);
			this.lblDestination.Name = "lblDestination";
			this.lblDestination.Size = new System.Drawing.Size(118, 13);
			this.lblDestination.TabIndex = 3;
			this.lblDestination.Text = "Destination:";
			this.lblDestination.TextAlign = ContentAlignment.MiddleRight;
			this.btnDestination.Image = Resources.Open;
			this.btnDestination.Location = new System.Drawing.Point(784, 6);
			this.btnDestination.Name = "btnDestination";
			this.btnDestination.Size = new System.Drawing.Size(31, 28);
			this.btnDestination.TabIndex = 4;
			this.toolTipSet.SetToolTip(this.btnDestination, "Browse Folder");
			this.btnDestination.UseVisualStyleBackColor = true;
			this.btnDestination.Click += this.btnDestination_Click;
			this.txtDesination.Location = new System.Drawing.Point(505, 11);
			this.txtDesination.Name = "txtDesination";
			this.txtDesination.Size = new System.Drawing.Size(273, 20);
			this.txtDesination.TabIndex = 3;
			this.txtDesination.TextChanged += this.txtDesination_TextChanged;
			this.btnSave.Location = new System.Drawing.Point(510, 9);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(70, 23);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "&Save As...";
			this.toolTipSet.SetToolTip(this.btnSave, "Save As Setting");
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Visible = false;
			this.btnSave.Click += this.btnSave_Click;
			this.panel2.Controls.Add(this.btnCancel);
			this.panel2.Controls.Add(this.groupIP);
			this.panel2.Controls.Add(this.groupOUT);
			this.panel2.Controls.Add(this.lblResize);
			this.panel2.Controls.Add(this.groupFILE);
			this.panel2.Controls.Add(this.btnOK);
			this.panel2.Controls.Add(this.btnPreview);
			this.panel2.Controls.Add(this.picResize);
			this.panel2.Controls.Add(this.groupResize);
			this.panel2.Location = new System.Drawing.Point(6, 49);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(821, 464);
			this.panel2.TabIndex = 1;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(751, 421);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(64, 41);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += this.btnCancel_Click;
			this.groupIP.Controls.Add(this.groupRotate);
			this.groupIP.Controls.Add(this.groupDeskew);
			this.groupIP.Controls.Add(this.groupCleanUp);
			this.groupIP.Controls.Add(this.label19);
			this.groupIP.Controls.Add(this.lblSharpen);
			this.groupIP.Controls.Add(this.lblDeskew);
			this.groupIP.Controls.Add(this.lblRotate);
			this.groupIP.Controls.Add(this.picCrop);
			this.groupIP.Controls.Add(this.picLevel);
			this.groupIP.Controls.Add(this.picDeskew);
			this.groupIP.Controls.Add(this.picSegmentation);
			this.groupIP.Controls.Add(this.picSharpen);
			this.groupIP.Controls.Add(this.picBrightnessContrast);
			this.groupIP.Controls.Add(this.picRotate);
			this.groupIP.Controls.Add(this.groupCropArea);
			this.groupIP.Controls.Add(this.groupLevel);
			this.groupIP.Controls.Add(this.groupBox7);
			this.groupIP.Controls.Add(this.groupBrightness);
			this.groupIP.Controls.Add(this.lblBC);
			this.groupIP.Controls.Add(this.lblAutoLevel);
			this.groupIP.Controls.Add(this.lblCrop);
			this.groupIP.ForeColor = Color.Gray;
			this.groupIP.Location = new System.Drawing.Point(4, 3);
			this.groupIP.Name = "groupIP";
			this.groupIP.Size = new System.Drawing.Size(576, 458);
			this.groupIP.TabIndex = 0;
			this.groupIP.TabStop = false;
			this.groupIP.Text = "IMAGE PROCESSING:";
			this.groupRotate.Controls.Add(this.pictureBox16);
			this.groupRotate.Controls.Add(this.pictureBox13);
			this.groupRotate.Controls.Add(this.cmbRotateRight);
			this.groupRotate.Controls.Add(this.cmbRotateLeft);
			this.groupRotate.ForeColor = SystemColors.ControlText;
			this.groupRotate.Location = new System.Drawing.Point(66, 16);
			this.groupRotate.Name = "groupRotate";
			this.groupRotate.Size = new System.Drawing.Size(206, 62);
			this.groupRotate.TabIndex = 0;
			this.groupRotate.TabStop = false;
			this.pictureBox16.Image = Resources.R;
			this.pictureBox16.Location = new System.Drawing.Point(101, 14);
			this.pictureBox16.Name = "pictureBox16";
			this.pictureBox16.Size = new System.Drawing.Size(19, 20);
			this.pictureBox16.TabIndex = 37;
			this.pictureBox16.TabStop = false;
			this.pictureBox13.Image = Resources.L;
			this.pictureBox13.Location = new System.Drawing.Point(3, 14);
			this.pictureBox13.Name = "pictureBox13";
			this.pictureBox13.Size = new System.Drawing.Size(20, 20);
			this.pictureBox13.TabIndex = 37;
			this.pictureBox13.TabStop = false;
			this.cmbRotateRight.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbRotateRight.FormattingEnabled = true;
			this.cmbRotateRight.Items.AddRange(new object[]
			{
				"0",
				"90",
				"180",
				"270"
			});
			this.cmbRotateRight.Location = new System.Drawing.Point(122, 14);
			this.cmbRotateRight.Name = "cmbRotateRight";
			this.cmbRotateRight.Size = new System.Drawing.Size(74, 21);
			this.cmbRotateRight.TabIndex = 1;
			this.cmbRotateRight.SelectedIndexChanged += this.cmbRotateRight_SelectedIndexChanged;
			this.cmbRotateLeft.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbRotateLeft.FormattingEnabled = true;
			this.cmbRotateLeft.Items.AddRange(new object[]
			{
				"0",
				"90",
				"180",
				"270"
			});
			this.cmbRotateLeft.Location = new System.Drawing.Point(23, 14);
			this.cmbRotateLeft.Name = "cmbRotateLeft";
			this.cmbRotateLeft.Size = new System.Drawing.Size(74, 21);
			this.cmbRotateLeft.TabIndex = 0;
			this.cmbRotateLeft.SelectedIndexChanged += this.cmbRotateLeft_SelectedIndexChanged;
			this.groupDeskew.Controls.Add(this.numDeskewRight);
			this.groupDeskew.Controls.Add(this.pictureBox15);
			this.groupDeskew.Controls.Add(this.numDeskewLeft);
			this.groupDeskew.Controls.Add(this.pictureBox14);
			this.groupDeskew.Controls.Add(this.btnDeskewTool);
			this.groupDeskew.Controls.Add(this.cmbDeskewRight);
			this.groupDeskew.Controls.Add(this.cmbDeskewLeft);
			this.groupDeskew.ForeColor = SystemColors.ControlText;
			this.groupDeskew.Location = new System.Drawing.Point(66, 77);
			this.groupDeskew.Name = "groupDeskew";
			this.groupDeskew.Size = new System.Drawing.Size(206, 66);
			this.groupDeskew.TabIndex = 1;
			this.groupDeskew.TabStop = false;
			this.groupDeskew.EnabledChanged += this.groupDeskew_EnabledChanged;
			this.numDeskewRight.DecimalPlaces = 1;
			this.numDeskewRight.Increment = new decimal(new int[]
			{
				1,
				0,
				0,
				65536
			});
			this.numDeskewRight.Location = new System.Drawing.Point(122, 37);
			this.numDeskewRight.Maximum = new decimal(new int[]
			{
				15,
				0,
				0,
				0
			});
			this.numDeskewRight.Minimum = new decimal(new int[]
			{
				15,
				0,
				0,
				-2147483648
			});
			this.numDeskewRight.Name = "numDeskewRight";
			this.numDeskewRight.Size = new System.Drawing.Size(42, 20);
			this.numDeskewRight.TabIndex = 3;
			this.numDeskewRight.TextAlign = HorizontalAlignment.Right;
			this.numDeskewRight.ValueChanged += this.numDeskewRight_ValueChanged;
			this.pictureBox15.Image = Resources.R;
			this.pictureBox15.Location = new System.Drawing.Point(101, 11);
			this.pictureBox15.Name = "pictureBox15";
			this.pictureBox15.Size = new System.Drawing.Size(19, 20);
			this.pictureBox15.TabIndex = 37;
			this.pictureBox15.TabStop = false;
			this.numDeskewLeft.DecimalPlaces = 1;
			this.numDeskewLeft.Increment = new decimal(new int[]
			{
				1,
				0,
				0,
				65536
			});
			this.numDeskewLeft.Location = new System.Drawing.Point(55, 38);
			this.numDeskewLeft.Maximum = new decimal(new int[]
			{
				15,
				0,
				0,
				0
			});
			this.numDeskewLeft.Minimum = new decimal(new int[]
			{
				15,
				0,
				0,
				-2147483648
			});
			this.numDeskewLeft.Name = "numDeskewLeft";
			this.numDeskewLeft.Size = new System.Drawing.Size(42, 20);
			this.numDeskewLeft.TabIndex = 1;
			this.numDeskewLeft.TextAlign = HorizontalAlignment.Right;
			this.numDeskewLeft.ValueChanged += this.numDeskewLeft_ValueChanged;
			this.pictureBox14.Image = Resources.L;
			this.pictureBox14.Location = new System.Drawing.Point(3, 11);
			this.pictureBox14.Name = "pictureBox14";
			this.pictureBox14.Size = new System.Drawing.Size(20, 20);
			this.pictureBox14.TabIndex = 37;
			this.pictureBox14.TabStop = false;
			this.btnDeskewTool.BackColor = Color.Transparent;
			this.btnDeskewTool.Image = Resources.View;
			this.btnDeskewTool.Location = new System.Drawing.Point(169, 34);
			this.btnDeskewTool.Name = "btnDeskewTool";
			this.btnDeskewTool.Size = new System.Drawing.Size(27, 27);
			this.btnDeskewTool.TabIndex = 4;
			this.toolTipSet.SetToolTip(this.btnDeskewTool, "Deskew Setting");
			this.btnDeskewTool.UseVisualStyleBackColor = false;
			this.btnDeskewTool.Click += this.btnDeskewTool_Click;
			this.cmbDeskewRight.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbDeskewRight.FormattingEnabled = true;
			this.cmbDeskewRight.Items.AddRange(new object[]
			{
				"Automatic",
				"Manual"
			});
			this.cmbDeskewRight.Location = new System.Drawing.Point(122, 11);
			this.cmbDeskewRight.Name = "cmbDeskewRight";
			this.cmbDeskewRight.Size = new System.Drawing.Size(74, 21);
			this.cmbDeskewRight.TabIndex = 2;
			this.cmbDeskewRight.SelectedIndexChanged += this.cmbDeskewRight_SelectedIndexChanged;
			this.cmbDeskewLeft.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbDeskewLeft.FormattingEnabled = true;
			this.cmbDeskewLeft.Items.AddRange(new object[]
			{
				"Automatic",
				"Manual"
			});
			this.cmbDeskewLeft.Location = new System.Drawing.Point(23, 10);
			this.cmbDeskewLeft.Name = "cmbDeskewLeft";
			this.cmbDeskewLeft.Size = new System.Drawing.Size(74, 21);
			this.cmbDeskewLeft.TabIndex = 0;
			this.cmbDeskewLeft.SelectedIndexChanged += this.cmbDeskewLeft_SelectedIndexChanged;
			this.groupCleanUp.Controls.Add(this.btnBGCleanUp);
			this.groupCleanUp.Controls.Add(this.groupBlackBoder);
			this.groupCleanUp.Controls.Add(this.groupDespeckle);
			this.groupCleanUp.Controls.Add(this.picBackground);
			this.groupCleanUp.Controls.Add(this.lblBackground);
			this.groupCleanUp.Controls.Add(this.lblBlackBorder);
			this.groupCleanUp.Controls.Add(this.picDespeckle);
			this.groupCleanUp.Controls.Add(this.lblDespeckle);
			this.groupCleanUp.Controls.Add(this.picBlackBorder);
			this.groupCleanUp.Location = new System.Drawing.Point(285, 147);
			this.groupCleanUp.Name = "groupCleanUp";
			this.groupCleanUp.Size = new System.Drawing.Size(284, 91);
			this.groupCleanUp.TabIndex = 6;
			this.groupCleanUp.TabStop = false;
			this.groupCleanUp.Text = "Image Clean Up";
			this.btnBGCleanUp.BackColor = Color.Transparent;
			this.btnBGCleanUp.ForeColor = Color.Gray;
			this.btnBGCleanUp.Image = Resources.View;
			this.btnBGCleanUp.Location = new System.Drawing.Point(251, 51);
			this.btnBGCleanUp.Name = "btnBGCleanUp";
			this.btnBGCleanUp.Size = new System.Drawing.Size(28, 27);
			this.btnBGCleanUp.TabIndex = 2;
			this.toolTipSet.SetToolTip(this.btnBGCleanUp, "Background Remove Setting");
			this.btnBGCleanUp.UseVisualStyleBackColor = false;
			this.btnBGCleanUp.Click += this.btnBGCleanUp_Click;
			this.groupBlackBoder.Controls.Add(this.numBlackBorderSize);
			this.groupBlackBoder.Controls.Add(this.lblSize1);
			this.groupBlackBoder.ForeColor = SystemColors.ControlText;
			this.groupBlackBoder.Location = new System.Drawing.Point(60, 32);
			this.groupBlackBoder.Name = "groupBlackBoder";
			this.groupBlackBoder.Size = new System.Drawing.Size(41, 50);
			this.groupBlackBoder.TabIndex = 0;
			this.groupBlackBoder.TabStop = false;
			this.numBlackBorderSize.Location = new System.Drawing.Point(3, 24);
			this.numBlackBorderSize.Maximum = new decimal(new int[]
			{
				20,
				0,
				0,
				0
			});
			this.numBlackBorderSize.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numBlackBorderSize.Name = "numBlackBorderSize";
			this.numBlackBorderSize.Size = new System.Drawing.Size(34, 20);
			this.numBlackBorderSize.TabIndex = 0;
			this.numBlackBorderSize.TextAlign = HorizontalAlignment.Right;
			this.numBlackBorderSize.Value = new decimal(new int[]
			{
				5,
				0,
				0,
				0
			});
			this.numBlackBorderSize.ValueChanged += this.numBlackBorderSize_ValueChanged;
			this.lblSize1.AutoSize = true;
			this.lblSize1.Location = new System.Drawing.Point(2, 10);
			this.lblSize1.Name = "lblSize1";
			this.lblSize1.Size = new System.Drawing.Size(33, 13);
			this.lblSize1.TabIndex = 38;
			this.lblSize1.Text = "Size :";
			this.groupDespeckle.Controls.Add(this.lblSize2);
			this.groupDespeckle.Controls.Add(this.numDespekleSize);
			this.groupDespeckle.ForeColor = SystemColors.ControlText;
			this.groupDespeckle.Location = new System.Drawing.Point(154, 32);
			this.groupDespeckle.Name = "groupDespeckle";
			this.groupDespeckle.Size = new System.Drawing.Size(41, 50);
			this.groupDespeckle.TabIndex = 1;
			this.groupDespeckle.TabStop = false;
			this.lblSize2.AutoSize = true;
			this.lblSize2.Location = new System.Drawing.Point(2, 10);
			this.lblSize2.Name = "lblSize2";
			this.lblSize2.Size = new System.Drawing.Size(33, 13);
			this.lblSize2.TabIndex = 38;
			this.lblSize2.Text = "Size :";
			this.numDespekleSize.Location = new System.Drawing.Point(3, 24);
			this.numDespekleSize.Maximum = new decimal(new int[]
			{
				20,
				0,
				0,
				0
			});
			this.numDespekleSize.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numDespekleSize.Name = "numDespekleSize";
			this.numDespekleSize.Size = new System.Drawing.Size(34, 20);
			this.numDespekleSize.TabIndex = 0;
			this.numDespekleSize.TextAlign = HorizontalAlignment.Right;
			this.numDespekleSize.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numDespekleSize.ValueChanged += this.numDespekleSize_ValueChanged;
			this.picBackground.BackgroundImage = (Image)resources.GetObject("picBackground.BackgroundImage");
			this.picBackground.FilterImage = PicButton.FilterPicture.Background;
			this.picBackground.Location = new System.Drawing.Point(202, 36);
			this.picBackground.Name = "picBackground";
			this.picBackground.Selected = false;
			this.picBackground.Size = new System.Drawing.Size(46, 46);
			this.picBackground.TabIndex = 5;
			this.picBackground.TabStop = false;
			this.toolTipSet.SetToolTip(this.picBackground, "Background Removal");
			this.picBackground.Click += this.picBackground_Click;
			this.lblBackground.ForeColor = Color.SteelBlue;
			this.lblBackground.Location = new System.Drawing.Point(179, 20);
			this.lblBackground.Name = "lblBackground";
			this.lblBackground.Size = new System.Drawing.Size(93, 13);
			this.lblBackground.TabIndex = 59;
			this.lblBackground.Text = "Background";
			this.lblBackground.TextAlign = ContentAlignment.TopCenter;
			this.lblBlackBorder.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblBlackBorder.ForeColor = Color.SteelBlue;
			this.lblBlackBorder.Location = new System.Drawing.Point(3, 20);
			this.lblBlackBorder.Name = "lblBlackBorder";
			this.lblBlackBorder.Size = new System.Drawing.Size(68, 13);
			this.lblBlackBorder.TabIndex = 59;
			this.lblBlackBorder.Text = "Black Border";
			this.lblBlackBorder.TextAlign = ContentAlignment.TopCenter;
			this.picDespeckle.BackgroundImage = (Image)resources.GetObject("picDespeckle.BackgroundImage");
			this.picDespeckle.FilterImage = PicButton.FilterPicture.Despeckle;
			this.picDespeckle.Location = new System.Drawing.Point(108, 36);
			this.picDespeckle.Name = "picDespeckle";
			this.picDespeckle.Selected = false;
			this.picDespeckle.Size = new System.Drawing.Size(46, 46);
			this.picDespeckle.TabIndex = 5;
			this.picDespeckle.TabStop = false;
			this.toolTipSet.SetToolTip(this.picDespeckle, "Despeckle");
			this.picDespeckle.Click += this.picDespeckle_Click;
			this.lblDespeckle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblDespeckle.ForeColor = Color.SteelBlue;
			this.lblDespeckle.Location = new System.Drawing.Point(91, 20);
			this.lblDespeckle.Name = "lblDespeckle";
			this.lblDespeckle.Size = new System.Drawing.Size(82, 13);
			this.lblDespeckle.TabIndex = 59;
			this.lblDespeckle.Text = "Despeckle";
			this.lblDespeckle.TextAlign = ContentAlignment.TopCenter;
			this.picBlackBorder.BackgroundImage = (Image)resources.GetObject("picBlackBorder.BackgroundImage");
			this.picBlackBorder.FilterImage = PicButton.FilterPicture.BlackBorder;
			this.picBlackBorder.Location = new System.Drawing.Point(14, 36);
			this.picBlackBorder.Name = "picBlackBorder";
			this.picBlackBorder.Selected = false;
			this.picBlackBorder.Size = new System.Drawing.Size(46, 46);
			this.picBlackBorder.TabIndex = 5;
			this.picBlackBorder.TabStop = false;
			this.toolTipSet.SetToolTip(this.picBlackBorder, "Black Border Removal");
			this.picBlackBorder.Click += this.picBlackBorder_Click;
			this.label19.AutoSize = true;
			this.label19.Enabled = false;
			this.label19.Location = new System.Drawing.Point(373, 131);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(72, 13);
			this.label19.TabIndex = 59;
			this.label19.Text = "Segmentation";
			this.label19.Visible = false;
			this.lblSharpen.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblSharpen.ForeColor = Color.SteelBlue;
			this.lblSharpen.Location = new System.Drawing.Point(285, 130);
			this.lblSharpen.Name = "lblSharpen";
			this.lblSharpen.Size = new System.Drawing.Size(65, 13);
			this.lblSharpen.TabIndex = 59;
			this.lblSharpen.Text = "Sharpen";
			this.lblSharpen.TextAlign = ContentAlignment.TopCenter;
			this.lblDeskew.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblDeskew.ForeColor = Color.SteelBlue;
			this.lblDeskew.Location = new System.Drawing.Point(2, 130);
			this.lblDeskew.Name = "lblDeskew";
			this.lblDeskew.Size = new System.Drawing.Size(63, 13);
			this.lblDeskew.TabIndex = 59;
			this.lblDeskew.Text = "Deskew";
			this.lblDeskew.TextAlign = ContentAlignment.TopCenter;
			this.lblRotate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblRotate.ForeColor = Color.SteelBlue;
			this.lblRotate.Location = new System.Drawing.Point(2, 67);
			this.lblRotate.Name = "lblRotate";
			this.lblRotate.Size = new System.Drawing.Size(66, 13);
			this.lblRotate.TabIndex = 59;
			this.lblRotate.Text = "Rotation";
			this.lblRotate.TextAlign = ContentAlignment.TopCenter;
			this.picCrop.BackgroundImage = (Image)resources.GetObject("picCrop.BackgroundImage");
			this.picCrop.FilterImage = PicButton.FilterPicture.Crop;
			this.picCrop.Location = new System.Drawing.Point(9, 260);
			this.picCrop.Name = "picCrop";
			this.picCrop.Selected = false;
			this.picCrop.Size = new System.Drawing.Size(46, 46);
			this.picCrop.TabIndex = 58;
			this.picCrop.TabStop = false;
			this.toolTipSet.SetToolTip(this.picCrop, "Crop");
			this.picCrop.Click += this.picCrop_Click;
			this.picLevel.BackgroundImage = (Image)resources.GetObject("picLevel.BackgroundImage");
			this.picLevel.FilterImage = PicButton.FilterPicture.Level;
			this.picLevel.Location = new System.Drawing.Point(9, 147);
			this.picLevel.Name = "picLevel";
			this.picLevel.Selected = false;
			this.picLevel.Size = new System.Drawing.Size(46, 46);
			this.picLevel.TabIndex = 58;
			this.picLevel.TabStop = false;
			this.toolTipSet.SetToolTip(this.picLevel, "Level");
			this.picLevel.Click += this.picLevel_Click;
			this.picDeskew.BackgroundImage = (Image)resources.GetObject("picDeskew.BackgroundImage");
			this.picDeskew.FilterImage = PicButton.FilterPicture.Deskew;
			this.picDeskew.Location = new System.Drawing.Point(9, 84);
			this.picDeskew.Name = "picDeskew";
			this.picDeskew.Selected = false;
			this.picDeskew.Size = new System.Drawing.Size(46, 46);
			this.picDeskew.TabIndex = 58;
			this.picDeskew.TabStop = false;
			this.toolTipSet.SetToolTip(this.picDeskew, "Deskew");
			this.picDeskew.Click += this.picDeskew_Click;
			this.picSegmentation.BackgroundImage = (Image)resources.GetObject("picSegmentation.BackgroundImage");
			this.picSegmentation.Enabled = false;
			this.picSegmentation.FilterImage = PicButton.FilterPicture.Segmentation;
			this.picSegmentation.Location = new System.Drawing.Point(385, 84);
			this.picSegmentation.Name = "picSegmentation";
			this.picSegmentation.Selected = false;
			this.picSegmentation.Size = new System.Drawing.Size(46, 46);
			this.picSegmentation.TabIndex = 5;
			this.picSegmentation.TabStop = false;
			this.picSegmentation.Visible = false;
			this.picSegmentation.Click += this.picSegmentation_Click;
			this.picSharpen.BackgroundImage = (Image)resources.GetObject("picSharpen.BackgroundImage");
			this.picSharpen.FilterImage = PicButton.FilterPicture.Sharpen;
			this.picSharpen.Location = new System.Drawing.Point(293, 84);
			this.picSharpen.Name = "picSharpen";
			this.picSharpen.Selected = false;
			this.picSharpen.Size = new System.Drawing.Size(46, 46);
			this.picSharpen.TabIndex = 5;
			this.picSharpen.TabStop = false;
			this.toolTipSet.SetToolTip(this.picSharpen, "Sharpen");
			this.picSharpen.Click += this.picSharpen_Click;
			this.picBrightnessContrast.BackgroundImage = (Image)resources.GetObject("picBrightnessContrast.BackgroundImage");
			this.picBrightnessContrast.FilterImage = PicButton.FilterPicture.BrightnessContrast;
			this.picBrightnessContrast.Location = new System.Drawing.Point(293, 21);
			this.picBrightnessContrast.Name = "picBrightnessContrast";
			this.picBrightnessContrast.Selected = false;
			this.picBrightnessContrast.Size = new System.Drawing.Size(46, 46);
			this.picBrightnessContrast.TabIndex = 5;
			this.picBrightnessContrast.TabStop = false;
			this.toolTipSet.SetToolTip(this.picBrightnessContrast, "Brightness and Contrast");
			this.picBrightnessContrast.Click += this.picBrightnessContrast_Click;
			this.picRotate.BackgroundImage = (Image)resources.GetObject("picRotate.BackgroundImage");
			this.picRotate.FilterImage = PicButton.FilterPicture.Rotate;
			this.picRotate.Location = new System.Drawing.Point(9, 21);
			this.picRotate.Name = "picRotate";
			this.picRotate.Selected = false;
			this.picRotate.Size = new System.Drawing.Size(46, 46);
			this.picRotate.TabIndex = 5;
			this.picRotate.TabStop = false;
			this.toolTipSet.SetToolTip(this.picRotate, "Rotation");
			this.picRotate.Click += this.picRotate_Click;
			this.groupCropArea.Controls.Add(this.chkPadRight);
			this.groupCropArea.Controls.Add(this.chkPadLeft);
			this.groupCropArea.Controls.Add(this.checkCropDynamic);
			this.groupCropArea.Controls.Add(this.btnCropRight);
			this.groupCropArea.Controls.Add(this.btnOpenRight);
			this.groupCropArea.Controls.Add(this.btnOpenLeft);
			this.groupCropArea.Controls.Add(this.btnCropLeft);
			this.groupCropArea.Controls.Add(this.lblCropLH);
			this.groupCropArea.Controls.Add(this.lblCropRH);
			this.groupCropArea.Controls.Add(this.btnRightToLeft);
			this.groupCropArea.Controls.Add(this.lblCropLW);
			this.groupCropArea.Controls.Add(this.lblCropRW);
			this.groupCropArea.Controls.Add(this.btnLeftToRight);
			this.groupCropArea.Controls.Add(this.pnRight);
			this.groupCropArea.Controls.Add(this.pnLeft);
			this.groupCropArea.Controls.Add(this.numCropLW);
			this.groupCropArea.Controls.Add(this.numCropLH);
			this.groupCropArea.Controls.Add(this.numCropRH);
			this.groupCropArea.Controls.Add(this.numCropRW);
			this.groupCropArea.ForeColor = SystemColors.ControlText;
			this.groupCropArea.Location = new System.Drawing.Point(66, 243);
			this.groupCropArea.Name = "groupCropArea";
			this.groupCropArea.Size = new System.Drawing.Size(503, 209);
			this.groupCropArea.TabIndex = 4;
			this.groupCropArea.TabStop = false;
			this.groupCropArea.Text = "Crop Area :";
			this.groupCropArea.Enter += this.groupCropArea_Enter;
			this.groupCropArea.EnabledChanged += this.groupCropArea_EnabledChanged;
			this.chkPadRight.AutoSize = true;
			this.chkPadRight.Location = new System.Drawing.Point(334, 20);
			this.chkPadRight.Name = "chkPadRight";
			this.chkPadRight.Size = new System.Drawing.Size(65, 17);
			this.chkPadRight.TabIndex = 5;
			this.chkPadRight.Text = "Padding";
			this.chkPadRight.UseVisualStyleBackColor = true;
			this.chkPadRight.CheckedChanged += this.chkPadRight_CheckedChanged;
			this.chkPadLeft.AutoSize = true;
			this.chkPadLeft.Location = new System.Drawing.Point(171, 20);
			this.chkPadLeft.Name = "chkPadLeft";
			this.chkPadLeft.Size = new System.Drawing.Size(65, 17);
			this.chkPadLeft.TabIndex = 2;
			this.chkPadLeft.Text = "Padding";
			this.chkPadLeft.UseVisualStyleBackColor = true;
			this.chkPadLeft.CheckedChanged += this.chkPadLeft_CheckedChanged;
			this.checkCropDynamic.AutoSize = true;
			this.checkCropDynamic.Location = new System.Drawing.Point(6, 0);
			this.checkCropDynamic.Name = "checkCropDynamic";
			this.checkCropDynamic.Size = new System.Drawing.Size(92, 17);
			this.checkCropDynamic.TabIndex = 0;
			this.checkCropDynamic.Text = "Dynamic Crop";
			this.checkCropDynamic.UseVisualStyleBackColor = true;
			this.checkCropDynamic.CheckedChanged += this.checkCropDynamic_CheckedChanged;
			this.btnCropRight.BackColor = Color.Transparent;
			this.btnCropRight.Image = Resources.View;
			this.btnCropRight.Location = new System.Drawing.Point(303, 14);
			this.btnCropRight.Name = "btnCropRight";
			this.btnCropRight.Size = new System.Drawing.Size(28, 27);
			this.btnCropRight.TabIndex = 4;
			this.toolTipSet.SetToolTip(this.btnCropRight, "Preview Right Crop");
			this.btnCropRight.UseVisualStyleBackColor = false;
			this.btnCropRight.Click += this.btnCropRight_Click;
			this.btnOpenRight.Image = Resources.Open;
			this.btnOpenRight.Location = new System.Drawing.Point(272, 14);
			this.btnOpenRight.Name = "btnOpenRight";
			this.btnOpenRight.Size = new System.Drawing.Size(28, 27);
			this.btnOpenRight.TabIndex = 3;
			this.toolTipSet.SetToolTip(this.btnOpenRight, "New Right Page");
			this.btnOpenRight.UseVisualStyleBackColor = true;
			this.btnOpenRight.Click += this.btnOpenRight_Click;
			this.btnOpenLeft.Image = Resources.Open;
			this.btnOpenLeft.Location = new System.Drawing.Point(109, 14);
			this.btnOpenLeft.Name = "btnOpenLeft";
			this.btnOpenLeft.Size = new System.Drawing.Size(28, 26);
			this.btnOpenLeft.TabIndex = 0;
			this.toolTipSet.SetToolTip(this.btnOpenLeft, "New Left Page");
			this.btnOpenLeft.UseVisualStyleBackColor = true;
			this.btnOpenLeft.Click += this.btnOpenLeft_Click;
			this.btnCropLeft.BackColor = Color.Transparent;
			this.btnCropLeft.Image = Resources.View;
			this.btnCropLeft.Location = new System.Drawing.Point(139, 14);
			this.btnCropLeft.Name = "btnCropLeft";
			this.btnCropLeft.Size = new System.Drawing.Size(28, 26);
			this.btnCropLeft.TabIndex = 1;
			this.toolTipSet.SetToolTip(this.btnCropLeft, "Preview Left Crop");
			this.btnCropLeft.UseVisualStyleBackColor = false;
			this.btnCropLeft.Click += this.btnCropLeft_Click;
			this.lblCropLH.ForeColor = Color.SteelBlue;
			this.lblCropLH.Location = new System.Drawing.Point(69, 168);
			this.lblCropLH.Name = "lblCropLH";
			this.lblCropLH.Size = new System.Drawing.Size(38, 13);
			this.lblCropLH.TabIndex = 1;
			this.lblCropLH.Text = "Height";
			this.lblCropLH.TextAlign = ContentAlignment.MiddleRight;
			this.lblCropRH.ForeColor = Color.SteelBlue;
			this.lblCropRH.Location = new System.Drawing.Point(394, 170);
			this.lblCropRH.Name = "lblCropRH";
			this.lblCropRH.Size = new System.Drawing.Size(38, 13);
			this.lblCropRH.TabIndex = 1;
			this.lblCropRH.Text = "Height";
			this.lblCropRH.TextAlign = ContentAlignment.MiddleLeft;
			this.btnRightToLeft.Location = new System.Drawing.Point(235, 127);
			this.btnRightToLeft.Name = "btnRightToLeft";
			this.btnRightToLeft.Size = new System.Drawing.Size(30, 40);
			this.btnRightToLeft.TabIndex = 7;
			this.btnRightToLeft.Text = "<<";
			this.btnRightToLeft.UseVisualStyleBackColor = true;
			this.btnRightToLeft.Click += this.btnRightToLeft_Click;
			this.lblCropLW.ForeColor = Color.SteelBlue;
			this.lblCropLW.Location = new System.Drawing.Point(71, 129);
			this.lblCropLW.Name = "lblCropLW";
			this.lblCropLW.Size = new System.Drawing.Size(35, 13);
			this.lblCropLW.TabIndex = 1;
			this.lblCropLW.Text = "Width";
			this.lblCropLW.TextAlign = ContentAlignment.MiddleRight;
			this.lblCropRW.ForeColor = Color.SteelBlue;
			this.lblCropRW.Location = new System.Drawing.Point(394, 132);
			this.lblCropRW.Name = "lblCropRW";
			this.lblCropRW.Size = new System.Drawing.Size(35, 13);
			this.lblCropRW.TabIndex = 1;
			this.lblCropRW.Text = "Width";
			this.lblCropRW.TextAlign = ContentAlignment.MiddleLeft;
			this.btnLeftToRight.Location = new System.Drawing.Point(235, 75);
			this.btnLeftToRight.Name = "btnLeftToRight";
			this.btnLeftToRight.Size = new System.Drawing.Size(30, 40);
			this.btnLeftToRight.TabIndex = 6;
			this.btnLeftToRight.Text = ">>";
			this.btnLeftToRight.UseVisualStyleBackColor = true;
			this.btnLeftToRight.Click += this.btnLeftToRight_Click;
			this.pnRight.BackColor = Color.White;
			this.pnRight.Controls.Add(this.picRight);
			this.pnRight.Location = new System.Drawing.Point(272, 44);
			this.pnRight.Margin = new Padding(0);
			this.pnRight.Name = "pnRight";
			this.pnRight.Size = new System.Drawing.Size(119, 161);
			this.pnRight.TabIndex = 59;
			this.picRight.BackColor = Color.White;
			this.picRight.ContextMenuStrip = this.contextMenuPic;
			this.picRight.Location = new System.Drawing.Point(0, 0);
			this.picRight.Margin = new Padding(0);
			this.picRight.Name = "picRight";
			this.picRight.Size = new System.Drawing.Size(113, 140);
			this.picRight.SizeMode = PictureBoxSizeMode.Zoom;
			this.picRight.TabIndex = 52;
			this.picRight.TabStop = false;
			this.picRight.MouseDown += this.picRight_MouseDown;
			this.picRight.MouseMove += this.picRight_MouseMove;
			this.picRight.markMoveEvent += this.picRight_markMoveEvent;
			this.picRight.MouseUp += this.picRight_MouseUp;
			this.contextMenuPic.Items.AddRange(new ToolStripItem[]
			{
				this.loadImageToolStripMenuItem,
				this.cropToolToolStripMenuItem
			});
			this.contextMenuPic.Name = "contextMenuPic";
			this.contextMenuPic.Size = new System.Drawing.Size(141, 48);
			this.loadImageToolStripMenuItem.Name = "loadImageToolStripMenuItem";
			this.loadImageToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.loadImageToolStripMenuItem.Text = "&Load Image";
			this.loadImageToolStripMenuItem.Click += this.loadImageToolStripMenuItem_Click;
			this.cropToolToolStripMenuItem.Name = "cropToolToolStripMenuItem";
			this.cropToolToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.cropToolToolStripMenuItem.Text = "Crop Tool";
			this.cropToolToolStripMenuItem.Click += this.cropToolToolStripMenuItem_Click;
			this.pnLeft.BackColor = Color.White;
			this.pnLeft.Controls.Add(this.picLeft);
			this.pnLeft.Location = new System.Drawing.Point(110, 43);
			this.pnLeft.Margin = new Padding(0);
			this.pnLeft.Name = "pnLeft";
			this.pnLeft.Size = new System.Drawing.Size(119, 161);
			this.pnLeft.TabIndex = 58;
			this.picLeft.BackColor = Color.White;
			this.picLeft.ContextMenuStrip = this.contextMenuPic;
			this.picLeft.Location = new System.Drawing.Point(0, 0);
			this.picLeft.Margin = new Padding(0);
			this.picLeft.Name = "picLeft";
			this.picLeft.Size = new System.Drawing.Size(114, 141);
			this.picLeft.SizeMode = PictureBoxSizeMode.Zoom;
			this.picLeft.TabIndex = 51;
			this.picLeft.TabStop = false;
			this.picLeft.MouseDown += this.picLeft_MouseDown;
			this.picLeft.MouseMove += this.picLeft_MouseMove;
			this.picLeft.markMoveEvent += this.picLeft_markMoveEvent;
			this.picLeft.MouseUp += this.picLeft_MouseUp;
			this.numCropLW.Enabled = false;
			this.numCropLW.Location = new System.Drawing.Point(50, 145);
			this.numCropLW.Maximum = new decimal(new int[]
			{
				999999,
				0,
				0,
				0
			});
			this.numCropLW.Minimum = new decimal(new int[]
			{
				999999,
				0,
				0,
				-2147483648
			});
			this.numCropLW.Name = "numCropLW";
			this.numCropLW.Size = new System.Drawing.Size(56, 20);
			this.numCropLW.TabIndex = 2;
			this.numCropLW.TextAlign = HorizontalAlignment.Right;
			this.numCropLW.ThousandsSeparator = true;
			this.numCropLW.ValueChanged += this.numCropLW_ValueChanged;
			this.numCropLW.Scroll += this.numCropLW_Scroll;
			this.numCropLH.Enabled = false;
			this.numCropLH.Location = new System.Drawing.Point(50, 182);
			this.numCropLH.Maximum = new decimal(new int[]
			{
				999999,
				0,
				0,
				0
			});
			this.numCropLH.Minimum = new decimal(new int[]
			{
				999999,
				0,
				0,
				-2147483648
			});
			this.numCropLH.Name = "numCropLH";
			this.numCropLH.Size = new System.Drawing.Size(56, 20);
			this.numCropLH.TabIndex = 3;
			this.numCropLH.TextAlign = HorizontalAlignment.Right;
			this.numCropLH.ThousandsSeparator = true;
			this.numCropLH.ValueChanged += this.numCropLH_ValueChanged;
			this.numCropRH.Enabled = false;
			this.numCropRH.Location = new System.Drawing.Point(394, 184);
			this.numCropRH.Maximum = new decimal(new int[]
			{
				999999,
				0,
				0,
				0
			});
			this.numCropRH.Minimum = new decimal(new int[]
			{
				999999,
				0,
				0,
				-2147483648
			});
			this.numCropRH.Name = "numCropRH";
			this.numCropRH.Size = new System.Drawing.Size(56, 20);
			this.numCropRH.TabIndex = 9;
			this.numCropRH.TextAlign = HorizontalAlignment.Right;
			this.numCropRH.ThousandsSeparator = true;
			this.numCropRH.ValueChanged += this.numCropRH_ValueChanged;
			this.numCropRW.Enabled = false;
			this.numCropRW.Location = new System.Drawing.Point(394, 147);
			this.numCropRW.Maximum = new decimal(new int[]
			{
				999999,
				0,
				0,
				0
			});
			this.numCropRW.Minimum = new decimal(new int[]
			{
				999999,
				0,
				0,
				-2147483648
			});
			this.numCropRW.Name = "numCropRW";
			this.numCropRW.Size = new System.Drawing.Size(56, 20);
			this.numCropRW.TabIndex = 8;
			this.numCropRW.TextAlign = HorizontalAlignment.Right;
			this.numCropRW.ThousandsSeparator = true;
			this.numCropRW.ValueChanged += this.numCropRW_ValueChanged;
			this.groupLevel.Controls.Add(this.pnGroupLevel);
			this.groupLevel.Controls.Add(this.btnLevelTool);
			this.groupLevel.Controls.Add(this.cmbLevel);
			this.groupLevel.ForeColor = SystemColors.ControlText;
			this.groupLevel.Location = new System.Drawing.Point(66, 142);
			this.groupLevel.Name = "groupLevel";
			this.groupLevel.Size = new System.Drawing.Size(206, 96);
			this.groupLevel.TabIndex = 2;
			this.groupLevel.TabStop = false;
			this.groupLevel.EnabledChanged += this.groupLevel_EnabledChanged;
			this.pnGroupLevel.Controls.Add(this.numLevelMax);
			this.pnGroupLevel.Controls.Add(this.numLevelMin);
			this.pnGroupLevel.Controls.Add(this.label2);
			this.pnGroupLevel.Location = new System.Drawing.Point(5, 39);
			this.pnGroupLevel.Name = "pnGroupLevel";
			this.pnGroupLevel.Size = new System.Drawing.Size(163, 30);
			this.pnGroupLevel.TabIndex = 61;
			this.numLevelMax.Location = new System.Drawing.Point(117, 6);
			this.numLevelMax.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.numLevelMax.Name = "numLevelMax";
			this.numLevelMax.Size = new System.Drawing.Size(42, 20);
			this.numLevelMax.TabIndex = 2;
			this.numLevelMax.TextAlign = HorizontalAlignment.Right;
			this.numLevelMax.Value = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.numLevelMax.ValueChanged += this.numLevelMax_ValueChanged;
			this.numLevelMin.Location = new System.Drawing.Point(50, 6);
			this.numLevelMin.Maximum = new decimal(new int[]
			{
				254,
				0,
				0,
				0
			});
			this.numLevelMin.Name = "numLevelMin";
			this.numLevelMin.Size = new System.Drawing.Size(42, 20);
			this.numLevelMin.TabIndex = 1;
			this.numLevelMin.TextAlign = HorizontalAlignment.Right;
			this.numLevelMin.ValueChanged += this.numLevelMin_ValueChanged;
			this.label2.ForeColor = Color.SteelBlue;
			this.label2.Location = new System.Drawing.Point(98, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(10, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "-";
			this.label2.TextAlign = ContentAlignment.MiddleRight;
			this.btnLevelTool.BackColor = Color.Transparent;
			this.btnLevelTool.Image = Resources.View;
			this.btnLevelTool.Location = new System.Drawing.Point(169, 40);
			this.btnLevelTool.Name = "btnLevelTool";
			this.btnLevelTool.Size = new System.Drawing.Size(27, 27);
			this.btnLevelTool.TabIndex = 3;
			this.toolTipSet.SetToolTip(this.btnLevelTool, "Level Setting");
			this.btnLevelTool.UseVisualStyleBackColor = false;
			this.btnLevelTool.Click += this.btnLevelTool_Click;
			this.cmbLevel.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbLevel.FormattingEnabled = true;
			this.cmbLevel.Items.AddRange(new object[]
			{
				"Automatic",
				"User Defined"
			});
			this.cmbLevel.Location = new System.Drawing.Point(6, 17);
			this.cmbLevel.Name = "cmbLevel";
			this.cmbLevel.Size = new System.Drawing.Size(190, 21);
			this.cmbLevel.TabIndex = 0;
			this.cmbLevel.SelectedIndexChanged += this.cmbLevel_SelectedIndexChanged;
			this.groupBox7.Controls.Add(this.pictureBox3);
			this.groupBox7.Controls.Add(this.pictureBox4);
			this.groupBox7.Controls.Add(this.numSegBrightness);
			this.groupBox7.Controls.Add(this.numSegContrast);
			this.groupBox7.ForeColor = SystemColors.ControlText;
			this.groupBox7.Location = new System.Drawing.Point(441, 78);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(123, 58);
			this.groupBox7.TabIndex = 45;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Picture Area";
			this.groupBox7.Visible = false;
			this.pictureBox3.Image = Resources.Contra;
			this.pictureBox3.Location = new System.Drawing.Point(47, 34);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(18, 18);
			this.pictureBox3.TabIndex = 39;
			this.pictureBox3.TabStop = false;
			this.pictureBox4.Image = Resources.Brightn;
			this.pictureBox4.Location = new System.Drawing.Point(47, 12);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(18, 19);
			this.pictureBox4.TabIndex = 38;
			this.pictureBox4.TabStop = false;
			this.numSegBrightness.Location = new System.Drawing.Point(72, 12);
			this.numSegBrightness.Name = "numSegBrightness";
			this.numSegBrightness.Size = new System.Drawing.Size(42, 20);
			this.numSegBrightness.TabIndex = 29;
			this.numSegBrightness.TextAlign = HorizontalAlignment.Right;
			this.numSegBrightness.Value = new decimal(new int[]
			{
				50,
				0,
				0,
				0
			});
			this.numSegBrightness.ValueChanged += this.numSegBrightness_ValueChanged;
			this.numSegContrast.Location = new System.Drawing.Point(72, 34);
			this.numSegContrast.Name = "numSegContrast";
			this.numSegContrast.Size = new System.Drawing.Size(42, 20);
			this.numSegContrast.TabIndex = 28;
			this.numSegContrast.TextAlign = HorizontalAlignment.Right;
			this.numSegContrast.Value = new decimal(new int[]
			{
				50,
				0,
				0,
				0
			});
			this.numSegContrast.ValueChanged += this.numSegContrast_ValueChanged;
			this.groupBrightness.Controls.Add(this.pictureBox2);
			this.groupBrightness.Controls.Add(this.pictureBox1);
			this.groupBrightness.Controls.Add(this.btnBCTool);
			this.groupBrightness.Controls.Add(this.trackContrast);
			this.groupBrightness.Controls.Add(this.trackBrightness);
			this.groupBrightness.Controls.Add(this.numBrightness);
			this.groupBrightness.Controls.Add(this.numContrast);
			this.groupBrightness.Location = new System.Drawing.Point(348, 16);
			this.groupBrightness.Name = "groupBrightness";
			this.groupBrightness.Size = new System.Drawing.Size(221, 62);
			this.groupBrightness.TabIndex = 5;
			this.groupBrightness.TabStop = false;
			this.groupBrightness.EnabledChanged += this.groupBrightness_EnabledChanged;
			this.pictureBox2.Image = Resources.Contra;
			this.pictureBox2.Location = new System.Drawing.Point(10, 35);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(18, 18);
			this.pictureBox2.TabIndex = 37;
			this.pictureBox2.TabStop = false;
			this.pictureBox1.Image = Resources.Brightn;
			this.pictureBox1.Location = new System.Drawing.Point(10, 10);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(19, 20);
			this.pictureBox1.TabIndex = 37;
			this.pictureBox1.TabStop = false;
			this.btnBCTool.BackColor = Color.Transparent;
			this.btnBCTool.Image = Resources.View;
			this.btnBCTool.Location = new System.Drawing.Point(189, 11);
			this.btnBCTool.Name = "btnBCTool";
			this.btnBCTool.Size = new System.Drawing.Size(27, 27);
			this.btnBCTool.TabIndex = 4;
			this.toolTipSet.SetToolTip(this.btnBCTool, "Brightness && Contrast Setting");
			this.btnBCTool.UseVisualStyleBackColor = false;
			this.btnBCTool.Click += this.btnBCTool_Click;
			this.trackContrast.AutoSize = false;
			this.trackContrast.Location = new System.Drawing.Point(28, 34);
			this.trackContrast.Margin = new Padding(0);
			this.trackContrast.Maximum = 100;
			this.trackContrast.Minimum = -100;
			this.trackContrast.Name = "trackContrast";
			this.trackContrast.Size = new System.Drawing.Size(109, 20);
			this.trackContrast.TabIndex = 2;
			this.trackContrast.TickFrequency = 100;
			this.trackContrast.Scroll += this.trackContrast_Scroll;
			this.trackBrightness.AutoSize = false;
			this.trackBrightness.Location = new System.Drawing.Point(28, 11);
			this.trackBrightness.Margin = new Padding(0);
			this.trackBrightness.Maximum = 100;
			this.trackBrightness.Minimum = -100;
			this.trackBrightness.Name = "trackBrightness";
			this.trackBrightness.Size = new System.Drawing.Size(109, 20);
			this.trackBrightness.TabIndex = 0;
			this.trackBrightness.TickFrequency = 100;
			this.trackBrightness.Scroll += this.trackBrightness_Scroll;
			this.numBrightness.ForeColor = SystemColors.ControlText;
			this.numBrightness.Location = new System.Drawing.Point(138, 10);
			this.numBrightness.Minimum = new decimal(new int[]
			{
				100,
				0,
				0,
				-2147483648
			});
			this.numBrightness.Name = "numBrightness";
			this.numBrightness.Size = new System.Drawing.Size(42, 20);
			this.numBrightness.TabIndex = 1;
			this.numBrightness.TextAlign = HorizontalAlignment.Right;
			this.numBrightness.ValueChanged += this.numBrightness_ValueChanged;
			this.numContrast.ForeColor = SystemColors.ControlText;
			this.numContrast.Location = new System.Drawing.Point(138, 35);
			this.numContrast.Minimum = new decimal(new int[]
			{
				100,
				0,
				0,
				-2147483648
			});
			this.numContrast.Name = "numContrast";
			this.numContrast.Size = new System.Drawing.Size(42, 20);
			this.numContrast.TabIndex = 3;
			this.numContrast.TextAlign = HorizontalAlignment.Right;
			this.numContrast.ValueChanged += this.numContrast_ValueChanged;
			this.lblBC.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblBC.ForeColor = Color.SteelBlue;
			this.lblBC.Location = new System.Drawing.Point(285, 67);
			this.lblBC.Name = "lblBC";
			this.lblBC.Size = new System.Drawing.Size(65, 13);
			this.lblBC.TabIndex = 59;
			this.lblBC.Text = "B && C";
			this.lblBC.TextAlign = ContentAlignment.TopCenter;
			this.lblAutoLevel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblAutoLevel.ForeColor = Color.SteelBlue;
			this.lblAutoLevel.Location = new System.Drawing.Point(3, 194);
			this.lblAutoLevel.Name = "lblAutoLevel";
			this.lblAutoLevel.Size = new System.Drawing.Size(62, 13);
			this.lblAutoLevel.TabIndex = 59;
			this.lblAutoLevel.Text = "Level";
			this.lblAutoLevel.TextAlign = ContentAlignment.TopCenter;
			this.lblCrop.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblCrop.ForeColor = Color.SteelBlue;
			this.lblCrop.Location = new System.Drawing.Point(2, 306);
			this.lblCrop.Name = "lblCrop";
			this.lblCrop.Size = new System.Drawing.Size(66, 13);
			this.lblCrop.TabIndex = 59;
			this.lblCrop.Text = "Crop";
			this.lblCrop.TextAlign = ContentAlignment.TopCenter;
			this.groupOUT.Controls.Add(this.groupThreshold);
			this.groupOUT.Controls.Add(this.numJpegQ);
			this.groupOUT.Controls.Add(this.cmbColor);
			this.groupOUT.Controls.Add(this.lblColor);
			this.groupOUT.Controls.Add(this.lblResolution);
			this.groupOUT.Controls.Add(this.cmbDPI);
			this.groupOUT.Controls.Add(this.lblCompression);
			this.groupOUT.Controls.Add(this.cmbCompress);
			this.groupOUT.Controls.Add(this.lblFormat);
			this.groupOUT.Controls.Add(this.cmbFormat);
			this.groupOUT.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.groupOUT.ForeColor = Color.Gray;
			this.groupOUT.Location = new System.Drawing.Point(586, 101);
			this.groupOUT.Name = "groupOUT";
			this.groupOUT.Size = new System.Drawing.Size(229, 214);
			this.groupOUT.TabIndex = 2;
			this.groupOUT.TabStop = false;
			this.groupOUT.Text = "OUTPUT PARAMETER :";
			this.groupThreshold.Controls.Add(this.btnThreshold);
			this.groupThreshold.Controls.Add(this.numThreshold);
			this.groupThreshold.Controls.Add(this.trackThreshold);
			this.groupThreshold.Controls.Add(this.cmbThreshold);
			this.groupThreshold.ForeColor = SystemColors.ControlText;
			this.groupThreshold.Location = new System.Drawing.Point(11, 130);
			this.groupThreshold.Name = "groupThreshold";
			this.groupThreshold.Size = new System.Drawing.Size(209, 75);
			this.groupThreshold.TabIndex = 5;
			this.groupThreshold.TabStop = false;
			this.groupThreshold.Text = "Threshold";
			this.groupThreshold.EnabledChanged += this.groupThreshold_EnabledChanged;
			this.btnThreshold.Image = Resources.View;
			this.btnThreshold.Location = new System.Drawing.Point(161, 15);
			this.btnThreshold.Name = "btnThreshold";
			this.btnThreshold.Size = new System.Drawing.Size(28, 27);
			this.btnThreshold.TabIndex = 1;
			this.toolTipSet.SetToolTip(this.btnThreshold, "Threshold Setting");
			this.btnThreshold.UseVisualStyleBackColor = true;
			this.btnThreshold.Click += this.btnThreshold_Click;
			this.numThreshold.Location = new System.Drawing.Point(161, 46);
			this.numThreshold.Maximum = new decimal(new int[]
			{
				254,
				0,
				0,
				0
			});
			this.numThreshold.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numThreshold.Name = "numThreshold";
			this.numThreshold.Size = new System.Drawing.Size(42, 20);
			this.numThreshold.TabIndex = 3;
			this.numThreshold.TextAlign = HorizontalAlignment.Right;
			this.numThreshold.Value = new decimal(new int[]
			{
				128,
				0,
				0,
				0
			});
			this.numThreshold.ValueChanged += this.numThreshold_ValueChanged;
			this.trackThreshold.AutoSize = false;
			this.trackThreshold.LargeChange = 2;
			this.trackThreshold.Location = new System.Drawing.Point(7, 46);
			this.trackThreshold.Margin = new Padding(0);
			this.trackThreshold.Maximum = 254;
			this.trackThreshold.Minimum = 1;
			this.trackThreshold.Name = "trackThreshold";
			this.trackThreshold.Size = new System.Drawing.Size(143, 20);
			this.trackThreshold.TabIndex = 2;
			this.trackThreshold.TickFrequency = 128;
			this.trackThreshold.Value = 128;
			this.trackThreshold.Scroll += this.trackThreshold_Scroll;
			this.cmbThreshold.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbThreshold.FormattingEnabled = true;
			this.cmbThreshold.Items.AddRange(new object[]
			{
				"Fixed",
				"User Defined",
				"Automatic",
				"Highest Quality"
			});
			this.cmbThreshold.Location = new System.Drawing.Point(7, 19);
			this.cmbThreshold.Name = "cmbThreshold";
			this.cmbThreshold.Size = new System.Drawing.Size(144, 21);
			this.cmbThreshold.TabIndex = 0;
			this.cmbThreshold.SelectedIndexChanged += this.cmbThreshold_SelectedIndexChanged;
			this.numJpegQ.Location = new System.Drawing.Point(83, 49);
			this.numJpegQ.Minimum = new decimal(new int[]
			{
				20,
				0,
				0,
				0
			});
			this.numJpegQ.Name = "numJpegQ";
			this.numJpegQ.Size = new System.Drawing.Size(58, 20);
			this.numJpegQ.TabIndex = 2;
			this.numJpegQ.TextAlign = HorizontalAlignment.Right;
			this.numJpegQ.Value = new decimal(new int[]
			{
				100,
				0,
				0,
				0
			});
			this.numJpegQ.ValueChanged += this.numJpegQ_ValueChanged;
			this.cmbColor.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbColor.FormattingEnabled = true;
			this.cmbColor.Items.AddRange(new object[]
			{
				"B & W",
				"Grayscale",
				"Color"
			});
			this.cmbColor.Location = new System.Drawing.Point(82, 101);
			this.cmbColor.Name = "cmbColor";
			this.cmbColor.Size = new System.Drawing.Size(138, 21);
			this.cmbColor.TabIndex = 4;
			this.cmbColor.SelectedIndexChanged += this.cmbColor_SelectedIndexChanged;
			this.lblColor.ForeColor = Color.SteelBlue;
			this.lblColor.Location = new System.Drawing.Point(7, 106);
			this.lblColor.Name = "lblColor";
			this.lblColor.Size = new System.Drawing.Size(73, 13);
			this.lblColor.TabIndex = 1;
			this.lblColor.Text = "Color Depth:";
			this.lblColor.TextAlign = ContentAlignment.MiddleRight;
			this.lblResolution.ForeColor = Color.SteelBlue;
			this.lblResolution.Location = new System.Drawing.Point(7, 80);
			this.lblResolution.Name = "lblResolution";
			this.lblResolution.Size = new System.Drawing.Size(73, 13);
			this.lblResolution.TabIndex = 1;
			this.lblResolution.Text = "Resolution:";
			this.lblResolution.TextAlign = ContentAlignment.MiddleRight;
			this.cmbDPI.FormattingEnabled = true;
			this.cmbDPI.Items.AddRange(new object[]
			{
				"100",
				"200",
				"300",
				"600"
			});
			this.cmbDPI.Location = new System.Drawing.Point(82, 75);
			this.cmbDPI.Name = "cmbDPI";
			this.cmbDPI.Size = new System.Drawing.Size(138, 21);
			this.cmbDPI.TabIndex = 3;
			this.cmbDPI.Leave += this.cmbDPI_Leave;
			this.cmbDPI.SelectedIndexChanged += this.cmbDPI_SelectedIndexChanged;
			this.cmbDPI.TabStopChanged += this.cmbDPI_TabStopChanged;
			this.cmbDPI.TextChanged += this.cmbDPI_TextChanged;
			this.lblCompression.ForeColor = Color.SteelBlue;
			this.lblCompression.Location = new System.Drawing.Point(7, 52);
			this.lblCompression.Name = "lblCompression";
			this.lblCompression.Size = new System.Drawing.Size(73, 13);
			this.lblCompression.TabIndex = 1;
			this.lblCompression.Text = "Compression:";
			this.lblCompression.TextAlign = ContentAlignment.MiddleRight;
			this.cmbCompress.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbCompress.FormattingEnabled = true;
			this.cmbCompress.Items.AddRange(new object[]
			{
				"None",
				"LZW",
				"CCITT G3",
				"CCITT G4"
			});
			this.cmbCompress.Location = new System.Drawing.Point(82, 49);
			this.cmbCompress.Name = "cmbCompress";
			this.cmbCompress.Size = new System.Drawing.Size(138, 21);
			this.cmbCompress.TabIndex = 1;
			this.cmbCompress.SelectedIndexChanged += this.cmbCompress_SelectedIndexChanged;
			this.lblFormat.ForeColor = Color.SteelBlue;
			this.lblFormat.Location = new System.Drawing.Point(7, 26);
			this.lblFormat.Name = "lblFormat";
			this.lblFormat.Size = new System.Drawing.Size(73, 13);
			this.lblFormat.TabIndex = 1;
			this.lblFormat.Text = "Format:";
			this.lblFormat.TextAlign = ContentAlignment.MiddleRight;
			this.cmbFormat.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbFormat.FormattingEnabled = true;
			this.cmbFormat.Items.AddRange(new object[]
			{
				"Jpeg",
				"Tiff"
			});
			this.cmbFormat.Location = new System.Drawing.Point(82, 23);
			this.cmbFormat.Name = "cmbFormat";
			this.cmbFormat.Size = new System.Drawing.Size(138, 21);
			this.cmbFormat.TabIndex = 0;
			this.cmbFormat.SelectedIndexChanged += this.cmbFormat_SelectedIndexChanged;
			this.lblResize.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblResize.ForeColor = Color.SteelBlue;
			this.lblResize.Location = new System.Drawing.Point(580, 372);
			this.lblResize.Name = "lblResize";
			this.lblResize.Size = new System.Drawing.Size(57, 13);
			this.lblResize.TabIndex = 59;
			this.lblResize.Text = "Resize";
			this.lblResize.TextAlign = ContentAlignment.TopCenter;
			this.groupFILE.Controls.Add(this.lblSample);
			this.groupFILE.Controls.Add(this.numDigit);
			this.groupFILE.Controls.Add(this.numStep);
			this.groupFILE.Controls.Add(this.numStart);
			this.groupFILE.Controls.Add(this.lblSam);
			this.groupFILE.Controls.Add(this.txtSuffix);
			this.groupFILE.Controls.Add(this.txtPrefix);
			this.groupFILE.Controls.Add(this.lblSuffix);
			this.groupFILE.Controls.Add(this.lblStep);
			this.groupFILE.Controls.Add(this.lblDigit);
			this.groupFILE.Controls.Add(this.lblStart);
			this.groupFILE.Controls.Add(this.lblPrefix);
			this.groupFILE.ForeColor = Color.Gray;
			this.groupFILE.Location = new System.Drawing.Point(586, 3);
			this.groupFILE.Name = "groupFILE";
			this.groupFILE.Size = new System.Drawing.Size(229, 92);
			this.groupFILE.TabIndex = 1;
			this.groupFILE.TabStop = false;
			this.groupFILE.Text = "FILE NAMING:";
			this.lblSample.ForeColor = Color.Navy;
			this.lblSample.Location = new System.Drawing.Point(52, 18);
			this.lblSample.Margin = new Padding(0, 0, 3, 0);
			this.lblSample.Name = "lblSample";
			this.lblSample.Size = new System.Drawing.Size(171, 13);
			this.lblSample.TabIndex = 3;
			this.lblSample.Text = "Sample";
			this.lblSample.TextAlign = ContentAlignment.MiddleLeft;
			this.numDigit.ForeColor = SystemColors.ControlText;
			this.numDigit.Location = new System.Drawing.Point(190, 63);
			this.numDigit.Maximum = new decimal(new int[]
			{
				6,
				0,
				0,
				0
			});
			this.numDigit.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numDigit.Name = "numDigit";
			this.numDigit.Size = new System.Drawing.Size(29, 20);
			this.numDigit.TabIndex = 4;
			this.numDigit.TextAlign = HorizontalAlignment.Right;
			this.numDigit.Value = new decimal(new int[]
			{
				3,
				0,
				0,
				0
			});
			this.numDigit.ValueChanged += this.numDigit_ValueChanged;
			this.numStep.ForeColor = SystemColors.ControlText;
			this.numStep.Location = new System.Drawing.Point(127, 63);
			this.numStep.Maximum = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.numStep.Minimum = new decimal(new int[]
			{
				10,
				0,
				0,
				-2147483648
			});
			this.numStep.Name = "numStep";
			this.numStep.Size = new System.Drawing.Size(31, 20);
			this.numStep.TabIndex = 3;
			this.numStep.TextAlign = HorizontalAlignment.Right;
			this.numStep.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numStep.ValueChanged += this.numStep_ValueChanged;
			this.numStart.ForeColor = SystemColors.ControlText;
			this.numStart.Location = new System.Drawing.Point(51, 63);
			this.numStart.Maximum = new decimal(new int[]
			{
				9999,
				0,
				0,
				0
			});
			this.numStart.Name = "numStart";
			this.numStart.Size = new System.Drawing.Size(44, 20);
			this.numStart.TabIndex = 2;
			this.numStart.TextAlign = HorizontalAlignment.Right;
			this.numStart.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numStart.ValueChanged += this.numStart_ValueChanged;
			this.lblSam.ForeColor = Color.SteelBlue;
			this.lblSam.Location = new System.Drawing.Point(6, 18);
			this.lblSam.Name = "lblSam";
			this.lblSam.Size = new System.Drawing.Size(45, 13);
			this.lblSam.TabIndex = 1;
			this.lblSam.Text = "Sample:";
			this.lblSam.TextAlign = ContentAlignment.MiddleRight;
			this.txtSuffix.ForeColor = SystemColors.ControlText;
			this.txtSuffix.Location = new System.Drawing.Point(171, 37);
			this.txtSuffix.MaxLength = 20;
			this.txtSuffix.Name = "txtSuffix";
			this.txtSuffix.Size = new System.Drawing.Size(49, 20);
			this.txtSuffix.TabIndex = 1;
			this.txtSuffix.TextChanged += this.txtSuffix_TextChanged;
			this.txtPrefix.ForeColor = SystemColors.ControlText;
			this.txtPrefix.Location = new System.Drawing.Point(50, 37);
			this.txtPrefix.MaxLength = 20;
			this.txtPrefix.Name = "txtPrefix";
			this.txtPrefix.Size = new System.Drawing.Size(74, 20);
			this.txtPrefix.TabIndex = 0;
			this.txtPrefix.TextAlign = HorizontalAlignment.Right;
			this.txtPrefix.TextChanged += this.txtPrefix_TextChanged;
			this.lblSuffix.ForeColor = Color.SteelBlue;
			this.lblSuffix.Location = new System.Drawing.Point(125, 41);
			this.lblSuffix.Name = "lblSuffix";
			this.lblSuffix.Size = new System.Drawing.Size(49, 13);
			this.lblSuffix.TabIndex = 1;
			this.lblSuffix.Text = "Suffix:";
			this.lblSuffix.TextAlign = ContentAlignment.MiddleRight;
			this.lblStep.ForeColor = Color.SteelBlue;
			this.lblStep.Location = new System.Drawing.Point(95, 66);
			this.lblStep.Name = "lblStep";
			this.lblStep.Size = new System.Drawing.Size(32, 13);
			this.lblStep.TabIndex = 1;
			this.lblStep.Text = "Step:";
			this.lblStep.TextAlign = ContentAlignment.MiddleRight;
			this.lblDigit.ForeColor = Color.SteelBlue;
			this.lblDigit.Location = new System.Drawing.Point(159, 66);
			this.lblDigit.Name = "lblDigit";
			this.lblDigit.Size = new System.Drawing.Size(31, 13);
			this.lblDigit.TabIndex = 1;
			this.lblDigit.Text = "Digit:";
			this.lblDigit.TextAlign = ContentAlignment.MiddleRight;
			this.lblStart.ForeColor = Color.SteelBlue;
			this.lblStart.Location = new System.Drawing.Point(6, 65);
			this.lblStart.Name = "lblStart";
			this.lblStart.Size = new System.Drawing.Size(45, 13);
			this.lblStart.TabIndex = 1;
			this.lblStart.Text = "Start:";
			this.lblStart.TextAlign = ContentAlignment.MiddleRight;
			this.lblPrefix.ForeColor = Color.SteelBlue;
			this.lblPrefix.Location = new System.Drawing.Point(6, 40);
			this.lblPrefix.Name = "lblPrefix";
			this.lblPrefix.Size = new System.Drawing.Size(44, 13);
			this.lblPrefix.TabIndex = 1;
			this.lblPrefix.Text = "Prefix:";
			this.lblPrefix.TextAlign = ContentAlignment.MiddleRight;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(674, 421);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(64, 41);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += this.btnOK_Click;
			this.btnPreview.Image = Resources.Preview24;
			this.btnPreview.Location = new System.Drawing.Point(586, 421);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(50, 41);
			this.btnPreview.TabIndex = 4;
			this.btnPreview.TextAlign = ContentAlignment.BottomCenter;
			this.btnPreview.TextImageRelation = TextImageRelation.ImageAboveText;
			this.toolTipSet.SetToolTip(this.btnPreview, "Preview output images using the selected parameters.");
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Click += this.btnPreview_Click;
			this.picResize.BackgroundImage = (Image)resources.GetObject("picResize.BackgroundImage");
			this.picResize.FilterImage = PicButton.FilterPicture.Resize;
			this.picResize.Location = new System.Drawing.Point(586, 325);
			this.picResize.Name = "picResize";
			this.picResize.Selected = false;
			this.picResize.Size = new System.Drawing.Size(46, 46);
			this.picResize.TabIndex = 5;
			this.picResize.TabStop = false;
			this.toolTipSet.SetToolTip(this.picResize, "Resize");
			this.picResize.Click += this.picResize_Click;
			this.groupResize.Controls.Add(this.cmbUnit);
			this.groupResize.Controls.Add(this.numResizeHeight);
			this.groupResize.Controls.Add(this.numResizeWidth);
			this.groupResize.Controls.Add(this.cmbPaperReSize);
			this.groupResize.Controls.Add(this.lblResizeHeight);
			this.groupResize.Controls.Add(this.lblResizeWidth);
			this.groupResize.Location = new System.Drawing.Point(638, 319);
			this.groupResize.Name = "groupResize";
			this.groupResize.Size = new System.Drawing.Size(177, 88);
			this.groupResize.TabIndex = 3;
			this.groupResize.TabStop = false;
			this.cmbUnit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbUnit.ForeColor = SystemColors.ControlText;
			this.cmbUnit.FormattingEnabled = true;
			this.cmbUnit.Items.AddRange(new object[]
			{
				"mm.",
				"inch.",
				"pixel"
			});
			this.cmbUnit.Location = new System.Drawing.Point(119, 36);
			this.cmbUnit.Name = "cmbUnit";
			this.cmbUnit.Size = new System.Drawing.Size(52, 21);
			this.cmbUnit.TabIndex = 3;
			this.cmbUnit.SelectedIndexChanged += this.cmbUnit_SelectedIndexChanged;
			this.numResizeHeight.DecimalPlaces = 1;
			this.numResizeHeight.ForeColor = SystemColors.ControlText;
			this.numResizeHeight.Increment = new decimal(new int[]
			{
				5,
				0,
				0,
				65536
			});
			this.numResizeHeight.Location = new System.Drawing.Point(46, 62);
			this.numResizeHeight.Maximum = new decimal(new int[]
			{
				999999,
				0,
				0,
				0
			});
			this.numResizeHeight.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				131072
			});
			this.numResizeHeight.Name = "numResizeHeight";
			this.numResizeHeight.Size = new System.Drawing.Size(65, 20);
			this.numResizeHeight.TabIndex = 2;
			this.numResizeHeight.TextAlign = HorizontalAlignment.Right;
			this.numResizeHeight.ThousandsSeparator = true;
			this.numResizeHeight.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numResizeHeight.Click += this.numResizeHeight_Click;
			this.numResizeHeight.ValueChanged += this.numResizeHeight_ValueChanged;
			this.numResizeHeight.Scroll += this.numResizeHeight_Scroll;
			this.numResizeHeight.KeyUp += this.numResizeHeight_KeyUp;
			this.numResizeWidth.DecimalPlaces = 1;
			this.numResizeWidth.ForeColor = SystemColors.ControlText;
			this.numResizeWidth.Increment = new decimal(new int[]
			{
				5,
				0,
				0,
				65536
			});
			this.numResizeWidth.Location = new System.Drawing.Point(46, 37);
			this.numResizeWidth.Maximum = new decimal(new int[]
			{
				999999,
				0,
				0,
				0
			});
			this.numResizeWidth.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				131072
			});
			this.numResizeWidth.Name = "numResizeWidth";
			this.numResizeWidth.Size = new System.Drawing.Size(65, 20);
			this.numResizeWidth.TabIndex = 1;
			this.numResizeWidth.TextAlign = HorizontalAlignment.Right;
			this.numResizeWidth.ThousandsSeparator = true;
			this.numResizeWidth.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numResizeWidth.Click += this.numResizeWidth_Click;
			this.numResizeWidth.ValueChanged += this.numResizeWidth_ValueChanged;
			this.numResizeWidth.Scroll += this.numResizeWidth_Scroll;
			this.numResizeWidth.KeyUp += this.numResizeWidth_KeyUp;
			this.cmbPaperReSize.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbPaperReSize.ForeColor = SystemColors.ControlText;
			this.cmbPaperReSize.FormattingEnabled = true;
			this.cmbPaperReSize.Location = new System.Drawing.Point(9, 12);
			this.cmbPaperReSize.Name = "cmbPaperReSize";
			this.cmbPaperReSize.Size = new System.Drawing.Size(162, 21);
			this.cmbPaperReSize.TabIndex = 0;
			this.cmbPaperReSize.SelectedIndexChanged += this.cmbPaperReSize_SelectedIndexChanged;
			this.lblResizeHeight.ForeColor = Color.SteelBlue;
			this.lblResizeHeight.Location = new System.Drawing.Point(5, 64);
			this.lblResizeHeight.Name = "lblResizeHeight";
			this.lblResizeHeight.Size = new System.Drawing.Size(41, 13);
			this.lblResizeHeight.TabIndex = 1;
			this.lblResizeHeight.Text = "Height:";
			this.lblResizeHeight.TextAlign = ContentAlignment.MiddleRight;
			this.lblResizeWidth.ForeColor = Color.SteelBlue;
			this.lblResizeWidth.Location = new System.Drawing.Point(8, 39);
			this.lblResizeWidth.Name = "lblResizeWidth";
			this.lblResizeWidth.Size = new System.Drawing.Size(38, 13);
			this.lblResizeWidth.TabIndex = 1;
			this.lblResizeWidth.Text = "Width:";
			this.lblResizeWidth.TextAlign = ContentAlignment.MiddleRight;
			this.pictureBox7.Image = Resources.X;
			this.pictureBox7.Location = new System.Drawing.Point(598, 446);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(27, 23);
			this.pictureBox7.TabIndex = 38;
			this.pictureBox7.TabStop = false;
			this.numCropLY.Location = new System.Drawing.Point(474, 469);
			this.numCropLY.Maximum = new decimal(new int[]
			{
				999999,
				0,
				0,
				0
			});
			this.numCropLY.Minimum = new decimal(new int[]
			{
				999999,
				0,
				0,
				-2147483648
			});
			this.numCropLY.Name = "numCropLY";
			this.numCropLY.Size = new System.Drawing.Size(71, 20);
			this.numCropLY.TabIndex = 3;
			this.numCropLY.TextAlign = HorizontalAlignment.Right;
			this.numCropLY.ThousandsSeparator = true;
			this.numCropLY.ValueChanged += this.numCropLY_ValueChanged;
			this.pictureBox8.Image = Resources.Y;
			this.pictureBox8.Location = new System.Drawing.Point(598, 467);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(27, 20);
			this.pictureBox8.TabIndex = 38;
			this.pictureBox8.TabStop = false;
			this.numCropRX.Location = new System.Drawing.Point(626, 448);
			this.numCropRX.Maximum = new decimal(new int[]
			{
				999999,
				0,
				0,
				0
			});
			this.numCropRX.Minimum = new decimal(new int[]
			{
				999999,
				0,
				0,
				-2147483648
			});
			this.numCropRX.Name = "numCropRX";
			this.numCropRX.Size = new System.Drawing.Size(72, 20);
			this.numCropRX.TabIndex = 10;
			this.numCropRX.TextAlign = HorizontalAlignment.Right;
			this.numCropRX.ThousandsSeparator = true;
			this.numCropRX.ValueChanged += this.numCropRX_ValueChanged;
			this.numCropLX.Location = new System.Drawing.Point(474, 448);
			this.numCropLX.Maximum = new decimal(new int[]
			{
				999999,
				0,
				0,
				0
			});
			this.numCropLX.Minimum = new decimal(new int[]
			{
				999999,
				0,
				0,
				-2147483648
			});
			this.numCropLX.Name = "numCropLX";
			this.numCropLX.Size = new System.Drawing.Size(71, 20);
			this.numCropLX.TabIndex = 2;
			this.numCropLX.TextAlign = HorizontalAlignment.Right;
			this.numCropLX.ThousandsSeparator = true;
			this.numCropLX.ValueChanged += this.numCropLX_ValueChanged;
			this.numCropRY.Location = new System.Drawing.Point(626, 469);
			this.numCropRY.Maximum = new decimal(new int[]
			{
				999999,
				0,
				0,
				0
			});
			this.numCropRY.Minimum = new decimal(new int[]
			{
				999999,
				0,
				0,
				-2147483648
			});
			this.numCropRY.Name = "numCropRY";
			this.numCropRY.Size = new System.Drawing.Size(72, 20);
			this.numCropRY.TabIndex = 11;
			this.numCropRY.TextAlign = HorizontalAlignment.Right;
			this.numCropRY.ThousandsSeparator = true;
			this.numCropRY.ValueChanged += this.numCropRY_ValueChanged;
			this.pictureBox6.Image = Resources.Y;
			this.pictureBox6.Location = new System.Drawing.Point(447, 467);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(27, 20);
			this.pictureBox6.TabIndex = 38;
			this.pictureBox6.TabStop = false;
			this.pictureBox5.Image = Resources.X;
			this.pictureBox5.Location = new System.Drawing.Point(447, 446);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(27, 23);
			this.pictureBox5.TabIndex = 38;
			this.pictureBox5.TabStop = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(240, 240, 240);
			base.ClientSize = new System.Drawing.Size(831, 517);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.pictureBox5);
			base.Controls.Add(this.pictureBox6);
			base.Controls.Add(this.numCropRY);
			base.Controls.Add(this.numCropLX);
			base.Controls.Add(this.numCropRX);
			base.Controls.Add(this.pictureBox8);
			base.Controls.Add(this.numCropLY);
			base.Controls.Add(this.pictureBox7);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Setting";
			this.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Setting";
			base.Load += this.Setting_Load;
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.groupIP.ResumeLayout(false);
			this.groupIP.PerformLayout();
			this.groupRotate.ResumeLayout(false);
			((ISupportInitialize)this.pictureBox16).EndInit();
			((ISupportInitialize)this.pictureBox13).EndInit();
			this.groupDeskew.ResumeLayout(false);
			((ISupportInitialize)this.numDeskewRight).EndInit();
			((ISupportInitialize)this.pictureBox15).EndInit();
			((ISupportInitialize)this.numDeskewLeft).EndInit();
			((ISupportInitialize)this.pictureBox14).EndInit();
			this.groupCleanUp.ResumeLayout(false);
			this.groupBlackBoder.ResumeLayout(false);
			this.groupBlackBoder.PerformLayout();
			((ISupportInitialize)this.numBlackBorderSize).EndInit();
			this.groupDespeckle.ResumeLayout(false);
			this.groupDespeckle.PerformLayout();
			((ISupportInitialize)this.numDespekleSize).EndInit();
			((ISupportInitialize)this.picBackground).EndInit();
			((ISupportInitialize)this.picDespeckle).EndInit();
			((ISupportInitialize)this.picBlackBorder).EndInit();
			((ISupportInitialize)this.picCrop).EndInit();
			((ISupportInitialize)this.picLevel).EndInit();
			((ISupportInitialize)this.picDeskew).EndInit();
			((ISupportInitialize)this.picSegmentation).EndInit();
			((ISupportInitialize)this.picSharpen).EndInit();
			((ISupportInitialize)this.picBrightnessContrast).EndInit();
			((ISupportInitialize)this.picRotate).EndInit();
			this.groupCropArea.ResumeLayout(false);
			this.groupCropArea.PerformLayout();
			this.pnRight.ResumeLayout(false);
			((ISupportInitialize)this.picRight).EndInit();
			this.contextMenuPic.ResumeLayout(false);
			this.pnLeft.ResumeLayout(false);
			((ISupportInitialize)this.picLeft).EndInit();
			((ISupportInitialize)this.numCropLW).EndInit();
			((ISupportInitialize)this.numCropLH).EndInit();
			((ISupportInitialize)this.numCropRH).EndInit();
			((ISupportInitialize)this.numCropRW).EndInit();
			this.groupLevel.ResumeLayout(false);
			this.pnGroupLevel.ResumeLayout(false);
			((ISupportInitialize)this.numLevelMax).EndInit();
			((ISupportInitialize)this.numLevelMin).EndInit();
			this.groupBox7.ResumeLayout(false);
			((ISupportInitialize)this.pictureBox3).EndInit();
			((ISupportInitialize)this.pictureBox4).EndInit();
			((ISupportInitialize)this.numSegBrightness).EndInit();
			((ISupportInitialize)this.numSegContrast).EndInit();
			this.groupBrightness.ResumeLayout(false);
			((ISupportInitialize)this.pictureBox2).EndInit();
			((ISupportInitialize)this.pictureBox1).EndInit();
			((ISupportInitialize)this.trackContrast).EndInit();
			((ISupportInitialize)this.trackBrightness).EndInit();
			((ISupportInitialize)this.numBrightness).EndInit();
			((ISupportInitialize)this.numContrast).EndInit();
			this.groupOUT.ResumeLayout(false);
			this.groupThreshold.ResumeLayout(false);
			((ISupportInitialize)this.numThreshold).EndInit();
			((ISupportInitialize)this.trackThreshold).EndInit();
			((ISupportInitialize)this.numJpegQ).EndInit();
			this.groupFILE.ResumeLayout(false);
			this.groupFILE.PerformLayout();
			((ISupportInitialize)this.numDigit).EndInit();
			((ISupportInitialize)this.numStep).EndInit();
			((ISupportInitialize)this.numStart).EndInit();
			((ISupportInitialize)this.picResize).EndInit();
			this.groupResize.ResumeLayout(false);
			((ISupportInitialize)this.numResizeHeight).EndInit();
			((ISupportInitialize)this.numResizeWidth).EndInit();
			((ISupportInitialize)this.pictureBox7).EndInit();
			((ISupportInitialize)this.numCropLY).EndInit();
			((ISupportInitialize)this.pictureBox8).EndInit();
			((ISupportInitialize)this.numCropRX).EndInit();
			((ISupportInitialize)this.numCropLX).EndInit();
			((ISupportInitialize)this.numCropRY).EndInit();
			((ISupportInitialize)this.pictureBox6).EndInit();
			((ISupportInitialize)this.pictureBox5).EndInit();
			base.ResumeLayout(false);
		}

		private Panel panel1;
		private ToolStrip toolStrip1;
		private ToolStripSplitButton toolProfile;
		private ToolStripMenuItem openToolStripMenuItem;
		private ToolStripMenuItem saveToolStripMenuItem;
		private ToolStripMenuItem saveAsToolStripMenuItem;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private ComboBox cmbProfile;
		private Label lblProfile;
		private Label lblDestination;
		private Button btnDestination;
		private TextBox txtDesination;
		private Button btnSave;
		private Panel panel2;
		private Button btnCancel;
		private GroupBox groupIP;
		private GroupBox groupRotate;
		private PictureBox pictureBox16;
		private PictureBox pictureBox13;
		private ComboBox cmbRotateRight;
		private ComboBox cmbRotateLeft;
		private GroupBox groupDeskew;
		private NumericUpDown numDeskewRight;
		private PictureBox pictureBox15;
		private NumericUpDown numDeskewLeft;
		private PictureBox pictureBox14;
		private Button btnDeskewTool;
		private ComboBox cmbDeskewRight;
		private ComboBox cmbDeskewLeft;
		private GroupBox groupCleanUp;
		private Button btnBGCleanUp;
		private GroupBox groupBlackBoder;
		private NumericUpDown numBlackBorderSize;
		private Label lblSize1;
		private GroupBox groupDespeckle;
		private Label lblSize2;
		private NumericUpDown numDespekleSize;
		private PicButton picBackground;
		private Label lblBackground;
		private Label lblBlackBorder;
		private PicButton picDespeckle;
		private Label lblDespeckle;
		private PicButton picBlackBorder;
		private Label label19;
		private Label lblSharpen;
		private Label lblDeskew;
		private Label lblRotate;
		private PicButton picCrop;
		private PicButton picLevel;
		private PicButton picDeskew;
		private PicButton picSegmentation;
		private PicButton picSharpen;
		private PicButton picBrightnessContrast;
		private PicButton picRotate;
		private GroupBox groupCropArea;
		private CheckBox chkPadRight;
		private CheckBox chkPadLeft;
		private CheckBox checkCropDynamic;
		private Button btnCropRight;
		private Button btnOpenRight;
		private Button btnOpenLeft;
		private Button btnCropLeft;
		private Label lblCropLH;
		private Label lblCropRH;
		private Button btnRightToLeft;
		private Label lblCropLW;
		private Label lblCropRW;
		private Button btnLeftToRight;
		private Panel pnRight;
		private BririrelPictureBox picRight;
		private ContextMenuStrip contextMenuPic;
		private ToolStripMenuItem loadImageToolStripMenuItem;
		private ToolStripMenuItem cropToolToolStripMenuItem;
		private Panel pnLeft;
		private BririrelPictureBox picLeft;
		private NumericUpDown numCropLW;
		private NumericUpDown numCropLH;
		private NumericUpDown numCropRH;
		private NumericUpDown numCropRW;
		private GroupBox groupLevel;
		private Panel pnGroupLevel;
		private NumericUpDown numLevelMax;
		private NumericUpDown numLevelMin;
		private Label label2;
		private Button btnLevelTool;
		private ComboBox cmbLevel;
		private GroupBox groupBox7;
		private PictureBox pictureBox3;
		private PictureBox pictureBox4;
		private NumericUpDown numSegBrightness;
		private NumericUpDown numSegContrast;
		private GroupBox groupBrightness;
		private PictureBox pictureBox2;
		private PictureBox pictureBox1;
		private Button btnBCTool;
		private TrackBar trackContrast;
		private TrackBar trackBrightness;
		private NumericUpDown numBrightness;
		private NumericUpDown numContrast;
		private Label lblBC;
		private Label lblAutoLevel;
		private Label lblCrop;
		private GroupBox groupOUT;
		private GroupBox groupThreshold;
		private Button btnThreshold;
		private NumericUpDown numThreshold;
		private TrackBar trackThreshold;
		private ComboBox cmbThreshold;
		private NumericUpDown numJpegQ;
		private ComboBox cmbColor;
		private Label lblColor;
		private Label lblResolution;
		private ComboBox cmbDPI;
		private Label lblCompression;
		private ComboBox cmbCompress;
		private Label lblFormat;
		private ComboBox cmbFormat;
		private Label lblResize;
		private GroupBox groupFILE;
		private Label lblSample;
		private NumericUpDown numDigit;
		private NumericUpDown numStep;
		private NumericUpDown numStart;
		private Label lblSam;
		private TextBox txtSuffix;
		private TextBox txtPrefix;
		private Label lblSuffix;
		private Label lblStep;
		private Label lblDigit;
		private Label lblStart;
		private Label lblPrefix;
		private Button btnOK;
		private Button btnPreview;
		private PicButton picResize;
		private GroupBox groupResize;
		private ComboBox cmbUnit;
		private NumericUpDown numResizeHeight;
		private NumericUpDown numResizeWidth;
		private ComboBox cmbPaperReSize;
		private Label lblResizeHeight;
		private Label lblResizeWidth;
		private FolderBrowserDialog folderBrowser;
		private OpenFileDialog openImageDlg;
		private SaveFileDialog saveSettingDlg;
		private ToolTip toolTipSet;
		private OpenFileDialog openINIDlg;
		private PictureBox pictureBox7;
		private NumericUpDown numCropLY;
		private PictureBox pictureBox8;
		private NumericUpDown numCropRX;
		private NumericUpDown numCropLX;
		private NumericUpDown numCropRY;
		private PictureBox pictureBox6;
		private PictureBox pictureBox5;
	}
}
