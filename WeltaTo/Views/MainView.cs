/*
 * A settings dialog that mirrors the shared static options on NethookMain. On load it copies each
 * option into its control. From then on, every CheckedChanged or SelectedIndexChanged handler
 * writes the control's new state straight back to NethookMain, so the values change while the
 * dialog is open rather than when it closes. The Default button resets the options and pushes them
 * back through the same controls, which makes their handlers store each value again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WeltaTo.Views {
    public partial class MainView : Form
    {
        public MainView()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Setting a control here raises its change handler, which writes the same value back to
        /// NethookMain, so loading leaves the settings as they were.
        /// </summary>
        private void MainView_Load_1(object sender, EventArgs e)
        {
            this.Text = "RoboDK for Mastercam - Project settings";
            chkMcamTemplate.Checked = WeltaTo.NethookMain.USE_MASTERCAM_TEMPLATE;
            chkLoadPart.Checked = WeltaTo.NethookMain.LOAD_PART;
            chkCreateCutters.Checked = WeltaTo.NethookMain.LOAD_CUTTERS;
            chkInvertToolZ.Checked = WeltaTo.NethookMain.INVERT_TOOLZ;
            chkAutoSplit.Checked = WeltaTo.NethookMain.SPLIT_PROJTOOLS;
            chkSplitProg.Checked = WeltaTo.NethookMain.SPLIT_PROJPROGRAMS;
            // SelectedIndex must be -1 to 3 for the four combo items, otherwise the assignment
            // throws ArgumentOutOfRangeException.
            cmbUpdateLevel.SelectedIndex = WeltaTo.NethookMain.UPDATE_LEVEL;

            if (WeltaTo.NethookMain.USE_NCI)
            {
                radNCI.PerformClick();
            }
            else
            {
                radNC.PerformClick();
            }

            // Any negative FORCE_UNITS shows Auto, zero shows Inch and any positive value shows
            // Metric; for example 2 selects Metric, whose handler then stores 1.
            if (WeltaTo.NethookMain.FORCE_UNITS < 0)
            {
                radUnitsAuto.PerformClick();
            }
            else if (WeltaTo.NethookMain.FORCE_UNITS == 0)
            {
                radInch.PerformClick();
            }
            else
            {
                radMetric.PerformClick();
            }
            
            // The not-detected hint stays visible unless the executable path exists on disk.
            if (System.IO.File.Exists(WeltaTo.NethookMain.PATH_RDK_EXE))
            {
                lblRoboDKinstall.Text = "";
            }
            
        }

        private void chkMcamTemplate_CheckedChanged(object sender, EventArgs e)
        {
            WeltaTo.NethookMain.USE_MASTERCAM_TEMPLATE = ((CheckBox)sender).Checked;
        }

        private void chkAutoSave_CheckedChanged(object sender, EventArgs e)
        {
            WeltaTo.NethookMain.AUTOSAVE_ON_CLOSE = ((CheckBox)sender).Checked;
        }

        private void chkLoadPart_CheckedChanged(object sender, EventArgs e)
        {
            WeltaTo.NethookMain.LOAD_PART = ((CheckBox)sender).Checked;
        }

        private void chkCreateCutters_CheckedChanged(object sender, EventArgs e)
        {
            WeltaTo.NethookMain.LOAD_CUTTERS = ((CheckBox)sender).Checked;
        }

        private void chkInvertToolZ_CheckedChanged(object sender, EventArgs e)
        {
            WeltaTo.NethookMain.INVERT_TOOLZ = ((CheckBox)sender).Checked;
        }

        private void chkAutoSplit_CheckedChanged(object sender, EventArgs e)
        {
            WeltaTo.NethookMain.SPLIT_PROJTOOLS = ((CheckBox)sender).Checked;
        }

        private void chkSplitProg_CheckedChanged(object sender, EventArgs e)
        {
            WeltaTo.NethookMain.SPLIT_PROJPROGRAMS = ((CheckBox)sender).Checked;
        }

        /// <summary>
        /// The box shows windows, but the option records hiding, so the stored value is the
        /// negation: checked stores false.
        /// </summary>
        private void chkShowWindows_CheckedChanged(object sender, EventArgs e)
        {
            WeltaTo.NethookMain.WINDOWS_HIDE = ! ((CheckBox)sender).Checked;
        }

        /// <summary>
        /// CheckedChanged fires on both the button being unchecked and the one being checked; the
        /// early return stops the unchecked button from overwriting the value the checked one just
        /// stored.
        /// </summary>
        private void radNCI_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton btn = (RadioButton)sender;
            if (!btn.Checked)
            {
                return;
            }
            WeltaTo.NethookMain.USE_NCI = true;
        }

        private void radNC_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton btn = (RadioButton)sender;
            if (!btn.Checked)
            {
                return;
            }
            WeltaTo.NethookMain.USE_NCI = false;
        }

        /// <summary>
        /// FORCE_UNITS codes written by these three handlers: -1 Auto, 0 Inch, 1 Metric.
        /// </summary>
        private void radUnitsAuto_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton btn = (RadioButton)sender;
            if (!btn.Checked)
            {
                return;
            }
            WeltaTo.NethookMain.FORCE_UNITS = -1;
        }

        private void radInch_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton btn = (RadioButton)sender;
            if (!btn.Checked)
            {
                return;
            }
            WeltaTo.NethookMain.FORCE_UNITS = 0;
        }

        private void radMetric_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton btn = (RadioButton)sender;
            if (!btn.Checked)
            {
                return;
            }
            WeltaTo.NethookMain.FORCE_UNITS = 1;
        }
        
        /// <summary>
        /// KeyPreview is enabled on the form, so Ctrl+L reaches here even while a child control has
        /// focus; it shows every LOG entry, one per line, in a Mastercam dialog.
        /// </summary>
        private void MainView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.L && e.Control)
            {
                String ALLLOG = string.Join("\n", (IEnumerable<string>)WeltaTo.NethookMain.LOG);
                Mastercam.IO.DialogManager.OK("RoboDK for Mastercam log:\n" + ALLLOG, "RoboDK log");
            }
        }

        private void btnLog_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://robodk.com/doc/en/Plugin-Mastercam.html?RDK&utm_source=RoboDKMastercam&utm_medium=Plugin");
        }

        /// <summary>
        /// The options are reset first and the controls updated after, so the handlers that fire
        /// store the same defaults again. PROJECT_FILE_NAME, WINDOWS_HIDE and AUTOSAVE_ON_CLOSE
        /// have no control in this form and are set only here.
        /// </summary>
        private void btnDefaultRDK_Click(object sender, EventArgs e)
        {
            NethookMain.PROJECT_FILE_NAME = null;
            NethookMain.USE_NCI = true;
            NethookMain.FORCE_UNITS = -1;
            NethookMain.USE_MASTERCAM_TEMPLATE = false;
            NethookMain.WINDOWS_HIDE = true;
            NethookMain.AUTOSAVE_ON_CLOSE = false;
            NethookMain.LOAD_PART = true;
            NethookMain.LOAD_CUTTERS = true;
            NethookMain.INVERT_TOOLZ = false;
            NethookMain.SPLIT_PROJTOOLS = true;
            NethookMain.SPLIT_PROJPROGRAMS = true;
            NethookMain.UPDATE_LEVEL = 0;

            chkMcamTemplate.Checked = NethookMain.USE_MASTERCAM_TEMPLATE;
            chkLoadPart.Checked = NethookMain.LOAD_PART;
            chkCreateCutters.Checked = NethookMain.LOAD_CUTTERS;
            chkInvertToolZ.Checked = NethookMain.INVERT_TOOLZ;
            chkAutoSplit.Checked = NethookMain.SPLIT_PROJTOOLS;
            chkSplitProg.Checked = NethookMain.SPLIT_PROJPROGRAMS;
            cmbUpdateLevel.SelectedIndex = NethookMain.UPDATE_LEVEL;
            // Only the Auto and NCI buttons are set, because the defaults select those two;
            // checking them clears their sibling buttons in the same group.
            radNCI.Checked = NethookMain.USE_NCI;
            radUnitsAuto.Checked = NethookMain.FORCE_UNITS < 0;
        }

        /// <summary>
        /// PROJECT_FILE_NAME changes only when the user confirms with OK; cancelling keeps the
        /// earlier project.
        /// </summary>
        private void btnSelectRDK_Click(object sender, EventArgs e)
        {
            string project_dir = Mastercam.IO.SettingsManager.UserDirectory;
            OpenFileDialog d = new OpenFileDialog();
            d.Title = "Select a RoboDK project to use with Mastercam";
            d.InitialDirectory = project_dir;
            if (d.ShowDialog() == DialogResult.OK)
            {
                NethookMain.PROJECT_FILE_NAME = d.FileName;
            }
            d.Dispose();
            
        }

        /// <summary>
        /// The index is stored as is, so 0 means "Load program" and 3 means "Generate program"; -1
        /// is stored when nothing is selected.
        /// </summary>
        private void cmbUpdateLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            NethookMain.UPDATE_LEVEL = ((ComboBox)sender).SelectedIndex;
        }
    }

}
