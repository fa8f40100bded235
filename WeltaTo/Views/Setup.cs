/*
 * Modal dialog that picks the RoboDK station Mastercam will use. It lists the recent RDK files
 * returned by RoboDK_RecentRDK with their date, size and full path. Each button or a double-click
 * on a row builds a command line and starts RoboDK through the static NethookMain.RoboDK_Run.
 * Choosing a file also sets NethookMain.PROJECT_FILE_NAME, which later simulations and settings
 * depend on.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Mastercam.IO;

namespace WeltaTo.Views
{
    public partial class Setup : Form
    {
        /// <summary>
        /// The add-in instance, needed only for its instance methods RoboDK_RecentRDK and
        /// RoboDK_setup_args.
        /// </summary>
        NethookMain RDKMC;
        public Setup(NethookMain rdkmc)
        {
            this.RDKMC = rdkmc;
            InitializeComponent();

            List<string> recent_rdk = RDKMC.RoboDK_RecentRDK();

            ListView.View = View.Details;

            ListView.Items.Clear();
            // The column order matters: open_selected_view reads the full path from subitem 3, the
            // Path column.
            ListView.Columns.Add("File");
            ListView.Columns.Add("Last Modified");
            ListView.Columns.Add("Size");
            ListView.Columns.Add("Path");
            ListView.FullRowSelect = true;
            ListView.AllowColumnReorder = false;
            ListView.MultiSelect = false;


            foreach (string f in recent_rdk)
            {
                ListViewItem item = new ListViewItem(System.IO.Path.GetFileName(f));

                // https://stackoverflow.com/questions/8057639/convert-from-bytes-to-kb-mb-gb-etc
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(f);
                if (fileInfo.Exists)
                {
                    item.SubItems.Add(fileInfo.LastWriteTime.ToString());
                    string[] SizeSuffixes = { "B", "KB", "MB", "GB", "TB" };
                    double len = fileInfo.Length;
                    int order = 0;
                    // Divides by 1024 until the value drops below 1024 or the TB suffix is
                    // reached; for example, 3,500,000 bytes gives 3417.97 KB and then "3.34 MB".
                    while (len >= 1024 && order < SizeSuffixes.Length - 1)
                    {
                        order++;
                        len = len / 1024;
                    }
                    // The 0.## format drops trailing zeros, so 2048 bytes shows as "2 KB".
                    string result = string.Format("{0:0.##} {1}", len, SizeSuffixes[order]);
                    item.SubItems.Add(result);
                }
                else
                {
                    // Placeholders keep four cells per row, so the path still lands at subitem 3
                    // for a missing file.
                    item.SubItems.Add("Moved or deleted");
                    item.SubItems.Add("0 B");
                }

                item.SubItems.Add(f);
                ListView.Items.Add(item);
            }
            ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);


        }

        /// <summary>
        /// Labelled OK on the form, it only closes the dialog.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnDefault_Click(object sender, System.EventArgs e)
        {

            NethookMain.RoboDK_Run(RDKMC.RoboDK_setup_args(true));
            Close();
        }

        private void btnOpenFile_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog OpenFileDlg = new OpenFileDialog();
            OpenFileDlg.Title = "Select a RoboDK project to use with Mastercam";
            OpenFileDlg.InitialDirectory = SettingsManager.UserDirectory;
            if (OpenFileDlg.ShowDialog() == DialogResult.OK)
            {
                // Set before the launch, so the next simulation opens this project and reads its
                // .ini settings.
                NethookMain.PROJECT_FILE_NAME = OpenFileDlg.FileName;
                NethookMain.RoboDK_Run(new List<string>() { "-ADDSTATION", "\"" + NethookMain.PROJECT_FILE_NAME + "\""});
            }
            // Closes even when the file dialog is cancelled, leaving PROJECT_FILE_NAME unchanged.
            Close();
        }

        private void btnOpenSelected_Click(object sender, System.EventArgs e)
        {
            if (open_selected_view())
            {
                Close();
            }
        }

        bool open_selected_view()
        {
            // MultiSelect is off, so at most one index exists and the first one is taken.
            int selected_item = -1;
            foreach (int i in ListView.SelectedIndices)
            {
                selected_item = i;
                break;
            }

            if (selected_item < 0)
            {
                DialogManager.OK("Select an existing project from the list", "Nothing selected");
                return false;
            }

            string validfile = ListView.SelectedItems[0].SubItems[3].Text;

            // Checked again here because the list was built when the form opened and rows can
            // point to moved files.
            if (!System.IO.File.Exists(validfile))
            {
                DialogManager.OK("This project file has been moved or deleted", "Invalid selection");
                return false;
            }

            NethookMain.PROJECT_FILE_NAME = validfile;
            NethookMain.RoboDK_Run(new List<string>() { "-ADDSTATION", "\"" + NethookMain.PROJECT_FILE_NAME + "\""});
            return true;
        }

        private void ListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (open_selected_view())
                Close();
        }

        /// <summary>
        /// Starts RoboDK with an empty station and leaves both PROJECT_FILE_NAME and the dialog
        /// open.
        /// </summary>
        private void btnEmptyProject_Click(object sender, System.EventArgs e)
        {
            NethookMain.RoboDK_Run(new List<string>() { "-ADDSTATION" });
        }


        private void btnLoadPart_Click(object sender, System.EventArgs e)
        {
            // Sends the part and CAM options without the template or wizard.
            NethookMain.RoboDK_Run(RDKMC.RoboDK_setup_args(false));
            Close();
        }

    
    }
}
