namespace VelvoVia
{
    partial class frmPDFOption
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TabControl tabOptimizer;
        private System.Windows.Forms.TabPage tabPDF;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cboPMDwn;
        private System.Windows.Forms.NumericUpDown numPMPPIR;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cboPMCps;
        private System.Windows.Forms.NumericUpDown numPMPPIA;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboPGDwn;
        private System.Windows.Forms.NumericUpDown numPGPPIR;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboPGCps;
        private System.Windows.Forms.NumericUpDown numPGPPIA;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboPGQty;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboPCDwn;
        private System.Windows.Forms.NumericUpDown numPCPPIR;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboPCCps;
        private System.Windows.Forms.NumericUpDown numPCPPIA;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboPCQty;
        private System.Windows.Forms.TabPage tabTIFF;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cboTMDwn;
        private System.Windows.Forms.NumericUpDown numTMPPIR;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cboTMCps;
        private System.Windows.Forms.NumericUpDown numTMPPIA;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cboTGDwn;
        private System.Windows.Forms.NumericUpDown numTGPPIR;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cboTGCps;
        private System.Windows.Forms.NumericUpDown numTGPPIA;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cboTCDwn;
        private System.Windows.Forms.NumericUpDown numTCPPIR;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox cboTCCps;
        private System.Windows.Forms.NumericUpDown numTCPPIA;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button btnCancel;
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.tabOptimizer = new System.Windows.Forms.TabControl();
            this.tabPDF = new System.Windows.Forms.TabPage();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cboPMDwn = new System.Windows.Forms.ComboBox();
            this.numPMPPIR = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cboPMCps = new System.Windows.Forms.ComboBox();
            this.numPMPPIA = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboPGDwn = new System.Windows.Forms.ComboBox();
            this.numPGPPIR = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cboPGCps = new System.Windows.Forms.ComboBox();
            this.numPGPPIA = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cboPGQty = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboPCDwn = new System.Windows.Forms.ComboBox();
            this.numPCPPIR = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboPCCps = new System.Windows.Forms.ComboBox();
            this.numPCPPIA = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cboPCQty = new System.Windows.Forms.ComboBox();
            this.tabTIFF = new System.Windows.Forms.TabPage();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cboTMDwn = new System.Windows.Forms.ComboBox();
            this.numTMPPIR = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cboTMCps = new System.Windows.Forms.ComboBox();
            this.numTMPPIA = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cboTGDwn = new System.Windows.Forms.ComboBox();
            this.numTGPPIR = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cboTGCps = new System.Windows.Forms.ComboBox();
            this.numTGPPIA = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cboTCDwn = new System.Windows.Forms.ComboBox();
            this.numTCPPIR = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.cboTCCps = new System.Windows.Forms.ComboBox();
            this.numTCPPIA = new System.Windows.Forms.NumericUpDown();
            this.label30 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabOptimizer.SuspendLayout();
            this.tabPDF.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPMPPIR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPMPPIA)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPGPPIR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPGPPIA)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPCPPIR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPCPPIA)).BeginInit();
            this.tabTIFF.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTMPPIR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTMPPIA)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTGPPIR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTGPPIA)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTCPPIR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTCPPIA)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnOK.Image = global::VelvoVia.Properties.Resources.Create;
            this.btnOK.Location = new System.Drawing.Point(275, 488);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(65, 27);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabOptimizer
            // 
            this.tabOptimizer.Controls.Add(this.tabPDF);
            this.tabOptimizer.Controls.Add(this.tabTIFF);
            this.tabOptimizer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.tabOptimizer.Location = new System.Drawing.Point(7, 10);
            this.tabOptimizer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabOptimizer.Multiline = true;
            this.tabOptimizer.Name = "tabOptimizer";
            this.tabOptimizer.SelectedIndex = 0;
            this.tabOptimizer.Size = new System.Drawing.Size(694, 470);
            this.tabOptimizer.TabIndex = 2;
            // 
            // tabPDF
            // 
            this.tabPDF.BackColor = System.Drawing.Color.White;
            this.tabPDF.Controls.Add(this.label31);
            this.tabPDF.Controls.Add(this.groupBox3);
            this.tabPDF.Controls.Add(this.groupBox2);
            this.tabPDF.Controls.Add(this.groupBox1);
            this.tabPDF.Location = new System.Drawing.Point(4, 23);
            this.tabPDF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPDF.Name = "tabPDF";
            this.tabPDF.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPDF.Size = new System.Drawing.Size(686, 443);
            this.tabPDF.TabIndex = 0;
            this.tabPDF.Text = "PDF Optimizer";
            this.tabPDF.UseVisualStyleBackColor = true;
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.DarkGray;
            this.label31.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label31.ForeColor = System.Drawing.Color.White;
            this.label31.Location = new System.Drawing.Point(10, 18);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(663, 23);
            this.label31.TabIndex = 35;
            this.label31.Text = "PDF Optimizer";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.cboPMDwn);
            this.groupBox3.Controls.Add(this.numPMPPIR);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.cboPMCps);
            this.groupBox3.Controls.Add(this.numPMPPIA);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Location = new System.Drawing.Point(10, 313);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Size = new System.Drawing.Size(663, 108);
            this.groupBox3.TabIndex = 34;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Monochrome Images:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(16, 31);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 14);
            this.label11.TabIndex = 3;
            this.label11.Text = "Downsample:";
            // 
            // cboPMDwn
            // 
            this.cboPMDwn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPMDwn.FormattingEnabled = true;
            this.cboPMDwn.Items.AddRange(new object[] {
            "Off",
            "Average Downsampling to",
            "Subsampling to",
            "Bilinear Downsampling to"});
            this.cboPMDwn.Location = new System.Drawing.Point(106, 28);
            this.cboPMDwn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPMDwn.Name = "cboPMDwn";
            this.cboPMDwn.Size = new System.Drawing.Size(175, 22);
            this.cboPMDwn.TabIndex = 4;
            this.cboPMDwn.SelectedIndexChanged += new System.EventHandler(this.cboPCDwn_SelectionChangeCommitted);
            // 
            // numPMPPIR
            // 
            this.numPMPPIR.Location = new System.Drawing.Point(289, 28);
            this.numPMPPIR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numPMPPIR.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numPMPPIR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPMPPIR.Name = "numPMPPIR";
            this.numPMPPIR.Size = new System.Drawing.Size(45, 22);
            this.numPMPPIR.TabIndex = 5;
            this.numPMPPIR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPMPPIR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPMPPIR.ValueChanged += new System.EventHandler(this.numPCPPIR_ValueChanged);
            this.numPMPPIR.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numPCPPIR_KeyUp);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(16, 71);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 14);
            this.label12.TabIndex = 1;
            this.label12.Text = "Compression:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(342, 31);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(170, 14);
            this.label13.TabIndex = 6;
            this.label13.Text = "Pixels/inch. For images above:";
            // 
            // cboPMCps
            // 
            this.cboPMCps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPMCps.FormattingEnabled = true;
            this.cboPMCps.Items.AddRange(new object[] {
            "None",
            "CCITT_G3",
            "CCITT_G4"});
            this.cboPMCps.Location = new System.Drawing.Point(105, 68);
            this.cboPMCps.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPMCps.Name = "cboPMCps";
            this.cboPMCps.Size = new System.Drawing.Size(177, 22);
            this.cboPMCps.TabIndex = 2;
            this.cboPMCps.SelectedIndexChanged += new System.EventHandler(this.cboPCDwn_SelectionChangeCommitted);
            // 
            // numPMPPIA
            // 
            this.numPMPPIA.Location = new System.Drawing.Point(526, 28);
            this.numPMPPIA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numPMPPIA.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numPMPPIA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPMPPIA.Name = "numPMPPIA";
            this.numPMPPIA.Size = new System.Drawing.Size(45, 22);
            this.numPMPPIA.TabIndex = 7;
            this.numPMPPIA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPMPPIA.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPMPPIA.ValueChanged += new System.EventHandler(this.numPCPPIR_ValueChanged);
            this.numPMPPIA.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numPCPPIR_KeyUp);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(581, 31);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(63, 14);
            this.label15.TabIndex = 8;
            this.label15.Text = "Pixels/inch";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cboPGDwn);
            this.groupBox2.Controls.Add(this.numPGPPIR);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.cboPGCps);
            this.groupBox2.Controls.Add(this.numPGPPIA);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.cboPGQty);
            this.groupBox2.Location = new System.Drawing.Point(10, 182);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(663, 108);
            this.groupBox2.TabIndex = 33;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Grayscale Images:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 14);
            this.label6.TabIndex = 3;
            this.label6.Text = "Downsample:";
            // 
            // cboPGDwn
            // 
            this.cboPGDwn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPGDwn.FormattingEnabled = true;
            this.cboPGDwn.Items.AddRange(new object[] {
            "Off",
            "Average Downsampling to",
            "Subsampling to",
            "Bilinear Downsampling to"});
            this.cboPGDwn.Location = new System.Drawing.Point(106, 29);
            this.cboPGDwn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPGDwn.Name = "cboPGDwn";
            this.cboPGDwn.Size = new System.Drawing.Size(175, 22);
            this.cboPGDwn.TabIndex = 4;
            this.cboPGDwn.SelectionChangeCommitted += new System.EventHandler(this.cboPCDwn_SelectionChangeCommitted);
            // 
            // numPGPPIR
            // 
            this.numPGPPIR.Location = new System.Drawing.Point(289, 29);
            this.numPGPPIR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numPGPPIR.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numPGPPIR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPGPPIR.Name = "numPGPPIR";
            this.numPGPPIR.Size = new System.Drawing.Size(45, 22);
            this.numPGPPIR.TabIndex = 5;
            this.numPGPPIR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPGPPIR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPGPPIR.ValueChanged += new System.EventHandler(this.numPCPPIR_ValueChanged);
            this.numPGPPIR.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numPCPPIR_KeyUp);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 14);
            this.label7.TabIndex = 1;
            this.label7.Text = "Compression:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(342, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(170, 14);
            this.label8.TabIndex = 6;
            this.label8.Text = "Pixels/inch. For images above:";
            // 
            // cboPGCps
            // 
            this.cboPGCps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPGCps.FormattingEnabled = true;
            this.cboPGCps.Items.AddRange(new object[] {
            "None",
            "JPEG"});
            this.cboPGCps.Location = new System.Drawing.Point(105, 68);
            this.cboPGCps.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPGCps.Name = "cboPGCps";
            this.cboPGCps.Size = new System.Drawing.Size(177, 22);
            this.cboPGCps.TabIndex = 2;
            this.cboPGCps.SelectedIndexChanged += new System.EventHandler(this.cboPCDwn_SelectionChangeCommitted);
            // 
            // numPGPPIA
            // 
            this.numPGPPIA.Location = new System.Drawing.Point(526, 29);
            this.numPGPPIA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numPGPPIA.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numPGPPIA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPGPPIA.Name = "numPGPPIA";
            this.numPGPPIA.Size = new System.Drawing.Size(45, 22);
            this.numPGPPIA.TabIndex = 7;
            this.numPGPPIA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPGPPIA.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPGPPIA.ValueChanged += new System.EventHandler(this.numPCPPIR_ValueChanged);
            this.numPGPPIA.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numPCPPIR_KeyUp);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(290, 71);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 14);
            this.label9.TabIndex = 3;
            this.label9.Text = "Quality:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(581, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 14);
            this.label10.TabIndex = 8;
            this.label10.Text = "Pixels/inch";
            // 
            // cboPGQty
            // 
            this.cboPGQty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPGQty.FormattingEnabled = true;
            this.cboPGQty.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High",
            "Maximum"});
            this.cboPGQty.Location = new System.Drawing.Point(346, 68);
            this.cboPGQty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPGQty.Name = "cboPGQty";
            this.cboPGQty.Size = new System.Drawing.Size(140, 22);
            this.cboPGQty.TabIndex = 4;
            this.cboPGQty.SelectedIndexChanged += new System.EventHandler(this.cboPCDwn_SelectionChangeCommitted);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cboPCDwn);
            this.groupBox1.Controls.Add(this.numPCPPIR);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cboPCCps);
            this.groupBox1.Controls.Add(this.numPCPPIA);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cboPCQty);
            this.groupBox1.Location = new System.Drawing.Point(10, 55);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(663, 108);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Color Images:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "Downsample:";
            // 
            // cboPCDwn
            // 
            this.cboPCDwn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPCDwn.FormattingEnabled = true;
            this.cboPCDwn.Items.AddRange(new object[] {
            "Off",
            "Average Downsampling to",
            "Subsampling to",
            "Bilinear Downsampling to"});
            this.cboPCDwn.Location = new System.Drawing.Point(106, 28);
            this.cboPCDwn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPCDwn.Name = "cboPCDwn";
            this.cboPCDwn.Size = new System.Drawing.Size(177, 22);
            this.cboPCDwn.TabIndex = 4;
            this.cboPCDwn.SelectionChangeCommitted += new System.EventHandler(this.cboPCDwn_SelectionChangeCommitted);
            // 
            // numPCPPIR
            // 
            this.numPCPPIR.Location = new System.Drawing.Point(290, 28);
            this.numPCPPIR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numPCPPIR.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numPCPPIR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPCPPIR.Name = "numPCPPIR";
            this.numPCPPIR.Size = new System.Drawing.Size(45, 22);
            this.numPCPPIR.TabIndex = 5;
            this.numPCPPIR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPCPPIR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPCPPIR.ValueChanged += new System.EventHandler(this.numPCPPIR_ValueChanged);
            this.numPCPPIR.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numPCPPIR_KeyUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "Compression:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(343, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(170, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "Pixels/inch. For images above:";
            // 
            // cboPCCps
            // 
            this.cboPCCps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPCCps.FormattingEnabled = true;
            this.cboPCCps.Items.AddRange(new object[] {
            "None",
            "JPEG"});
            this.cboPCCps.Location = new System.Drawing.Point(105, 68);
            this.cboPCCps.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPCCps.Name = "cboPCCps";
            this.cboPCCps.Size = new System.Drawing.Size(177, 22);
            this.cboPCCps.TabIndex = 2;
            this.cboPCCps.SelectionChangeCommitted += new System.EventHandler(this.cboPCDwn_SelectionChangeCommitted);
            // 
            // numPCPPIA
            // 
            this.numPCPPIA.Location = new System.Drawing.Point(526, 28);
            this.numPCPPIA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numPCPPIA.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numPCPPIA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPCPPIA.Name = "numPCPPIA";
            this.numPCPPIA.Size = new System.Drawing.Size(45, 22);
            this.numPCPPIA.TabIndex = 7;
            this.numPCPPIA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPCPPIA.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPCPPIA.ValueChanged += new System.EventHandler(this.numPCPPIR_ValueChanged);
            this.numPCPPIA.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numPCPPIR_KeyUp);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(289, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 14);
            this.label3.TabIndex = 3;
            this.label3.Text = "Quality:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(581, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 8;
            this.label5.Text = "Pixels/inch";
            // 
            // cboPCQty
            // 
            this.cboPCQty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPCQty.FormattingEnabled = true;
            this.cboPCQty.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High",
            "Maximum"});
            this.cboPCQty.Location = new System.Drawing.Point(346, 68);
            this.cboPCQty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPCQty.Name = "cboPCQty";
            this.cboPCQty.Size = new System.Drawing.Size(140, 22);
            this.cboPCQty.TabIndex = 4;
            this.cboPCQty.SelectionChangeCommitted += new System.EventHandler(this.cboPCDwn_SelectionChangeCommitted);
            // 
            // tabTIFF
            // 
            this.tabTIFF.Controls.Add(this.label32);
            this.tabTIFF.Controls.Add(this.groupBox4);
            this.tabTIFF.Controls.Add(this.groupBox5);
            this.tabTIFF.Controls.Add(this.groupBox6);
            this.tabTIFF.Location = new System.Drawing.Point(4, 23);
            this.tabTIFF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabTIFF.Name = "tabTIFF";
            this.tabTIFF.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabTIFF.Size = new System.Drawing.Size(686, 443);
            this.tabTIFF.TabIndex = 1;
            this.tabTIFF.Text = "TIFF Optimizer";
            this.tabTIFF.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.DarkGray;
            this.label32.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label32.ForeColor = System.Drawing.Color.White;
            this.label32.Location = new System.Drawing.Point(10, 18);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(663, 23);
            this.label32.TabIndex = 38;
            this.label32.Text = "TIFF Optimizer";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.cboTMDwn);
            this.groupBox4.Controls.Add(this.numTMPPIR);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.cboTMCps);
            this.groupBox4.Controls.Add(this.numTMPPIA);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Location = new System.Drawing.Point(10, 313);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Size = new System.Drawing.Size(663, 69);
            this.groupBox4.TabIndex = 37;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Monochrome Images:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(16, 31);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 14);
            this.label16.TabIndex = 3;
            this.label16.Text = "Downsample:";
            // 
            // cboTMDwn
            // 
            this.cboTMDwn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTMDwn.FormattingEnabled = true;
            this.cboTMDwn.Items.AddRange(new object[] {
            "Off",
            "Average Downsampling to",
            "Subsampling to",
            "Bicubic Downsampling to"});
            this.cboTMDwn.Location = new System.Drawing.Point(106, 28);
            this.cboTMDwn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTMDwn.Name = "cboTMDwn";
            this.cboTMDwn.Size = new System.Drawing.Size(175, 22);
            this.cboTMDwn.TabIndex = 4;
            this.cboTMDwn.SelectedValueChanged += new System.EventHandler(this.cboPCDwn_SelectionChangeCommitted);
            // 
            // numTMPPIR
            // 
            this.numTMPPIR.Location = new System.Drawing.Point(289, 28);
            this.numTMPPIR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numTMPPIR.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numTMPPIR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTMPPIR.Name = "numTMPPIR";
            this.numTMPPIR.Size = new System.Drawing.Size(45, 22);
            this.numTMPPIR.TabIndex = 5;
            this.numTMPPIR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTMPPIR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTMPPIR.ValueChanged += new System.EventHandler(this.numPCPPIR_ValueChanged);
            this.numTMPPIR.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numPCPPIR_KeyUp);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(16, 71);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(79, 14);
            this.label17.TabIndex = 1;
            this.label17.Text = "Compression:";
            this.label17.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(342, 31);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(170, 14);
            this.label18.TabIndex = 6;
            this.label18.Text = "Pixels/inch. For images above:";
            // 
            // cboTMCps
            // 
            this.cboTMCps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTMCps.FormattingEnabled = true;
            this.cboTMCps.Items.AddRange(new object[] {
            "None",
            "LZW",
            "CCITT Group3",
            "CCITT Group4"});
            this.cboTMCps.Location = new System.Drawing.Point(105, 68);
            this.cboTMCps.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTMCps.Name = "cboTMCps";
            this.cboTMCps.Size = new System.Drawing.Size(177, 22);
            this.cboTMCps.TabIndex = 2;
            this.cboTMCps.Visible = false;
            this.cboTMCps.SelectionChangeCommitted += new System.EventHandler(this.cboPCDwn_SelectionChangeCommitted);
            // 
            // numTMPPIA
            // 
            this.numTMPPIA.Location = new System.Drawing.Point(526, 28);
            this.numTMPPIA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numTMPPIA.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numTMPPIA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTMPPIA.Name = "numTMPPIA";
            this.numTMPPIA.Size = new System.Drawing.Size(45, 22);
            this.numTMPPIA.TabIndex = 7;
            this.numTMPPIA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTMPPIA.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTMPPIA.ValueChanged += new System.EventHandler(this.numPCPPIR_ValueChanged);
            this.numTMPPIA.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numPCPPIR_KeyUp);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(581, 31);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(63, 14);
            this.label20.TabIndex = 8;
            this.label20.Text = "Pixels/inch";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.cboTGDwn);
            this.groupBox5.Controls.Add(this.numTGPPIR);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.cboTGCps);
            this.groupBox5.Controls.Add(this.numTGPPIA);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Location = new System.Drawing.Point(10, 182);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox5.Size = new System.Drawing.Size(663, 69);
            this.groupBox5.TabIndex = 36;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Grayscale Images:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(16, 32);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 14);
            this.label21.TabIndex = 3;
            this.label21.Text = "Downsample:";
            // 
            // cboTGDwn
            // 
            this.cboTGDwn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTGDwn.FormattingEnabled = true;
            this.cboTGDwn.Items.AddRange(new object[] {
            "Off",
            "Average Downsampling to",
            "Subsampling to",
            "Bicubic Downsampling to"});
            this.cboTGDwn.Location = new System.Drawing.Point(106, 29);
            this.cboTGDwn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTGDwn.Name = "cboTGDwn";
            this.cboTGDwn.Size = new System.Drawing.Size(175, 22);
            this.cboTGDwn.TabIndex = 4;
            this.cboTGDwn.SelectionChangeCommitted += new System.EventHandler(this.cboPCDwn_SelectionChangeCommitted);
            // 
            // numTGPPIR
            // 
            this.numTGPPIR.Location = new System.Drawing.Point(289, 29);
            this.numTGPPIR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numTGPPIR.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numTGPPIR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTGPPIR.Name = "numTGPPIR";
            this.numTGPPIR.Size = new System.Drawing.Size(45, 22);
            this.numTGPPIR.TabIndex = 5;
            this.numTGPPIR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTGPPIR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTGPPIR.ValueChanged += new System.EventHandler(this.numPCPPIR_ValueChanged);
            this.numTGPPIR.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numPCPPIR_KeyUp);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(16, 71);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(79, 14);
            this.label22.TabIndex = 1;
            this.label22.Text = "Compression:";
            this.label22.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(342, 32);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(170, 14);
            this.label23.TabIndex = 6;
            this.label23.Text = "Pixels/inch. For images above:";
            // 
            // cboTGCps
            // 
            this.cboTGCps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTGCps.FormattingEnabled = true;
            this.cboTGCps.Items.AddRange(new object[] {
            "None",
            "LZW"});
            this.cboTGCps.Location = new System.Drawing.Point(105, 68);
            this.cboTGCps.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTGCps.Name = "cboTGCps";
            this.cboTGCps.Size = new System.Drawing.Size(177, 22);
            this.cboTGCps.TabIndex = 2;
            this.cboTGCps.Visible = false;
            this.cboTGCps.SelectedValueChanged += new System.EventHandler(this.cboPCDwn_SelectionChangeCommitted);
            // 
            // numTGPPIA
            // 
            this.numTGPPIA.Location = new System.Drawing.Point(526, 29);
            this.numTGPPIA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numTGPPIA.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numTGPPIA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTGPPIA.Name = "numTGPPIA";
            this.numTGPPIA.Size = new System.Drawing.Size(45, 22);
            this.numTGPPIA.TabIndex = 7;
            this.numTGPPIA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTGPPIA.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTGPPIA.ValueChanged += new System.EventHandler(this.numPCPPIR_ValueChanged);
            this.numTGPPIA.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numPCPPIR_KeyUp);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(581, 32);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(63, 14);
            this.label25.TabIndex = 8;
            this.label25.Text = "Pixels/inch";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.cboTCDwn);
            this.groupBox6.Controls.Add(this.numTCPPIR);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.cboTCCps);
            this.groupBox6.Controls.Add(this.numTCPPIA);
            this.groupBox6.Controls.Add(this.label30);
            this.groupBox6.Location = new System.Drawing.Point(10, 55);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Size = new System.Drawing.Size(663, 69);
            this.groupBox6.TabIndex = 35;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Color Images:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(16, 32);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(80, 14);
            this.label26.TabIndex = 3;
            this.label26.Text = "Downsample:";
            // 
            // cboTCDwn
            // 
            this.cboTCDwn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTCDwn.FormattingEnabled = true;
            this.cboTCDwn.Items.AddRange(new object[] {
            "Off",
            "Average Downsampling to",
            "Subsampling to",
            "Bicubic Downsampling to"});
            this.cboTCDwn.Location = new System.Drawing.Point(106, 28);
            this.cboTCDwn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTCDwn.Name = "cboTCDwn";
            this.cboTCDwn.Size = new System.Drawing.Size(177, 22);
            this.cboTCDwn.TabIndex = 4;
            this.cboTCDwn.SelectionChangeCommitted += new System.EventHandler(this.cboPCDwn_SelectionChangeCommitted);
            // 
            // numTCPPIR
            // 
            this.numTCPPIR.Location = new System.Drawing.Point(290, 28);
            this.numTCPPIR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numTCPPIR.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numTCPPIR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTCPPIR.Name = "numTCPPIR";
            this.numTCPPIR.Size = new System.Drawing.Size(45, 22);
            this.numTCPPIR.TabIndex = 5;
            this.numTCPPIR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTCPPIR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTCPPIR.ValueChanged += new System.EventHandler(this.numPCPPIR_ValueChanged);
            this.numTCPPIR.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numPCPPIR_KeyUp);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(16, 71);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(79, 14);
            this.label27.TabIndex = 1;
            this.label27.Text = "Compression:";
            this.label27.Visible = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(343, 32);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(170, 14);
            this.label28.TabIndex = 6;
            this.label28.Text = "Pixels/inch. For images above:";
            // 
            // cboTCCps
            // 
            this.cboTCCps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTCCps.FormattingEnabled = true;
            this.cboTCCps.Items.AddRange(new object[] {
            "None",
            "LZW"});
            this.cboTCCps.Location = new System.Drawing.Point(105, 68);
            this.cboTCCps.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTCCps.Name = "cboTCCps";
            this.cboTCCps.Size = new System.Drawing.Size(177, 22);
            this.cboTCCps.TabIndex = 2;
            this.cboTCCps.Visible = false;
            this.cboTCCps.SelectionChangeCommitted += new System.EventHandler(this.cboPCDwn_SelectionChangeCommitted);
            // 
            // numTCPPIA
            // 
            this.numTCPPIA.Location = new System.Drawing.Point(526, 28);
            this.numTCPPIA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numTCPPIA.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numTCPPIA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTCPPIA.Name = "numTCPPIA";
            this.numTCPPIA.Size = new System.Drawing.Size(45, 22);
            this.numTCPPIA.TabIndex = 7;
            this.numTCPPIA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTCPPIA.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTCPPIA.ValueChanged += new System.EventHandler(this.numPCPPIR_ValueChanged);
            this.numTCPPIA.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numPCPPIR_KeyUp);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(581, 32);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(63, 14);
            this.label30.TabIndex = 8;
            this.label30.Text = "Pixels/inch";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnCancel.Image = global::VelvoVia.Properties.Resources.Create;
            this.btnCancel.Location = new System.Drawing.Point(367, 488);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 27);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmPDFOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(708, 525);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabOptimizer);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPDFOption";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Optimizer";
            this.Shown += new System.EventHandler(this.frmPDFOption_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPDFOption_FormClosing);
            this.tabOptimizer.ResumeLayout(false);
            this.tabPDF.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPMPPIR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPMPPIA)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPGPPIR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPGPPIA)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPCPPIR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPCPPIA)).EndInit();
            this.tabTIFF.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTMPPIR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTMPPIA)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTGPPIR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTGPPIA)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTCPPIR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTCPPIA)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private void setPDFOptimizeValue()
        {
            cboPCDwn.SelectedIndex = (short)GlobalVar.PdfOpz.color.downsampling;
            numPCPPIR.Value = GlobalVar.PdfOpz.color.ppiReduce;
            numPCPPIA.Value = GlobalVar.PdfOpz.color.ppiAbove;
            cboPCCps.SelectedIndex = (short)GlobalVar.PdfOpz.color.colorCompress;
            cboPCQty.SelectedItem = GlobalVar.PdfOpz.color.quality.ToString();
            cboPGDwn.SelectedIndex = (short)GlobalVar.PdfOpz.grayscale.downsampling;
            numPGPPIR.Value = GlobalVar.PdfOpz.grayscale.ppiReduce;
            numPGPPIA.Value = GlobalVar.PdfOpz.grayscale.ppiAbove;
            cboPGCps.SelectedIndex = (short)GlobalVar.PdfOpz.grayscale.grayscaleCompress;
            cboPGQty.SelectedItem = GlobalVar.PdfOpz.grayscale.quality.ToString();
            cboPMDwn.SelectedIndex = (short)GlobalVar.PdfOpz.monochrome.downsampling;
            numPMPPIR.Value = GlobalVar.PdfOpz.monochrome.ppiReduce;
            numPMPPIA.Value = GlobalVar.PdfOpz.monochrome.ppiAbove;
            cboPMCps.SelectedIndex = (short)GlobalVar.PdfOpz.monochrome.monochromeCompress;
        }

        private void setTIFFOptimizeValue()
        {
            cboTCDwn.SelectedIndex = (short)GlobalVar.TiffOpz.color.downsampling;
            numTCPPIR.Value = GlobalVar.TiffOpz.color.ppiReduce;
            numTCPPIA.Value = GlobalVar.TiffOpz.color.ppiAbove;
            cboTCCps.SelectedIndex = (short)GlobalVar.TiffOpz.color.colorCompress;

            cboTGDwn.SelectedIndex = (short)GlobalVar.TiffOpz.grayscale.downsampling;
            numTGPPIR.Value = GlobalVar.TiffOpz.grayscale.ppiReduce;
            numTGPPIA.Value = GlobalVar.TiffOpz.grayscale.ppiAbove;
            cboTGCps.SelectedIndex = (short)GlobalVar.TiffOpz.grayscale.grayscaleCompress;

            cboTMDwn.SelectedIndex = (short)GlobalVar.TiffOpz.monochrome.downsampling;
            numTMPPIR.Value = GlobalVar.TiffOpz.monochrome.ppiReduce;
            numTMPPIA.Value = GlobalVar.TiffOpz.monochrome.ppiAbove;
            cboTMCps.SelectedIndex = (short)GlobalVar.TiffOpz.monochrome.monochromeCompress;
        }

    }
}
