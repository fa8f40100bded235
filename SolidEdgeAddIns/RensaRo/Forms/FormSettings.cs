/*
 * Edits a working copy of an Options object and writes it back to the caller's instance only when
 * OK is pressed. The constructor clones the passed options into OPTS. On load, FormUpdate pushes
 * every OPTS field into the controls, and each control's change handler writes its value straight
 * back into OPTS. Buttons start or connect to RoboDK, pick a project file, reset to defaults for
 * the current item type, or open web pages. btnOK re-reads the numeric fields, copies OPTS into
 * the original with CopyFrom and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BriroLin;
using RoboDk;

namespace RensaRo.Forms
{
    public class FormSettings : Form
    {

        Options OPTS; // copy of the options
        /// <summary>
        /// All handlers write only to OPTS; OPTS_ORIG changes only in btnOK_Click, so closing any
        /// other way leaves the caller's options as they were.
        /// </summary>
        Options OPTS_ORIG; // original options

        /// <summary>
        /// OPTS must be ready before the form loads, because FormUpdate and every change handler
        /// dereference it.
        /// </summary>
        public FormSettings(Options opts)
        {
            OPTS_ORIG = opts;
            OPTS = new Options(OPTS_ORIG);
            InitializeComponent();
        }

       

        /// <summary>
        /// Replaces the logo and zooms it so it fits the picture box while keeping its aspect
        /// ratio.
        /// </summary>
        public void FormUpdateImages(System.Drawing.Image splash, System.Drawing.Image imghelp)
        {
            rdkPicture.Image = splash;
            rdkPicture.SizeMode = PictureBoxSizeMode.Zoom;
            
        }

        /// <summary>
        /// Fills the controls from OPTS here rather than in the constructor, then replaces the
        /// designer's status text with a hint.
        /// </summary>
        private void FormSettings_Load(object sender, EventArgs e)
        {
            FormUpdate();
            menuBarStrip.Text = "Edit settings, open RoboDK or load a new project";

            
            // list of controls to add parameters (tool tip):
            Control[] C = new Control[]{ rdkPicture, btnHelp,
      btnDefaults,btnOK, btnOpenFile, btnLibrary, btnSetRDK,
      lblNameFrame, lblNameTool, lblNameObject, lblNameRobot, lblNameProgram, lblNameRDK,
      chkInvertNormals, chkZigZag, chkLoadPoints, lblPort, lblRDK_ARGS,
      chkAITemplate, lblToleranceMM, lblNormalsDistance, chkObjOverride, cmbExportFormat, chkMapTopAsZ};

            // tool tip message for each control:
            string[] S = new string[]{ "Click to open RoboDK's website (https://robotsim.example/)",
      "Click to open RoboDK's documentation website (https://robotsim.example/doc/)",
      "Set the default parameters for this component.","Apply these settings and close this window.",
      "Open a project in RoboDK... A ne window will open.","Open RoboDK's online library.",
      "Set the RoboDK project (RDK file) that you want to use this component with.",
      "Set the name of the reference frame to place the path with respect to the robot.\nThe name should match the visible name in the RoboDK station tree.\nTip: for a numbered Reference frame you can use numbered reference such as 'Reference 1'",
      "Set the name of the tool (TCP) to use with the robot to follow the path.\nThe name should match the visible name in the RoboDK station tree.\nTip: for a numbered Reference frame you can use a numbered tool such as 'Tool 1'",
      "Set the name of the curve/points object that will be loaded in RoboDK.\nThe object in RoboDK gets overriden every time the path is recalculated.",
      "Set the name of the robot object that will be loaded in RoboDK.\nThe robot name must match the name visible from the RoboDK station tree.",
      "Set the name or the path of the program to generate.\nTip: Make sure that you select the option to generate the program and code.",
      "Set the name/path of the RoboDK project (.RDK file) to use. If the file is already loaded it will use the existing project. If the open project does not match with the file name it will open the project.",
      "Check this option to invert the surface normals.",
      "Check this option alternate the direction of movement with each pass (Zig-Zag pattern).",
      "Check this option to create the object as points and 'Point follow project' in RoboDK. This is useful for drilling.\nUncheck this option to load the path as curves to follow.",
      "Set the communication port to communicate with RoboDK.\nMultiple instances of RoboDK can be running at the same time and use different setups if a different port is used.\nWhen this value is set to -1 (default), the default port is used (20500).",
      "Set the arguments to pass to RoboDK the first time it starts.\nFor example, to start RoboDK quietly you can set '/NOSPLASH /NOSHOW /HIDDEN'.\nPrograms can still be generated even if RoboDK is not displayed.",
      "Start RoboDK with the Inventor theme.\nThis includes changing the behavior of the mouse for 3D navigation and also the background color.\nThese settings apply only when RoboDK is started with SW. These settings can be changed in the menu Tools-Options from RoboDK.",
      "Set the linear accuracy (in mm) to split curves as a set of points.",
      "Set the distance tolerance used to mix normal calculations among multiple surfaces.",
      "Override the object loaded previously in RoboDK if there is a name match.",
      "Select the export format to load the part in RoboDK.",
      "Apply a rotation to the part or the assembly to match the Z axis in RoboDK. This makes sure that the isometric view in RoboDK is the same as in Inventor"};
            // C and S are paired by index, so S must hold at least as many strings as C has
            // controls, or S[i] throws; both arrays hold 24 entries.
            for (int i = 0; i < C.Count(); i++)
            {
                // Add tool tips:
                ToolTip ToolTip1 = new ToolTip();
                // A separate ToolTip component is created for each control, and each one carries a
                // single message.
                ToolTip1.SetToolTip(C[i], S[i]);
            }
        }


        /// <summary>
        /// Copies OPTS into the controls. Each assignment raises that control's change handler,
        /// which writes the same value back into OPTS, so the round trip leaves OPTS unchanged.
        /// </summary>
        private void FormUpdate()
        {
            txtNameObject.Text = OPTS.NameObject;
            txtNameRDK.Text = OPTS.NameRDK;
            txtNameRobot.Text = OPTS.NameRobot;
            txtNameFrame.Text = OPTS.NameRef;
            txtNameTool.Text = OPTS.NameTool;
            txtNameProgram.Text = OPTS.NameProgram;
            this.chkZigZag.Checked = OPTS.CurveZigZag;
            this.chkInvertNormals.Checked = OPTS.InvertNormals;
            this.chkExtraPointsRemove.Checked = OPTS.RemoveExtraPoints;
            this.chkExtraPointsAdd.Checked = OPTS.AddExtraPoints;
            // The two step-size fields are enabled from the flags directly, matching what their
            // checkbox handlers do when the user toggles them later.
            this.numDistToleranceMin.Enabled = OPTS.RemoveExtraPoints;
            this.numDistToleranceMax.Enabled = OPTS.AddExtraPoints;
            this.chkLoadPoints.Checked = OPTS.CreatePoints;
            // The port box accepts -1 up to 1000000; the minimum's flags word -2147483648 is the
            // decimal sign bit on 1. A stored port outside that range makes the Value setter
            // throw.
            this.numPort.Value = OPTS.RDK_COM;
            this.txtRDK_ARGS.Text = OPTS.RDK_ARGS;
            this.chkAITemplate.Checked = OPTS.RDK_AIDefaults;
            // UpdateLevel is used directly as the combo index, so the five items must stay in
            // StatusUpdate order. Any value outside -1..4 throws ArgumentOutOfRangeException.
            cmbUpdate.SelectedIndex = (int)(OPTS.UpdateLevel);
            // The NumericUpDown setter throws if the value falls outside Minimum..Maximum. For
            // numScale that range is 0.00001 (1 with scale 5, since 327680 = 5 << 16) to 1000000.
            numScale.Value = (decimal)OPTS.Scale;
            numDistToleranceMin.Value = (decimal)OPTS.RemoveDistanceMM;
            numDistToleranceMax.Value = (decimal)(OPTS.AddDistanceMM);
            numToleranceMM.Value = (decimal)(OPTS.ToleranceMM);
            numNormalsToleranceMM.Value = (decimal)(OPTS.NormalCalcToleranceMM);
            // Curve settings apply to curve-based items, to point items and to items with no type set.
            this.groupCurve.Enabled = OPTS.Type == CompType.FROM_CURVE || OPTS.Type == CompType.FROM_POINTS || OPTS.Type == CompType.UNSET;
            // Polyline settings are narrower than the curve group: point items get the curve group
            // but not this one.
            this.groupPolyline.Enabled = OPTS.Type == CompType.FROM_CURVE || OPTS.Type == CompType.UNSET;
            this.chkPopupPreviewSelection.Checked = OPTS.PreviewCheck;
            this.cmbExportFormat.Text = OPTS.ExportFormat;
            this.chkMapTopAsZ.Checked = OPTS.MapTopAsZ;
            // The stored integer is the combo index: 0 Default, 1 Yes, 2 No.
            this.cmbDisplayObjectCurves.SelectedIndex = OPTS.ShowObjectCurves;
            this.chkObjOverride.Checked = OPTS.ObjectOverride;
            // Object export is the counterpart of the curve group and is disabled for curve items
            // and point items.
            this.groupObjectExport.Enabled = OPTS.Type != CompType.FROM_CURVE && OPTS.Type != CompType.FROM_POINTS;
        }

        /// <summary>
        /// FormUpdate never re-enables chkLoadPoints, so CreatePoints stays locked even after Set
        /// Defaults.
        /// </summary>
        public void BlockCommandOptions()
        {
            this.chkLoadPoints.Enabled = false;
        }

        private void btnOpenRDK_Click(object sender, EventArgs e)
        {
            menuBarStrip.Text = "Starting RoboDK ...";
            double bb = 0;
            string errstr = "";
            // new_RoboDK reports failure by returning null and filling errstr, which is then shown
            // in the status bar. bb is passed only because the signature requires it.
            RoboDK RDK = CommonTools.new_RoboDK(OPTS, ref bb, ref errstr);            
            if (RDK == null)
            {
                menuBarStrip.Text = errstr;
                return;
            }
            // A null PROCESS is handled as the case where RoboDK was already running. The window
            // is brought up with ShowRoboDK and reported as already running.
            if (RDK.PROCESS == null)
            {
                RDK.ShowRoboDK();
                menuBarStrip.Text = "RoboDK is already running. License: " + RDK.License();
            }
            else
            {
                menuBarStrip.Text = "RoboDK started. License: " + RDK.License();
            }

        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            // The dialog receives the working copy, so anything it changes is committed to the
            // caller only if this form later closes through OK.
            FormSetupRoboDK FormRoboDK = new FormSetupRoboDK(OPTS);
            FormRoboDK.Icon = this.Icon;
            FormRoboDK.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly.
            FormRoboDK.Dispose();
        }

        private void btnLibrary_Click(object sender, EventArgs e)
        {
             System.Diagnostics.Process.Start("https://robotsim.example/library");
        }

        /// <summary>
        /// Reading Value on a NumericUpDown commits any text still being typed. When OK is
        /// triggered by Enter, edits made without leaving the box are therefore captured here.
        /// RemoveDistanceMM is written back to OPTS only in this handler.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            OPTS.Scale = (double)numScale.Value;
            OPTS.ToleranceMM = (double)numToleranceMM.Value;
            OPTS.NormalCalcToleranceMM = (double)this.numNormalsToleranceMM.Value;
            OPTS.RDK_COM = (int)this.numPort.Value;
            OPTS.RemoveDistanceMM = (double)this.numDistToleranceMin.Value;
            OPTS.AddDistanceMM = (double)this.numDistToleranceMax.Value;
            // A format typed into the combo box raises no SelectedIndexChanged.
            OPTS.ExportFormat = cmbExportFormat.Text;

            OPTS_ORIG.CopyFrom(OPTS); // Copy the changes to the original options structure
            // DialogResult is set before Close so the caller sees OK; every other way out leaves
            // the default result.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {            
            this.Close();
        }

        /// <summary>
        /// Runs on every keystroke and also when FormUpdate sets the text, keeping NameObject equal
        /// to the box contents at all times.
        /// </summary>
        private void txtNameObject_TextChanged(object sender, EventArgs e)
        {
            OPTS.NameObject = txtNameObject.Text;
        }

        private void txtNameRDK_TextChanged(object sender, EventArgs e)
        {
            OPTS.NameRDK = txtNameRDK.Text;
        }

        private void txtNameRobot_TextChanged(object sender, EventArgs e)
        {
            OPTS.NameRobot = txtNameRobot.Text;
        }

        private void txtNameFrame_TextChanged(object sender, EventArgs e)
        {
            OPTS.NameRef = txtNameFrame.Text;
        }

        private void txtNameTool_TextChanged(object sender, EventArgs e)
        {
            OPTS.NameTool = txtNameTool.Text;
        }

        private void txtNameProgram_TextChanged(object sender, EventArgs e)
        {
            OPTS.NameProgram = txtNameProgram.Text;
        }

        private void chkLoadPoints_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            // The sender check limits the write to chkLoadPoints when the handler is shared or
            // called with another control.
            if (chk == chkLoadPoints)
            {
                OPTS.CreatePoints = chk.Checked;
            }
        }
        private void chkZigZag_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == chkZigZag)
            {
                OPTS.CurveZigZag = chk.Checked;
            }
        }

        private void chkInvertNormals_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == chkInvertNormals)
            {
                OPTS.InvertNormals = chk.Checked;
            }
        }

        private void numScale_ValueChanged(object sender, EventArgs e)
        {
            OPTS.Scale = (double)this.numScale.Value;
        }

        private void numPort_ValueChanged(object sender, EventArgs e)
        {
            OPTS.RDK_COM = (int)this.numPort.Value;
        }

        /// <summary>
        /// A SelectedIndex of -1 (nothing selected) would also be cast and stored as an
        /// out-of-range StatusUpdate.
        /// </summary>
        private void cmbUpdate_SelectedIndexChanged(object sender, EventArgs e)
        {
            OPTS.UpdateLevel = (StatusUpdate)this.cmbUpdate.SelectedIndex;
        }

        private void txtRDK_ARGS_TextChanged(object sender, EventArgs e)
        {
            OPTS.RDK_ARGS = this.txtRDK_ARGS.Text;
        }

        private void btnDefaults_Click(object sender, EventArgs e)
        {
            // Only the item type and the document handle survive the reset; every other field
            // takes the Options constructor defaults. OPTS_ORIG stays untouched until OK.
            OPTS = new Options(OPTS.Type, OPTS.i_SolidEdgeDocument);
            // Refreshes the controls so they show the defaults; their handlers then write the same
            // values back into the new OPTS.
            FormUpdate();
        }

        private void rdkPicture_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://robotsim.example/");
        }

        private void numToleranceMM_ValueChanged(object sender, EventArgs e)
        {
            OPTS.ToleranceMM = (double)numToleranceMM.Value;
        }

        private void numNormalsToleranceMM_ValueChanged(object sender, EventArgs e)
        {
            OPTS.NormalCalcToleranceMM = (double)numNormalsToleranceMM.Value;
        }

        private void btnSetRDK_Click(object sender, EventArgs e)
        {

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Select a RoboDK project to load";
            openFileDialog1.Filter = "RoboDK Station (*.rdk)|*.rdk|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string cur_file = openFileDialog1.FileName;
                // Setting the text already stores the path through txtNameRDK_TextChanged; the
                // assignment below sets the same value again.
                this.txtNameRDK.Text = cur_file;
                OPTS.NameRDK = cur_file;

                // Connects to RoboDK on localhost using the port and startup arguments currently
                // in OPTS, not the committed ones.
                RoboDK RDK = new RoboDK("localhost", false, OPTS.RDK_COM, OPTS.RDK_ARGS);
                if (!RDK.Connected())
                {
                    menuBarStrip.Text = "Problems starting RoboDK";
                    return;
                }
               
                // This is a substring test against the open station's file parameter. The file is
                // added and shown only when its path does not appear in that parameter.
                if (!RDK.getParam("FILE_OPENSTATION").Contains(cur_file))
                {
                    RDK.AddFile(cur_file);
                    RDK.ShowRoboDK();
                }
            }
        }

        private void chkAITemplate_CheckedChanged(object sender, EventArgs e)
        {
            // The cast assumes the sender is a CheckBox; any other sender yields null and throws
            // here.
            OPTS.RDK_AIDefaults = (sender as CheckBox).Checked;
        }

        private void chkObjOverride_CheckedChanged(object sender, EventArgs e)
        {
            OPTS.ObjectOverride = (sender as CheckBox).Checked;
        }

        private void cmbExportFormat_SelectedIndexChanged(object sender, EventArgs e)
        {            
            // Fires only for list picks; typed formats are picked up by btnOK_Click.
            OPTS.ExportFormat = cmbExportFormat.Text;

        }

        private void chkMapTopAsZ_CheckedChanged(object sender, EventArgs e)
        {
            OPTS.MapTopAsZ = (sender as CheckBox).Checked;
        }

        private void cmbDisplayObjectCurves_SelectedIndexChanged(object sender, EventArgs e)
        {
            OPTS.ShowObjectCurves = cmbDisplayObjectCurves.SelectedIndex;
        }

        private void chkPopupPreviewSelection_CheckedChanged(object sender, EventArgs e)
        {
            OPTS.PreviewCheck = (sender as CheckBox).Checked;
        }

        private void chkExtraPoints_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is read from chkExtraPointsRemove, while the field is enabled from the
            // sender; the two agree because this handler is wired only to that checkbox.
            OPTS.RemoveExtraPoints = chkExtraPointsRemove.Checked;
            this.numDistToleranceMin.Enabled = (sender as CheckBox).Checked;
        }

        private void chkExtraPointsAdd_CheckedChanged(object sender, EventArgs e)
        {
            OPTS.AddExtraPoints = chkExtraPointsAdd.Checked;
            // Keeps the maximum-step field usable only while its checkbox is on, mirroring
            // FormUpdate.
            this.numDistToleranceMax.Enabled = (sender as CheckBox).Checked;
        }

        private void numDistToleranceMax_ValueChanged(object sender, EventArgs e)
        {
            OPTS.AddDistanceMM = (double)this.numDistToleranceMax.Value;
        }

        private void btnHelp_Click_1(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://robotsim.example/doc/en/Plugin-SolidEdge.html");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when the designer created container-owned components; it
            // is disposed only on the managed path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private ComboBox cmbUpdate;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupNames;
        private System.Windows.Forms.Label lblNameObject;
        private System.Windows.Forms.TextBox txtNameObject;
        private System.Windows.Forms.CheckBox chkZigZag;
        private System.Windows.Forms.PictureBox rdkPicture;
        private System.Windows.Forms.TextBox txtNameRDK;
        private System.Windows.Forms.Label lblNameRDK;
        private System.Windows.Forms.TextBox txtRDK_ARGS;
        private System.Windows.Forms.CheckBox chkLoadPoints;
        private System.Windows.Forms.Label lblNameFrame;
        private System.Windows.Forms.Label lblNameRobot;
        private System.Windows.Forms.NumericUpDown numPort;
        private System.Windows.Forms.Label lblRDK_ARGS;
        private System.Windows.Forms.NumericUpDown numScale;
        private System.Windows.Forms.Label lblScale;
        private System.Windows.Forms.GroupBox groupAdvanced;
        private System.Windows.Forms.Button btnOpenRDK;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.Button btnLibrary;
        private System.Windows.Forms.TextBox txtNameProgram;
        private System.Windows.Forms.TextBox txtNameTool;
        private System.Windows.Forms.TextBox txtNameFrame;
        private System.Windows.Forms.TextBox txtNameRobot;
        private System.Windows.Forms.Label lblNameProgram;
        private System.Windows.Forms.Label lblNameTool;
        private System.Windows.Forms.Button btnDefaults;
        private System.Windows.Forms.Button btnSetRDK;
        private System.Windows.Forms.StatusStrip menuBar;
        private System.Windows.Forms.GroupBox groupCurve;
        private GroupBox groupProgUpdate;
        private GroupBox groupPolyline;
        private NumericUpDown numToleranceMM;
        private Label lblToleranceMM;
        private CheckBox chkAITemplate;
        /// <summary>
        /// This status label doubles as the form's message line for load hints, RoboDK startup
        /// results and connection errors.
        /// </summary>
        private ToolStripStatusLabel menuBarStrip;
        private CheckBox chkInvertNormals;
        private CheckBox chkObjOverride;

        /// <summary>
        /// Creates, lays out and wires every control. Layout is suspended and the numeric boxes are
        /// held in BeginInit until all properties are set, so Minimum, Maximum and Value are
        /// applied together. The port, startup-options, preview and map-Z controls are created
        /// hidden, yet still take part in FormUpdate and btnOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
      this.groupNames = new GroupBox();
      this.lblNameObject = new System.Windows.Forms.Label();
      this.lblNameRDK = new System.Windows.Forms.Label();
      this.lblNameRobot = new System.Windows.Forms.Label();
      this.lblNameFrame = new System.Windows.Forms.Label();
      this.lblNameTool = new System.Windows.Forms.Label();
      this.lblNameProgram = new System.Windows.Forms.Label();
      this.txtNameObject = new System.Windows.Forms.TextBox();
      this.txtNameRDK = new System.Windows.Forms.TextBox();
      this.txtNameRobot = new System.Windows.Forms.TextBox();
      this.txtNameFrame = new System.Windows.Forms.TextBox();
      this.txtNameTool = new System.Windows.Forms.TextBox();
      this.txtNameProgram = new System.Windows.Forms.TextBox();
      chkObjOverride = new CheckBox();
      btnSetRDK = new Button();
      groupCurve = new GroupBox();
      chkExtraPointsRemove = new CheckBox();
      this.chkLoadPoints = new System.Windows.Forms.CheckBox();
      this.chkZigZag = new System.Windows.Forms.CheckBox();
      chkInvertNormals = new CheckBox();
      this.lblScale = new System.Windows.Forms.Label();
      this.numScale = new System.Windows.Forms.NumericUpDown();
      this.chkExtraPointsAdd = new System.Windows.Forms.CheckBox();
      this.numDistToleranceMin = new System.Windows.Forms.NumericUpDown();
      groupProgUpdate = new System.Windows.Forms.GroupBox();
      this.cmbUpdate = new System.Windows.Forms.ComboBox();
      groupAdvanced = new System.Windows.Forms.GroupBox();
      chkPopupPreviewSelection = new CheckBox();
      this.chkAITemplate = new System.Windows.Forms.CheckBox();
      this.lblPort = new System.Windows.Forms.Label();
      this.numPort = new System.Windows.Forms.NumericUpDown();
      this.lblRDK_ARGS = new System.Windows.Forms.Label();
      this.txtRDK_ARGS = new System.Windows.Forms.TextBox();
      groupPolyline = new System.Windows.Forms.GroupBox();
      this.numDistToleranceMax = new System.Windows.Forms.NumericUpDown();
      numNormalsToleranceMM = new System.Windows.Forms.NumericUpDown();
      this.lblNormalsDistance = new System.Windows.Forms.Label();
      numToleranceMM = new System.Windows.Forms.NumericUpDown();
      this.lblToleranceMM = new System.Windows.Forms.Label();
      this.groupObjectExport = new System.Windows.Forms.GroupBox();
      this.cmbDisplayObjectCurves = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.chkMapTopAsZ = new System.Windows.Forms.CheckBox();
      this.lblExportFormat = new System.Windows.Forms.Label();
      this.cmbExportFormat = new System.Windows.Forms.ComboBox();
      this.btnOpenRDK = new System.Windows.Forms.Button();
      this.btnOpenFile = new System.Windows.Forms.Button();
      this.btnLibrary = new System.Windows.Forms.Button();
      this.btnDefaults = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      menuBar = new System.Windows.Forms.StatusStrip();
      menuBarStrip = new System.Windows.Forms.ToolStripStatusLabel();
      rdkPicture = new System.Windows.Forms.PictureBox();
      btnHelp = new System.Windows.Forms.Button();
      this.groupNames.SuspendLayout();
      groupCurve.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numScale)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numDistToleranceMin)).BeginInit();
      groupProgUpdate.SuspendLayout();
      groupAdvanced.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
      groupPolyline.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numDistToleranceMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(numNormalsToleranceMM)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(numToleranceMM)).BeginInit();
      this.groupObjectExport.SuspendLayout();
      menuBar.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(rdkPicture)).BeginInit();
      this.SuspendLayout();
      // 
      // groupNames
      // 
      this.groupNames.Controls.Add(this.lblNameObject);
      this.groupNames.Controls.Add(this.lblNameRDK);
      this.groupNames.Controls.Add(this.lblNameRobot);
      this.groupNames.Controls.Add(this.lblNameFrame);
      this.groupNames.Controls.Add(this.lblNameTool);
      this.groupNames.Controls.Add(this.lblNameProgram);
      this.groupNames.Controls.Add(this.txtNameObject);
      this.groupNames.Controls.Add(this.txtNameRDK);
      this.groupNames.Controls.Add(this.txtNameRobot);
      this.groupNames.Controls.Add(this.txtNameFrame);
      this.groupNames.Controls.Add(this.txtNameTool);
      this.groupNames.Controls.Add(this.txtNameProgram);
      this.groupNames.Controls.Add(chkObjOverride);
      this.groupNames.Controls.Add(btnSetRDK);
      this.groupNames.Location = new System.Drawing.Point(12, 12);
      this.groupNames.Name = "groupNames";
      this.groupNames.Size = new System.Drawing.Size(268, 168);
      this.groupNames.TabIndex = 5;
      this.groupNames.TabStop = false;
      this.groupNames.Text = "Item Names in RoboDK";
      // 
      // lblNameObject
      // 
      this.lblNameObject.AutoSize = true;
      this.lblNameObject.Location = new System.Drawing.Point(8, 26);
      this.lblNameObject.Name = "lblNameObject";
      this.lblNameObject.Size = new System.Drawing.Size(69, 13);
      this.lblNameObject.TabIndex = 7;
      this.lblNameObject.Text = "Object Name";
      // 
      // lblNameRDK
      // 
      this.lblNameRDK.AutoSize = true;
      this.lblNameRDK.Location = new System.Drawing.Point(6, 50);
      this.lblNameRDK.Name = "lblNameRDK";
      this.lblNameRDK.Size = new System.Drawing.Size(71, 13);
      this.lblNameRDK.TabIndex = 8;
      this.lblNameRDK.Text = "Project Name";
      // 
      // lblNameRobot
      // 
      this.lblNameRobot.AutoSize = true;
      this.lblNameRobot.Location = new System.Drawing.Point(6, 72);
      this.lblNameRobot.Name = "lblNameRobot";
      this.lblNameRobot.Size = new System.Drawing.Size(67, 13);
      this.lblNameRobot.TabIndex = 10;
      this.lblNameRobot.Text = "Robot Name";
      // 
      // lblNameFrame
      // 
      this.lblNameFrame.AutoSize = true;
      this.lblNameFrame.Location = new System.Drawing.Point(6, 95);
      this.lblNameFrame.Name = "lblNameFrame";
      this.lblNameFrame.Size = new System.Drawing.Size(88, 13);
      this.lblNameFrame.TabIndex = 11;
      this.lblNameFrame.Text = "Reference Name";
      // 
      // lblNameTool
      // 
      this.lblNameTool.AutoSize = true;
      this.lblNameTool.Location = new System.Drawing.Point(6, 118);
      this.lblNameTool.Name = "lblNameTool";
      this.lblNameTool.Size = new System.Drawing.Size(59, 13);
      this.lblNameTool.TabIndex = 12;
      this.lblNameTool.Text = "Tool Name";
      // 
      // lblNameProgram
      // 
      this.lblNameProgram.AutoSize = true;
      this.lblNameProgram.Location = new System.Drawing.Point(6, 141);
      this.lblNameProgram.Name = "lblNameProgram";
      this.lblNameProgram.Size = new System.Drawing.Size(77, 13);
      this.lblNameProgram.TabIndex = 13;
      this.lblNameProgram.Text = "Program Name";
      // 
      // txtNameObject
      // 
      this.txtNameObject.Location = new System.Drawing.Point(99, 23);
      this.txtNameObject.Name = "txtNameObject";
      this.txtNameObject.Size = new System.Drawing.Size(95, 20);
      this.txtNameObject.TabIndex = 0;
      this.txtNameObject.TextChanged += new System.EventHandler(this.txtNameObject_TextChanged);
      // 
      // txtNameRDK
      // 
      this.txtNameRDK.Location = new System.Drawing.Point(99, 46);
      this.txtNameRDK.Name = "txtNameRDK";
      this.txtNameRDK.Size = new System.Drawing.Size(95, 20);
      this.txtNameRDK.TabIndex = 9;
      this.txtNameRDK.TextChanged += new System.EventHandler(this.txtNameRDK_TextChanged);
      // 
      // txtNameRobot
      // 
      this.txtNameRobot.Location = new System.Drawing.Point(99, 69);
      this.txtNameRobot.Name = "txtNameRobot";
      this.txtNameRobot.Size = new System.Drawing.Size(95, 20);
      this.txtNameRobot.TabIndex = 14;
      this.txtNameRobot.TextChanged += new System.EventHandler(this.txtNameRobot_TextChanged);
      // 
      // txtNameFrame
      // 
      this.txtNameFrame.Location = new System.Drawing.Point(99, 92);
      this.txtNameFrame.Name = "txtNameFrame";
      this.txtNameFrame.Size = new System.Drawing.Size(95, 20);
      this.txtNameFrame.TabIndex = 15;
      this.txtNameFrame.TextChanged += new System.EventHandler(this.txtNameFrame_TextChanged);
      // 
      // txtNameTool
      // 
      this.txtNameTool.Location = new System.Drawing.Point(99, 115);
      this.txtNameTool.Name = "txtNameTool";
      this.txtNameTool.Size = new System.Drawing.Size(95, 20);
      this.txtNameTool.TabIndex = 16;
      this.txtNameTool.TextChanged += new System.EventHandler(this.txtNameTool_TextChanged);
      // 
      // txtNameProgram
      // 
      this.txtNameProgram.Location = new System.Drawing.Point(99, 138);
      this.txtNameProgram.Name = "txtNameProgram";
      this.txtNameProgram.Size = new System.Drawing.Size(95, 20);
      this.txtNameProgram.TabIndex = 17;
      this.txtNameProgram.TextChanged += new System.EventHandler(this.txtNameProgram_TextChanged);
      // 
      // chkObjOverride
      // 
      chkObjOverride.AutoSize = true;
      chkObjOverride.Location = new System.Drawing.Point(198, 24);
      chkObjOverride.Margin = new System.Windows.Forms.Padding(2);
      chkObjOverride.Name = "chkObjOverride";
      chkObjOverride.Size = new System.Drawing.Size(66, 17);
      chkObjOverride.TabIndex = 21;
      chkObjOverride.Text = "Override";
      chkObjOverride.UseVisualStyleBackColor = true;
      chkObjOverride.CheckedChanged += new System.EventHandler(this.chkObjOverride_CheckedChanged);
      // 
      // btnSetRDK
      // 
      btnSetRDK.Location = new System.Drawing.Point(198, 46);
      btnSetRDK.Name = "btnSetRDK";
      btnSetRDK.Size = new System.Drawing.Size(37, 20);
      btnSetRDK.TabIndex = 20;
      btnSetRDK.Text = "Set";
      btnSetRDK.UseVisualStyleBackColor = true;
      btnSetRDK.Click += new System.EventHandler(this.btnSetRDK_Click);
      // 
      // groupCurve
      // 
      groupCurve.Controls.Add(this.chkLoadPoints);
      groupCurve.Controls.Add(this.chkZigZag);
      groupCurve.Controls.Add(chkInvertNormals);
      groupCurve.Controls.Add(this.lblScale);
      groupCurve.Controls.Add(this.numScale);
      groupCurve.Location = new System.Drawing.Point(12, 186);
      groupCurve.Name = "groupCurve";
      groupCurve.Size = new System.Drawing.Size(268, 126);
      groupCurve.TabIndex = 21;
      groupCurve.TabStop = false;
      groupCurve.Text = "Curve/Points Settings";
      // 
      // chkExtraPointsRemove
      // 
      chkExtraPointsRemove.AutoSize = true;
      chkExtraPointsRemove.Location = new System.Drawing.Point(12, 64);
      chkExtraPointsRemove.Name = "chkExtraPointsRemove";
      chkExtraPointsRemove.Size = new System.Drawing.Size(136, 17);
      chkExtraPointsRemove.TabIndex = 16;
      chkExtraPointsRemove.Text = "Minimum step size (mm)";
      chkExtraPointsRemove.UseVisualStyleBackColor = true;
      chkExtraPointsRemove.CheckedChanged += new System.EventHandler(this.chkExtraPoints_CheckedChanged);
      // 
      // chkLoadPoints
      // 
      this.chkLoadPoints.AutoSize = true;
      this.chkLoadPoints.Location = new System.Drawing.Point(6, 19);
      this.chkLoadPoints.Name = "chkLoadPoints";
      this.chkLoadPoints.Size = new System.Drawing.Size(121, 17);
      this.chkLoadPoints.TabIndex = 11;
      this.chkLoadPoints.Text = "Load Path as Points";
      this.chkLoadPoints.UseVisualStyleBackColor = true;
      this.chkLoadPoints.CheckedChanged += new System.EventHandler(this.chkLoadPoints_CheckedChanged);
      // 
      // chkZigZag
      // 
      this.chkZigZag.AutoSize = true;
      this.chkZigZag.Location = new System.Drawing.Point(6, 41);
      this.chkZigZag.Name = "chkZigZag";
      this.chkZigZag.Size = new System.Drawing.Size(149, 17);
      this.chkZigZag.TabIndex = 6;
      this.chkZigZag.Text = "Alternate Curve Directions";
      this.chkZigZag.UseVisualStyleBackColor = true;
      this.chkZigZag.CheckedChanged += new System.EventHandler(this.chkZigZag_CheckedChanged);
      // 
      // chkInvertNormals
      // 
      chkInvertNormals.AutoSize = true;
      chkInvertNormals.Location = new System.Drawing.Point(6, 64);
      chkInvertNormals.Name = "chkInvertNormals";
      chkInvertNormals.Size = new System.Drawing.Size(94, 17);
      chkInvertNormals.TabIndex = 15;
      chkInvertNormals.Text = "Invert Normals";
      chkInvertNormals.UseVisualStyleBackColor = true;
      chkInvertNormals.CheckedChanged += new System.EventHandler(this.chkInvertNormals_CheckedChanged);
      // 
      // lblScale
      // 
      this.lblScale.AutoSize = true;
      this.lblScale.Location = new System.Drawing.Point(6, 98);
      this.lblScale.Name = "lblScale";
      this.lblScale.Size = new System.Drawing.Size(93, 13);
      this.lblScale.TabIndex = 10;
      this.lblScale.Text = "Scale Path/Points";
      // 
      // numScale
      // 
      this.numScale.DecimalPlaces = 6;
      this.numScale.Location = new System.Drawing.Point(130, 96);
      this.numScale.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.numScale.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            327680});
      this.numScale.Name = "numScale";
      this.numScale.Size = new System.Drawing.Size(94, 20);
      this.numScale.TabIndex = 14;
      this.numScale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numScale.ValueChanged += new System.EventHandler(this.numScale_ValueChanged);
      // 
      // chkExtraPointsAdd
      // 
      this.chkExtraPointsAdd.AutoSize = true;
      this.chkExtraPointsAdd.Location = new System.Drawing.Point(12, 85);
      this.chkExtraPointsAdd.Name = "chkExtraPointsAdd";
      this.chkExtraPointsAdd.Size = new System.Drawing.Size(139, 17);
      this.chkExtraPointsAdd.TabIndex = 17;
      this.chkExtraPointsAdd.Text = "Maximum step size (mm)";
      this.chkExtraPointsAdd.UseVisualStyleBackColor = true;
      this.chkExtraPointsAdd.CheckedChanged += new System.EventHandler(this.chkExtraPointsAdd_CheckedChanged);
      // 
      // numDistToleranceMin
      // 
      this.numDistToleranceMin.DecimalPlaces = 5;
      this.numDistToleranceMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numDistToleranceMin.Location = new System.Drawing.Point(167, 61);
      this.numDistToleranceMin.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.numDistToleranceMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            327680});
      this.numDistToleranceMin.Name = "numDistToleranceMin";
      this.numDistToleranceMin.Size = new System.Drawing.Size(94, 20);
      this.numDistToleranceMin.TabIndex = 18;
      this.numDistToleranceMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // groupProgUpdate
      // 
      groupProgUpdate.Controls.Add(this.cmbUpdate);
      groupProgUpdate.Location = new System.Drawing.Point(12, 318);
      groupProgUpdate.Name = "groupProgUpdate";
      groupProgUpdate.Size = new System.Drawing.Size(268, 55);
      groupProgUpdate.TabIndex = 22;
      groupProgUpdate.TabStop = false;
      groupProgUpdate.Text = "Program Update Level";
      // 
      // cmbUpdate
      // 
      this.cmbUpdate.Items.AddRange(new object[] {
            "No Program Update",
            "Update Program",
            "Update & Simulate Program",
            "Update & Generate Program",
            "Update, Generate & Transfer Program"});
      this.cmbUpdate.Location = new System.Drawing.Point(6, 19);
      this.cmbUpdate.Name = "cmbUpdate";
      this.cmbUpdate.Size = new System.Drawing.Size(256, 21);
      this.cmbUpdate.TabIndex = 0;
      this.cmbUpdate.SelectedIndexChanged += new System.EventHandler(this.cmbUpdate_SelectedIndexChanged);
      // 
      // groupAdvanced
      // 
      groupAdvanced.Controls.Add(chkPopupPreviewSelection);
      groupAdvanced.Controls.Add(this.chkAITemplate);
      groupAdvanced.Controls.Add(this.lblPort);
      groupAdvanced.Controls.Add(this.numPort);
      groupAdvanced.Controls.Add(this.lblRDK_ARGS);
      groupAdvanced.Controls.Add(this.txtRDK_ARGS);
      groupAdvanced.Location = new System.Drawing.Point(289, 268);
      groupAdvanced.Name = "groupAdvanced";
      groupAdvanced.Size = new System.Drawing.Size(268, 44);
      groupAdvanced.TabIndex = 15;
      groupAdvanced.TabStop = false;
      groupAdvanced.Text = "Other Settings";
      // 
      // chkPopupPreviewSelection
      // 
      chkPopupPreviewSelection.AutoSize = true;
      chkPopupPreviewSelection.Location = new System.Drawing.Point(9, 54);
      chkPopupPreviewSelection.Name = "chkPopupPreviewSelection";
      chkPopupPreviewSelection.Size = new System.Drawing.Size(238, 17);
      chkPopupPreviewSelection.TabIndex = 16;
      chkPopupPreviewSelection.Text = "Preview selection before running a command";
      chkPopupPreviewSelection.UseVisualStyleBackColor = true;
      chkPopupPreviewSelection.Visible = false;
      chkPopupPreviewSelection.CheckedChanged += new System.EventHandler(this.chkPopupPreviewSelection_CheckedChanged);
      // 
      // chkAITemplate
      // 
      this.chkAITemplate.AutoSize = true;
      this.chkAITemplate.Location = new System.Drawing.Point(9, 18);
      this.chkAITemplate.Name = "chkAITemplate";
      this.chkAITemplate.Size = new System.Drawing.Size(186, 17);
      this.chkAITemplate.TabIndex = 15;
      this.chkAITemplate.Text = "Use Solid Edge theme in RoboDK";
      this.chkAITemplate.UseVisualStyleBackColor = true;
      this.chkAITemplate.CheckedChanged += new System.EventHandler(this.chkAITemplate_CheckedChanged);
      // 
      // lblPort
      // 
      this.lblPort.AutoSize = true;
      this.lblPort.Location = new System.Drawing.Point(6, 80);
      this.lblPort.Name = "lblPort";
      this.lblPort.Size = new System.Drawing.Size(101, 13);
      this.lblPort.TabIndex = 2;
      this.lblPort.Text = "Communication Port";
      this.lblPort.Visible = false;
      // 
      // numPort
      // 
      this.numPort.Location = new System.Drawing.Point(157, 78);
      this.numPort.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.numPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
      this.numPort.Name = "numPort";
      this.numPort.Size = new System.Drawing.Size(105, 20);
      this.numPort.TabIndex = 12;
      this.numPort.Visible = false;
      this.numPort.ValueChanged += new System.EventHandler(this.numPort_ValueChanged);
      // 
      // lblRDK_ARGS
      // 
      this.lblRDK_ARGS.AutoSize = true;
      this.lblRDK_ARGS.Location = new System.Drawing.Point(6, 103);
      this.lblRDK_ARGS.Name = "lblRDK_ARGS";
      this.lblRDK_ARGS.Size = new System.Drawing.Size(80, 13);
      this.lblRDK_ARGS.TabIndex = 13;
      this.lblRDK_ARGS.Text = "Startup Options";
      this.lblRDK_ARGS.Visible = false;
      // 
      // txtRDK_ARGS
      // 
      this.txtRDK_ARGS.Location = new System.Drawing.Point(123, 100);
      this.txtRDK_ARGS.Name = "txtRDK_ARGS";
      this.txtRDK_ARGS.Size = new System.Drawing.Size(139, 20);
      this.txtRDK_ARGS.TabIndex = 10;
      this.txtRDK_ARGS.Visible = false;
      this.txtRDK_ARGS.TextChanged += new System.EventHandler(this.txtRDK_ARGS_TextChanged);
      // 
      // groupPolyline
      // 
      groupPolyline.Controls.Add(chkExtraPointsRemove);
      groupPolyline.Controls.Add(this.chkExtraPointsAdd);
      groupPolyline.Controls.Add(this.numDistToleranceMax);
      groupPolyline.Controls.Add(this.numDistToleranceMin);
      groupPolyline.Controls.Add(numNormalsToleranceMM);
      groupPolyline.Controls.Add(this.lblNormalsDistance);
      groupPolyline.Controls.Add(numToleranceMM);
      groupPolyline.Controls.Add(this.lblToleranceMM);
      groupPolyline.Location = new System.Drawing.Point(289, 62);
      groupPolyline.Name = "groupPolyline";
      groupPolyline.Size = new System.Drawing.Size(268, 118);
      groupPolyline.TabIndex = 22;
      groupPolyline.TabStop = false;
      groupPolyline.Text = "Polyline Curve Settings";
      // 
      // numDistToleranceMax
      // 
      this.numDistToleranceMax.DecimalPlaces = 5;
      this.numDistToleranceMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numDistToleranceMax.Location = new System.Drawing.Point(167, 84);
      this.numDistToleranceMax.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.numDistToleranceMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            327680});
      this.numDistToleranceMax.Name = "numDistToleranceMax";
      this.numDistToleranceMax.Size = new System.Drawing.Size(94, 20);
      this.numDistToleranceMax.TabIndex = 20;
      this.numDistToleranceMax.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numDistToleranceMax.ValueChanged += new System.EventHandler(this.numDistToleranceMax_ValueChanged);
      // 
      // numNormalsToleranceMM
      // 
      numNormalsToleranceMM.DecimalPlaces = 5;
      numNormalsToleranceMM.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
      numNormalsToleranceMM.Location = new System.Drawing.Point(167, 36);
      numNormalsToleranceMM.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
      numNormalsToleranceMM.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
      numNormalsToleranceMM.Name = "numNormalsToleranceMM";
      numNormalsToleranceMM.Size = new System.Drawing.Size(94, 20);
      numNormalsToleranceMM.TabIndex = 16;
      numNormalsToleranceMM.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      numNormalsToleranceMM.ValueChanged += new System.EventHandler(this.numNormalsToleranceMM_ValueChanged);
      // 
      // lblNormalsDistance
      // 
      this.lblNormalsDistance.AutoSize = true;
      this.lblNormalsDistance.Location = new System.Drawing.Point(9, 39);
      this.lblNormalsDistance.Name = "lblNormalsDistance";
      this.lblNormalsDistance.Size = new System.Drawing.Size(140, 13);
      this.lblNormalsDistance.TabIndex = 15;
      this.lblNormalsDistance.Text = "Mix Normals Tolerance (mm)";
      // 
      // numToleranceMM
      // 
      numToleranceMM.DecimalPlaces = 5;
      numToleranceMM.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      numToleranceMM.Location = new System.Drawing.Point(168, 11);
      numToleranceMM.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
      numToleranceMM.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            327680});
      numToleranceMM.Name = "numToleranceMM";
      numToleranceMM.Size = new System.Drawing.Size(94, 20);
      numToleranceMM.TabIndex = 14;
      numToleranceMM.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      numToleranceMM.ValueChanged += new System.EventHandler(this.numToleranceMM_ValueChanged);
      // 
      // lblToleranceMM
      // 
      this.lblToleranceMM.AutoSize = true;
      this.lblToleranceMM.Location = new System.Drawing.Point(9, 18);
      this.lblToleranceMM.Name = "lblToleranceMM";
      this.lblToleranceMM.Size = new System.Drawing.Size(111, 13);
      this.lblToleranceMM.TabIndex = 10;
      this.lblToleranceMM.Text = "Chord Tolerance (mm)";
      // 
      // groupObjectExport
      // 
      this.groupObjectExport.Controls.Add(this.cmbDisplayObjectCurves);
      this.groupObjectExport.Controls.Add(this.label1);
      this.groupObjectExport.Controls.Add(this.chkMapTopAsZ);
      this.groupObjectExport.Controls.Add(this.lblExportFormat);
      this.groupObjectExport.Controls.Add(this.cmbExportFormat);
      this.groupObjectExport.Location = new System.Drawing.Point(289, 186);
      this.groupObjectExport.Margin = new System.Windows.Forms.Padding(2);
      this.groupObjectExport.Name = "groupObjectExport";
      this.groupObjectExport.Padding = new System.Windows.Forms.Padding(2);
      this.groupObjectExport.Size = new System.Drawing.Size(268, 77);
      this.groupObjectExport.TabIndex = 25;
      this.groupObjectExport.TabStop = false;
      this.groupObjectExport.Text = "Object Export Options";
      // 
      // cmbDisplayObjectCurves
      // 
      this.cmbDisplayObjectCurves.FormattingEnabled = true;
      this.cmbDisplayObjectCurves.Items.AddRange(new object[] {
            "Default",
            "Yes",
            "No"});
      this.cmbDisplayObjectCurves.Location = new System.Drawing.Point(167, 42);
      this.cmbDisplayObjectCurves.Margin = new System.Windows.Forms.Padding(2);
      this.cmbDisplayObjectCurves.Name = "cmbDisplayObjectCurves";
      this.cmbDisplayObjectCurves.Size = new System.Drawing.Size(97, 21);
      this.cmbDisplayObjectCurves.TabIndex = 19;
      this.cmbDisplayObjectCurves.SelectedIndexChanged += new System.EventHandler(this.cmbDisplayObjectCurves_SelectedIndexChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 45);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(121, 13);
      this.label1.TabIndex = 18;
      this.label1.Text = "Display all object curves";
      // 
      // chkMapTopAsZ
      // 
      this.chkMapTopAsZ.AutoSize = true;
      this.chkMapTopAsZ.Location = new System.Drawing.Point(9, 61);
      this.chkMapTopAsZ.Name = "chkMapTopAsZ";
      this.chkMapTopAsZ.Size = new System.Drawing.Size(154, 17);
      this.chkMapTopAsZ.TabIndex = 16;
      this.chkMapTopAsZ.Text = "Map Z axis towards the top";
      this.chkMapTopAsZ.UseVisualStyleBackColor = true;
      this.chkMapTopAsZ.Visible = false;
      this.chkMapTopAsZ.CheckedChanged += new System.EventHandler(this.chkMapTopAsZ_CheckedChanged);
      // 
      // lblExportFormat
      // 
      this.lblExportFormat.AutoSize = true;
      this.lblExportFormat.Location = new System.Drawing.Point(5, 24);
      this.lblExportFormat.Name = "lblExportFormat";
      this.lblExportFormat.Size = new System.Drawing.Size(72, 13);
      this.lblExportFormat.TabIndex = 17;
      this.lblExportFormat.Text = "Export Format";
      // 
      // cmbExportFormat
      // 
      this.cmbExportFormat.FormattingEnabled = true;
      this.cmbExportFormat.Items.AddRange(new object[] {
            "Default",
            "stl",
            "igs",
            "step"});
      this.cmbExportFormat.Location = new System.Drawing.Point(167, 16);
      this.cmbExportFormat.Margin = new System.Windows.Forms.Padding(2);
      this.cmbExportFormat.Name = "cmbExportFormat";
      this.cmbExportFormat.Size = new System.Drawing.Size(96, 21);
      this.cmbExportFormat.TabIndex = 0;
      this.cmbExportFormat.SelectedIndexChanged += new System.EventHandler(this.cmbExportFormat_SelectedIndexChanged);
      // 
      // btnOpenRDK
      // 
      this.btnOpenRDK.Location = new System.Drawing.Point(12, 390);
      this.btnOpenRDK.Name = "btnOpenRDK";
      this.btnOpenRDK.Size = new System.Drawing.Size(94, 23);
      this.btnOpenRDK.TabIndex = 16;
      this.btnOpenRDK.Text = "Open RoboDK";
      this.btnOpenRDK.UseVisualStyleBackColor = true;
      this.btnOpenRDK.Click += new System.EventHandler(this.btnOpenRDK_Click);
      // 
      // btnOpenFile
      // 
      this.btnOpenFile.Location = new System.Drawing.Point(110, 390);
      this.btnOpenFile.Name = "btnOpenFile";
      this.btnOpenFile.Size = new System.Drawing.Size(94, 23);
      this.btnOpenFile.TabIndex = 17;
      this.btnOpenFile.Text = "Load Project...";
      this.btnOpenFile.UseVisualStyleBackColor = true;
      this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
      // 
      // btnLibrary
      // 
      this.btnLibrary.Location = new System.Drawing.Point(208, 390);
      this.btnLibrary.Name = "btnLibrary";
      this.btnLibrary.Size = new System.Drawing.Size(94, 23);
      this.btnLibrary.TabIndex = 18;
      this.btnLibrary.Text = "Open Library";
      this.btnLibrary.UseVisualStyleBackColor = true;
      this.btnLibrary.Click += new System.EventHandler(this.btnLibrary_Click);
      // 
      // btnDefaults
      // 
      this.btnDefaults.Location = new System.Drawing.Point(419, 390);
      this.btnDefaults.Name = "btnDefaults";
      this.btnDefaults.Size = new System.Drawing.Size(74, 23);
      this.btnDefaults.TabIndex = 19;
      this.btnDefaults.Text = "Set Defaults";
      this.btnDefaults.UseVisualStyleBackColor = true;
      this.btnDefaults.Click += new System.EventHandler(this.btnDefaults_Click);
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(495, 390);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(62, 23);
      this.btnOK.TabIndex = 4;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // menuBar
      // 
      menuBar.ImageScalingSize = new System.Drawing.Size(20, 20);
      menuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuBarStrip});
      menuBar.Location = new System.Drawing.Point(0, 422);
      menuBar.Name = "menuBar";
      menuBar.Size = new System.Drawing.Size(563, 22);
      menuBar.TabIndex = 20;
      menuBar.Text = "statusStrip1";
      // 
      // menuBarStrip
      // 
      menuBarStrip.Name = "menuBarStrip";
      menuBarStrip.Size = new System.Drawing.Size(196, 17);
      menuBarStrip.Text = "RoboDK settings for Inventor plugin";
      // 
      // rdkPicture
      // 
      rdkPicture.Image = ((System.Drawing.Image)(resources.GetObject("rdkPicture.Image")));
      rdkPicture.Location = new System.Drawing.Point(354, 7);
      rdkPicture.Name = "rdkPicture";
      rdkPicture.Size = new System.Drawing.Size(200, 49);
      rdkPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      rdkPicture.TabIndex = 7;
      rdkPicture.TabStop = false;
      rdkPicture.Click += new System.EventHandler(this.rdkPicture_Click);
      // 
      // btnHelp
      // 
      btnHelp.Location = new System.Drawing.Point(339, 390);
      btnHelp.Name = "btnHelp";
      btnHelp.Size = new System.Drawing.Size(74, 23);
      btnHelp.TabIndex = 26;
      btnHelp.Text = "Help";
      btnHelp.UseVisualStyleBackColor = true;
      btnHelp.Click += new System.EventHandler(this.btnHelp_Click_1);
      // 
      // FormSettings
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(563, 444);
      this.Controls.Add(btnHelp);
      this.Controls.Add(this.groupNames);
      this.Controls.Add(groupCurve);
      this.Controls.Add(groupProgUpdate);
      this.Controls.Add(rdkPicture);
      this.Controls.Add(groupAdvanced);
      this.Controls.Add(groupPolyline);
      this.Controls.Add(this.groupObjectExport);
      this.Controls.Add(this.btnOpenRDK);
      this.Controls.Add(this.btnOpenFile);
      this.Controls.Add(this.btnLibrary);
      this.Controls.Add(this.btnDefaults);
      this.Controls.Add(menuBar);
      this.Controls.Add(this.btnOK);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(699, 499);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(579, 400);
      this.Name = "FormSettings";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "RoboDK Settings for SolidEdge";
      this.Load += new System.EventHandler(this.FormSettings_Load);
      this.groupNames.ResumeLayout(false);
      this.groupNames.PerformLayout();
      groupCurve.ResumeLayout(false);
      groupCurve.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numScale)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numDistToleranceMin)).EndInit();
      groupProgUpdate.ResumeLayout(false);
      groupAdvanced.ResumeLayout(false);
      groupAdvanced.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
      groupPolyline.ResumeLayout(false);
      groupPolyline.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numDistToleranceMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(numNormalsToleranceMM)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(numToleranceMM)).EndInit();
      this.groupObjectExport.ResumeLayout(false);
      this.groupObjectExport.PerformLayout();
      menuBar.ResumeLayout(false);
      menuBar.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(rdkPicture)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// Enabled by FormUpdate for every item type except curve and point items, including UNSET.
    /// </summary>
    private GroupBox groupObjectExport;
    private Label lblExportFormat;
    private ComboBox cmbExportFormat;
    private CheckBox chkMapTopAsZ;
    private ComboBox cmbDisplayObjectCurves;
    private Label label1;
    private NumericUpDown numNormalsToleranceMM;
    private Label lblNormalsDistance;
    private CheckBox chkPopupPreviewSelection;
    private CheckBox chkExtraPointsRemove;
    /// <summary>
    /// Enabled only while chkExtraPointsRemove is checked; its value reaches OPTS through
    /// btnOK_Click.
    /// </summary>
    private NumericUpDown numDistToleranceMin;
    private NumericUpDown numDistToleranceMax;
    private CheckBox chkExtraPointsAdd;
    private Button btnHelp;
  }
}
