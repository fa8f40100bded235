/*
 * A settings dialog that edits a working Options object built from the caller's instance and hands
 * the result back only when OK is pressed. The constructor builds the working object; the Load
 * handler calls FormUpdate to push its values into the controls and then attaches tooltips. From
 * then on every control's change handler writes its value straight into the working object, and
 * btnOK_Click re-reads the numeric boxes and export text before calling CopyFrom on the caller's
 * instance. Defaults rebuilds the working object and repaints the controls, while the remaining
 * buttons start or connect to RoboDK, pick a station file, or open web pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ToolsRoboDKAI;
using InvAddIn;
using RoboDk;

namespace DalvoVan.Forms
{
    public partial class FormSettings : Form
    {
        /// <summary>
        /// Working options the controls read from and write to; btnDefaults_Click may replace this
        /// reference with a new object.
        /// </summary>
        Options OPTS;
        /// <summary>
        /// The caller's instance; only btnOK_Click writes to it, through CopyFrom, so closing any
        /// other way leaves it as it was.
        /// </summary>
        Options OPTS_ORIG;

        // prepare a temporary object that records the relevant interface options from the form

        public FormSettings(ToolsRoboDKAI.Options opts)
        {
            OPTS_ORIG = opts;
            // create a temporary version of the options just to store the results and params
            OPTS = new Options(OPTS_ORIG);
            InitializeComponent();

            Icon = InvAddIn.ExternalResource.exeico;
            rdkPicture.BackgroundImage = InvAddIn.ExternalResource.splash;

        }

        public void FormUpdateImages(Image splash, Image imghelp)
        {
        }

        private void FormSettings_Load(object sender, EventArgs e)
        {
            // Runs before the tooltips are made; each control assignment in FormUpdate raises that
            // control's change event, which writes the same value back into OPTS.
            FormUpdate();
            menuBarStrip.Text = "Edit settings, open RoboDK or load a new project";

            // Set tooltips for multiple controls
            List<Control> controls = new List<Control>();
            // Kept parallel to controls by index: each Add to controls must be followed by exactly
            // one Add here, or tips[i] in the loop below throws for the unmatched entries.
            List<string> tips = new List<string>();
            controls.Add(rdkPicture);
            tips.Add("Click to open RoboDK's website (https://robodk.com/)");
            controls.Add(btnHelp);
            tips.Add("Click to open RoboDK's documentation website (https://robodk.com/doc/)");
            controls.Add(btnDefaults); tips.Add("Set the default parameters for this component.");
            controls.Add(btnOK); tips.Add("Apply these settings and close this window.");
            controls.Add(btnOpenFile); tips.Add("Open a project in RoboDK... A ne window will open.");
            controls.Add(btnLibrary); tips.Add("Open RoboDK's online library.");
            controls.Add(btnSetRDK); tips.Add("Set the RoboDK project (RDK file) that you want to use this component with.");
            controls.Add(lblNameFrame); tips.Add("Set the name of the reference frame to place the path with respect to the robot.\nThe name should match the visible name in the RoboDK station tree.\nTip: for a numbered Reference frame you can use numbered reference such as 'Reference 1'");
            controls.Add(lblNameTool); tips.Add("Set the name of the tool (TCP) to use with the robot to follow the path.\nThe name should match the visible name in the RoboDK station tree.\nTip: for a numbered Reference frame you can use a numbered tool such as 'Tool 1'");
            controls.Add(lblNameObject); tips.Add("Set the name of the curve/points object that will be loaded in RoboDK.\nThe object in RoboDK gets overriden every time the path is recalculated.");
            controls.Add(lblNameRobot); tips.Add("Set the name of the robot object that will be loaded in RoboDK.\nThe robot name must match the name visible from the RoboDK station tree.");
            controls.Add(lblNameProgram); tips.Add("Set the name or the path of the program to generate.\nTip: Make sure that you select the option to generate the program and code.");
            controls.Add(lblNameRDK); tips.Add("Set the name/path of the RoboDK project (.RDK file) to use. If the file is already loaded it will use the existing project. If the open project does not match with the file name it will open the project.");
            controls.Add(chkInvertNormals); tips.Add("Check this option to invert the surface normals.");
            controls.Add(chkZigZag); tips.Add("Check this option alternate the direction of movement with each pass (Zig-Zag pattern).");
            controls.Add(chkLoadPoints); tips.Add("Check this option to create the object as points and 'Point follow project' in RoboDK. This is useful for drilling.\nUncheck this option to load the path as curves to follow.");
            controls.Add(lblPort); tips.Add("Set the communication port to communicate with RoboDK.\nMultiple instances of RoboDK can be running at the same time and use different setups if a different port is used.\nWhen this value is set to -1 (default), the default port is used (20500).");
            controls.Add(lblRDK_ARGS); tips.Add("Set the arguments to pass to RoboDK the first time it starts.\nFor example, to start RoboDK quietly you can set '/NOSPLASH /NOSHOW /HIDDEN'.\nPrograms can still be generated even if RoboDK is not displayed.");
            controls.Add(chkAITemplate); tips.Add("Start RoboDK with the Inventor theme.\nThis includes changing the behavior of the mouse for 3D navigation and also the background color.\nThese settings apply only when RoboDK is started with SW. These settings can be changed in the menu Tools-Options from RoboDK.");
            controls.Add(lblToleranceMM); tips.Add("Set the linear accuracy (in mm) to split curves as a set of points.");
            controls.Add(lblNormalsDistance); tips.Add("Set the distance tolerance used to mix normal calculations among multiple surfaces.");
            controls.Add(chkObjOverride); tips.Add("Override the object loaded previously in RoboDK if there is a name match.");
            controls.Add(cmbExportFormat); tips.Add("Select the export format to load the part in RoboDK.");
            controls.Add(chkMapTopAsZ); tips.Add("Apply a rotation to the part or the assembly to match the Z axis in RoboDK. This makes sure that the isometric view in RoboDK is the same as in Inventor");
            for (int i=0;i<controls.Count;i++)
            {
                // One ToolTip per control, each holding a single tip text.
                ToolTip t = new ToolTip();
                t.SetToolTip(controls[i], tips[i]);
            }
        }

        // updates the interface from the temporary options struct OPTS 
        private void FormUpdate()
        {

            txtNameObject.Text = OPTS.NameObject;
            txtNameRDK.Text = OPTS.NameRDK;
            txtNameRobot.Text = OPTS.NameRobot;
            txtNameFrame.Text = OPTS.NameRef;
            txtNameTool.Text = OPTS.NameTool;
            txtNameProgram.Text = OPTS.NameProgram;

            chkZigZag.Checked = OPTS.CurveZigZag;
            chkInvertNormals.Checked = OPTS.InvertNormals;
            chkLoadPoints.Checked = OPTS.CreatePoints;
            // NumericUpDown and ComboBox throw when given a value outside their range, so RDK_COM,
            // Scale and the tolerances must lie within the Minimum and Maximum set by the
            // designer, and UpdateLevel must map to an index from 0 to 4 for the five items of
            // cmbUpdate.
            numPort.Value = OPTS.RDK_COM;
            txtRDK_ARGS.Text = OPTS.RDK_ARGS;
            chkAITemplate.Checked = OPTS.RDK_AIDefaults;
            cmbUpdate.SelectedIndex = (int)OPTS.UpdateLevel;
            numScale.Value = (decimal)OPTS.Scale;
            numToleranceMM.Value = (decimal)OPTS.ToleranceMM;
            numNormalsToleranceMM.Value = (decimal)OPTS.NormalCalcToleranceMM;

            // FROM_POINTS enables the curve group but not the polyline group. FROM_CURVE and UNSET
            // enable both groups.
            groupCurve.Enabled = OPTS.Type == CompType.FROM_CURVE || OPTS.Type == CompType.FROM_POINTS || OPTS.Type == CompType.UNSET;
            groupPolyline.Enabled = OPTS.Type == CompType.FROM_CURVE || OPTS.Type == CompType.UNSET;
            chkPopupPreviewSelection.Checked = OPTS.PreviewCheck;
            cmbExportFormat.Text = OPTS.ExportFormat;
            chkMapTopAsZ.Checked = OPTS.MapTopAsZ;
            // The three items are Default, Yes and No, so ShowObjectCurves holds 0, 1 or 2; -1
            // clears the selection, and any other value throws.
            cmbDisplayObjectCurves.SelectedIndex = OPTS.ShowObjectCurves;
            chkObjOverride.Checked = OPTS.ObjectOverride;
            // The export group is disabled exactly when the type is FROM_CURVE or FROM_POINTS.
            groupObjectExport.Enabled = OPTS.Type != CompType.FROM_CURVE && OPTS.Type != CompType.FROM_POINTS;
        }

        public void BlockCommandOptions()
        {
            // Only the checkbox is disabled, so OPTS.CreatePoints keeps whatever value FormUpdate
            // showed and no later click can change it.
            chkLoadPoints.Enabled = false;
        }

        // click events for buttons menubar
        private void btnOpenRDK_Click(object sender, EventArgs e)
        {
            menuBarStrip.Text = "Starting RoboDK ...";
            double TROBOT = 0;
            string errorMessage = "";

            // Connection setup is delegated with the working options, so port and startup
            // arguments edited here but not yet applied with OK are already in use; on failure the
            // call returns null and fills errorMessage.
            RoboDK RDK = CommonTools.new_RoboDK(OPTS, ref TROBOT, ref errorMessage);


            if (RDK == null)
            {
                menuBarStrip.Text = errorMessage;
                return;
            }

            
            // A null PROCESS is handled as an instance that was already running: its window is
            // brought up and the status says so instead of reporting a fresh start.
            if (RDK.PROCESS == null)
            {
                RDK.ShowRoboDK();
                menuBarStrip.Text = "RoboDK is already running. License: " + RDK.License();
                return;
            }

            menuBarStrip.Text = "RoboDK started. License: " + RDK.License();
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            // The setup dialog gets the working options, not the caller's, so anything it changes
            // in them reaches the caller only if OK is pressed later.
            FormSetupRoboDK f = new FormSetupRoboDK(OPTS);
            f.Icon = this.Icon;
            f.ShowDialog(this);
            // A form shown with ShowDialog is hidden rather than disposed when it closes, so it is
            // disposed here explicitly.
            f.Dispose();
        }

        private void btnLibrary_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://robodk.com/library?RDK&utm_source=RoboDKSW&utm_medium=Plugin");
        }
        // main buttons
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The numeric boxes are read again here on top of their ValueChanged handlers, so OPTS
            // holds exactly what is shown at the moment OK is pressed.
            OPTS.Scale = (double)numScale.Value;
            OPTS.ToleranceMM = (double)numToleranceMM.Value;
            OPTS.NormalCalcToleranceMM = (double)numNormalsToleranceMM.Value;
            OPTS.RDK_COM = (int)numPort.Value;
            // A format typed into the combo box raises no SelectedIndexChanged.
            OPTS.ExportFormat = cmbExportFormat.Text;

            // The single point where the edits reach the caller's object.
            OPTS_ORIG.CopyFrom(OPTS);
            // Set before Close so that a caller using ShowDialog receives OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without CopyFrom, so every edit made in the dialog is dropped.
            this.Close();
        }

        // events for all the options
        private void txtNameObject_TextChanged(object sender, EventArgs e)
        {
            // This and the handlers below write into OPTS on every change instead of waiting for
            // OK, so the working object always mirrors the controls.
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
            // The cast assumes this handler is wired only to a CheckBox, as it is for
            // chkLoadPoints; the other checkbox handlers rely on the same assumption.
            OPTS.CreatePoints = ((CheckBox)sender).Checked;
        }

        private void chkZigZag_CheckedChanged(object sender, EventArgs e)
        {
            OPTS.CurveZigZag = ((CheckBox)sender).Checked;
        }

        private void chkInvertNormals_CheckedChanged(object sender, EventArgs e)
        {
            OPTS.InvertNormals = ((CheckBox)sender).Checked;
        }

        private void numScale_ValueChanged(object sender, EventArgs e)
        {
            OPTS.Scale = (double)numScale.Value;
        }        

        private void numPort_ValueChanged(object sender, EventArgs e)
        {
            // The decimal is cast to int, which drops any fraction; numPort has no decimal places,
            // so the value is already whole.
            OPTS.RDK_COM = (int)numPort.Value;
        }

        private void cmbUpdate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected position is cast straight to StatusUpdate, so the order of the five
            // items decides which level each entry stands for; reordering them changes what is
            // stored.
            OPTS.UpdateLevel = (StatusUpdate)cmbUpdate.SelectedIndex;
        }

        private void txtRDK_ARGS_TextChanged(object sender, EventArgs e)
        {
            OPTS.RDK_ARGS = txtRDK_ARGS.Text;
        }

        private void btnDefaults_Click(object sender, EventArgs e)
        {
            // Only Type and the document reference are kept from the current working object; every
            // other edit is replaced by the values the Options constructor sets, and the caller's
            // instance stays unchanged until OK.
            OPTS = new Options(OPTS.Type, OPTS.i_inventorDocument);
            // Repaints the controls from the new object; their change events then write those same
            // defaults back into it.
            FormUpdate();
        }

        private void rdkPicture_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://robodk.com/?RDK&utm_source=RoboDKSW&utm_medium=Plugin");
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
            OpenFileDialog f = new OpenFileDialog();
            f.Title = "Select a RoboDK project to load";
            f.Filter = "RoboDK Station (*.rdk)|*.rdk|All files (*.*)|*.*";
            f.FilterIndex = 1;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Change the editable name
                string name_ret = f.FileName;
                // Setting the text box already raises TextChanged, which stores the same path in
                // OPTS.NameRDK as the next line does.
                txtNameRDK.Text = name_ret;
                OPTS.NameRDK = name_ret;

                // open RoboDK and check if we need to add the file
                RoboDK RDK = new RoboDK("localhost", false, OPTS.RDK_COM, OPTS.RDK_ARGS, "");
            
                // Connects using the port and startup arguments currently in the working options.
                if (!RDK.Connected())
                {
                    menuBarStrip.Text = "Problems starting RoboDK";
                    return;
                }

                string open_stations = RDK.getParam("FILE_OPENSTATION");
                // The check is a substring match on the text returned for FILE_OPENSTATION, so the
                // station counts as open whenever its full path appears anywhere in that text;
                // only otherwise is the file added and the window shown.
                if (open_stations.Contains(name_ret))
                {
                    // file already open
                }
                else
                {
                    // new file needs to be added
                    RDK.AddFile(name_ret, null);
                    RDK.ShowRoboDK();
                }

            }
        }

        private void chkAITemplate_CheckedChanged(object sender, EventArgs e)
        {
            OPTS.RDK_AIDefaults = ((CheckBox)sender).Checked;
        }

        private void chkObjOverride_CheckedChanged(object sender, EventArgs e)
        {
            OPTS.ObjectOverride = ((CheckBox)sender).Checked;
        }

        private void cmbExportFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the item's text, such as stl or step, rather than its index; "Default" is
            // stored as that literal word.
            OPTS.ExportFormat = cmbExportFormat.Text;
        }

        private void chkMapTopAsZ_CheckedChanged(object sender, EventArgs e)
        {
            OPTS.MapTopAsZ = ((CheckBox)sender).Checked;
        }        

        private void cmbDisplayObjectCurves_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the position, so 0 stands for Default, 1 for Yes and 2 for No, matching the
            // designer's item order.
            OPTS.ShowObjectCurves = cmbDisplayObjectCurves.SelectedIndex;
        }

        private void groupCurve_Enter(object sender, EventArgs e)
        {

        }

        private void lblRDK_ARGS_Click(object sender, EventArgs e)
        {

        }

        private void chkPopupPreviewSelection_CheckedChanged(object sender, EventArgs e)
        {
            OPTS.PreviewCheck = ((CheckBox)sender).Checked;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://robodk.com/doc/en/Plugin-Inventor.html?RDK&utm_source=RoboDKInv&utm_medium=Software");
        }
    }
}
