namespace WeltaTo.Views {
    partial class MainView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            this.btnClose = new System.Windows.Forms.Button();
            this.radInch = new System.Windows.Forms.RadioButton();
            this.radMetric = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radUnitsAuto = new System.Windows.Forms.RadioButton();
            this.radNCI = new System.Windows.Forms.RadioButton();
            this.radNC = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkMcamTemplate = new System.Windows.Forms.CheckBox();
            this.btnLog = new System.Windows.Forms.Button();
            this.lblRoboDKinstall = new System.Windows.Forms.Label();
            this.btnDefaultRDK = new System.Windows.Forms.Button();
            this.chkLoadPart = new System.Windows.Forms.CheckBox();
            this.chkAutoSplit = new System.Windows.Forms.CheckBox();
            this.chkSplitProg = new System.Windows.Forms.CheckBox();
            this.chkCreateCutters = new System.Windows.Forms.CheckBox();
            this.chkInvertToolZ = new System.Windows.Forms.CheckBox();
            this.cmbUpdateLevel = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(347, 227);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "OK";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // radInch
            // 
            this.radInch.AutoSize = true;
            this.radInch.Location = new System.Drawing.Point(10, 43);
            this.radInch.Name = "radInch";
            this.radInch.Size = new System.Drawing.Size(46, 17);
            this.radInch.TabIndex = 5;
            this.radInch.TabStop = true;
            this.radInch.Text = "Inch";
            this.radInch.UseVisualStyleBackColor = true;
            this.radInch.CheckedChanged += new System.EventHandler(this.radInch_CheckedChanged);
            // 
            // radMetric
            // 
            this.radMetric.AutoSize = true;
            this.radMetric.Location = new System.Drawing.Point(10, 66);
            this.radMetric.Name = "radMetric";
            this.radMetric.Size = new System.Drawing.Size(54, 17);
            this.radMetric.TabIndex = 6;
            this.radMetric.TabStop = true;
            this.radMetric.Text = "Metric";
            this.radMetric.UseVisualStyleBackColor = true;
            this.radMetric.CheckedChanged += new System.EventHandler(this.radMetric_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radUnitsAuto);
            this.groupBox1.Controls.Add(this.radInch);
            this.groupBox1.Controls.Add(this.radMetric);
            this.groupBox1.Location = new System.Drawing.Point(306, 98);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(116, 91);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Units";
            // 
            // radUnitsAuto
            // 
            this.radUnitsAuto.AutoSize = true;
            this.radUnitsAuto.Location = new System.Drawing.Point(10, 20);
            this.radUnitsAuto.Name = "radUnitsAuto";
            this.radUnitsAuto.Size = new System.Drawing.Size(47, 17);
            this.radUnitsAuto.TabIndex = 7;
            this.radUnitsAuto.TabStop = true;
            this.radUnitsAuto.Text = "Auto";
            this.radUnitsAuto.UseVisualStyleBackColor = true;
            this.radUnitsAuto.CheckedChanged += new System.EventHandler(this.radUnitsAuto_CheckedChanged);
            // 
            // radNCI
            // 
            this.radNCI.AutoSize = true;
            this.radNCI.Location = new System.Drawing.Point(6, 19);
            this.radNCI.Name = "radNCI";
            this.radNCI.Size = new System.Drawing.Size(104, 17);
            this.radNCI.TabIndex = 8;
            this.radNCI.TabStop = true;
            this.radNCI.Text = "NCI (Mastercam)";
            this.radNCI.UseVisualStyleBackColor = true;
            this.radNCI.CheckedChanged += new System.EventHandler(this.radNCI_CheckedChanged);
            // 
            // radNC
            // 
            this.radNC.AutoSize = true;
            this.radNC.Location = new System.Drawing.Point(6, 42);
            this.radNC.Name = "radNC";
            this.radNC.Size = new System.Drawing.Size(120, 17);
            this.radNC.TabIndex = 9;
            this.radNC.TabStop = true;
            this.radNC.Text = "NC (G-code or APT)";
            this.radNC.UseVisualStyleBackColor = true;
            this.radNC.CheckedChanged += new System.EventHandler(this.radNC_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radNCI);
            this.groupBox2.Controls.Add(this.radNC);
            this.groupBox2.Location = new System.Drawing.Point(282, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(140, 69);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Mastercam Post";
            // 
            // chkMcamTemplate
            // 
            this.chkMcamTemplate.AutoSize = true;
            this.chkMcamTemplate.Location = new System.Drawing.Point(12, 12);
            this.chkMcamTemplate.Name = "chkMcamTemplate";
            this.chkMcamTemplate.Size = new System.Drawing.Size(198, 17);
            this.chkMcamTemplate.TabIndex = 12;
            this.chkMcamTemplate.Text = "Use Mastercam template in RoboDK";
            this.chkMcamTemplate.UseVisualStyleBackColor = true;
            this.chkMcamTemplate.CheckedChanged += new System.EventHandler(this.chkMcamTemplate_CheckedChanged);
            // 
            // btnLog
            // 
            this.btnLog.Location = new System.Drawing.Point(266, 227);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(75, 23);
            this.btnLog.TabIndex = 14;
            this.btnLog.Text = "Help";
            this.btnLog.UseVisualStyleBackColor = true;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // lblRoboDKinstall
            // 
            this.lblRoboDKinstall.AutoSize = true;
            this.lblRoboDKinstall.Location = new System.Drawing.Point(9, 255);
            this.lblRoboDKinstall.Name = "lblRoboDKinstall";
            this.lblRoboDKinstall.Size = new System.Drawing.Size(360, 13);
            this.lblRoboDKinstall.TabIndex = 15;
            this.lblRoboDKinstall.Text = "RoboDK not detected. Install RoboDK from: https://robodk.com/download";
            // 
            // btnDefaultRDK
            // 
            this.btnDefaultRDK.Location = new System.Drawing.Point(12, 227);
            this.btnDefaultRDK.Name = "btnDefaultRDK";
            this.btnDefaultRDK.Size = new System.Drawing.Size(62, 23);
            this.btnDefaultRDK.TabIndex = 18;
            this.btnDefaultRDK.Text = "Default";
            this.btnDefaultRDK.UseVisualStyleBackColor = true;
            this.btnDefaultRDK.Click += new System.EventHandler(this.btnDefaultRDK_Click);
            // 
            // chkLoadPart
            // 
            this.chkLoadPart.AutoSize = true;
            this.chkLoadPart.Location = new System.Drawing.Point(12, 37);
            this.chkLoadPart.Name = "chkLoadPart";
            this.chkLoadPart.Size = new System.Drawing.Size(72, 17);
            this.chkLoadPart.TabIndex = 19;
            this.chkLoadPart.Text = "Load Part";
            this.chkLoadPart.UseVisualStyleBackColor = true;
            this.chkLoadPart.CheckedChanged += new System.EventHandler(this.chkLoadPart_CheckedChanged);
            // 
            // chkAutoSplit
            // 
            this.chkAutoSplit.AutoSize = true;
            this.chkAutoSplit.Location = new System.Drawing.Point(12, 106);
            this.chkAutoSplit.Name = "chkAutoSplit";
            this.chkAutoSplit.Size = new System.Drawing.Size(193, 17);
            this.chkAutoSplit.TabIndex = 20;
            this.chkAutoSplit.Text = "Split robot programs on tool change";
            this.chkAutoSplit.UseVisualStyleBackColor = true;
            this.chkAutoSplit.CheckedChanged += new System.EventHandler(this.chkAutoSplit_CheckedChanged);
            // 
            // chkSplitProg
            // 
            this.chkSplitProg.AutoSize = true;
            this.chkSplitProg.Location = new System.Drawing.Point(12, 129);
            this.chkSplitProg.Name = "chkSplitProg";
            this.chkSplitProg.Size = new System.Drawing.Size(260, 17);
            this.chkSplitProg.TabIndex = 21;
            this.chkSplitProg.Text = "Split robot programs on new machining operations";
            this.chkSplitProg.UseVisualStyleBackColor = true;
            this.chkSplitProg.CheckedChanged += new System.EventHandler(this.chkSplitProg_CheckedChanged);
            // 
            // chkCreateCutters
            // 
            this.chkCreateCutters.AutoSize = true;
            this.chkCreateCutters.Location = new System.Drawing.Point(12, 60);
            this.chkCreateCutters.Name = "chkCreateCutters";
            this.chkCreateCutters.Size = new System.Drawing.Size(156, 17);
            this.chkCreateCutters.TabIndex = 22;
            this.chkCreateCutters.Text = "Automatically create cutters";
            this.chkCreateCutters.UseVisualStyleBackColor = true;
            this.chkCreateCutters.CheckedChanged += new System.EventHandler(this.chkCreateCutters_CheckedChanged);
            // 
            // chkInvertToolZ
            // 
            this.chkInvertToolZ.AutoSize = true;
            this.chkInvertToolZ.Location = new System.Drawing.Point(12, 83);
            this.chkInvertToolZ.Name = "chkInvertToolZ";
            this.chkInvertToolZ.Size = new System.Drawing.Size(137, 17);
            this.chkInvertToolZ.TabIndex = 23;
            this.chkInvertToolZ.Text = "Invert machine tool axis";
            this.chkInvertToolZ.UseVisualStyleBackColor = true;
            this.chkInvertToolZ.CheckedChanged += new System.EventHandler(this.chkInvertToolZ_CheckedChanged);
            // 
            // cmbUpdateLevel
            // 
            this.cmbUpdateLevel.FormattingEnabled = true;
            this.cmbUpdateLevel.Items.AddRange(new object[] {
            "Load program",
            "Update program",
            "Update and simulate",
            "Generate program"});
            this.cmbUpdateLevel.Location = new System.Drawing.Point(89, 153);
            this.cmbUpdateLevel.Name = "cmbUpdateLevel";
            this.cmbUpdateLevel.Size = new System.Drawing.Size(158, 21);
            this.cmbUpdateLevel.TabIndex = 24;
            this.cmbUpdateLevel.SelectedIndexChanged += new System.EventHandler(this.cmbUpdateLevel_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 156);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Update Level";
            // 
            // MainView
            // 
            this.AccessibleDescription = "";
            this.ClientSize = new System.Drawing.Size(434, 277);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbUpdateLevel);
            this.Controls.Add(this.chkInvertToolZ);
            this.Controls.Add(this.chkCreateCutters);
            this.Controls.Add(this.chkSplitProg);
            this.Controls.Add(this.chkAutoSplit);
            this.Controls.Add(this.chkLoadPart);
            this.Controls.Add(this.btnDefaultRDK);
            this.Controls.Add(this.lblRoboDKinstall);
            this.Controls.Add(this.btnLog);
            this.Controls.Add(this.chkMcamTemplate);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(450, 315);
            this.Name = "MainView";
            this.Load += new System.EventHandler(this.MainView_Load_1);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainView_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.RadioButton radInch;
        private System.Windows.Forms.RadioButton radMetric;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radNCI;
        private System.Windows.Forms.RadioButton radNC;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkMcamTemplate;
        private System.Windows.Forms.RadioButton radUnitsAuto;
        private System.Windows.Forms.Button btnLog;
        private System.Windows.Forms.Label lblRoboDKinstall;
        private System.Windows.Forms.Button btnDefaultRDK;
        private System.Windows.Forms.CheckBox chkLoadPart;
        private System.Windows.Forms.CheckBox chkAutoSplit;
        private System.Windows.Forms.CheckBox chkSplitProg;
        private System.Windows.Forms.CheckBox chkCreateCutters;
        private System.Windows.Forms.CheckBox chkInvertToolZ;
        private System.Windows.Forms.ComboBox cmbUpdateLevel;
        private System.Windows.Forms.Label label1;
    }
}
