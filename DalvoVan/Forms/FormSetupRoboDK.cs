/*
 * Edits five simulator settings held by the caller's Options object: the project file path and the
 * robot, reference frame, tool and program names. The constructor fills each text box from the
 * options. The browse button can replace the project path with a file chosen in a dialog. Only OK
 * copies the five boxes back into that same Options instance and closes with DialogResult.OK.
 * Cancel sets DialogResult.Cancel and writes nothing.
 */
using System;
using System.Windows.Forms;
using ToolsRoboDKAI;

namespace DalvoVan.Forms
{
    /// <summary>
    /// Chooses the simulator's project file and the names of the robot, reference frame, tool and
    /// program used with it; OK writes them into the given options.
    /// </summary>
    public class FormSetupRoboDK : Form
    {
        /// <summary>
        /// The caller's object, which is changed in place, so the caller sees new values once OK
        /// has run.
        /// </summary>
        private readonly Options _opts;
        private readonly TextBox txtNameRDK, txtNameRobot, txtNameRef, txtNameTool, txtNameProgram;

        public FormSetupRoboDK(Options opts)
        {
            _opts = opts;
            Text = "Load a simulator project";
            Width = 520;
            Height = 260;
            txtNameRDK = Field("Simulator project", opts.NameRDK, 0);
            txtNameRobot = Field("Robot", opts.NameRobot, 1);
            txtNameRef = Field("Reference frame", opts.NameRef, 2);
            txtNameTool = Field("Tool", opts.NameTool, 3);
            txtNameProgram = Field("Program", opts.NameProgram, 4);
            // Top 10 places the button beside row 0, the project path field.
            var btnBrowse = new Button { Name = "btnBrowse", Text = "...", Left = 450, Top = 10, Width = 40 };
            btnBrowse.Click += btnBrowse_Click;
            var btnOK = new Button { Name = "btnOK", Text = "OK", Left = 330, Top = 180 };
            btnOK.Click += btnOK_Click;
            var btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Left = 415, Top = 180, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { btnBrowse, btnOK, btnCancel });
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Each row sits 32 px lower: row 4 puts the box at Top 138 and its label 3 px lower at
        /// 141. The box name is the label without spaces, so "Reference frame" gives
        /// "txtReferenceframe".
        /// </summary>
        private TextBox Field(string label, string value, int row)
        {
            Controls.Add(new Label { Text = label, Left = 10, Top = 13 + 32 * row, Width = 120 });
            var box = new TextBox { Name = "txt" + label.Replace(" ", ""), Text = value, Left = 135, Top = 10 + 32 * row, Width = 310 };
            Controls.Add(box);
            return box;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            var f = new OpenFileDialog { Title = "Select a simulator project to load", Filter = "Simulator station (*.rdk)|*.rdk|All files (*.*)|*.*" };
            // Cancelling the file dialog keeps whatever path was already typed.
            if (f.ShowDialog() == DialogResult.OK)
                txtNameRDK.Text = f.FileName;
        }

        /// <summary>
        /// The options are written only here, all five together.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            _opts.NameRDK = txtNameRDK.Text;
            _opts.NameRobot = txtNameRobot.Text;
            _opts.NameRef = txtNameRef.Text;
            _opts.NameTool = txtNameTool.Text;
            _opts.NameProgram = txtNameProgram.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
