/*
 * Drives the add-in's commands and its two dialogs through xUnit facts, each against a fresh
 * temporary folder that serves as the user directory and holds the simulator log. The constructor
 * points SettingsManager and ROBODK_SIMULATOR_LOG at that folder and resets the static options on
 * NethookMain. Dispose clears the variable and deletes the folder. Facts load a part from a short
 * text description, call a command, then poll the log with Started to read the command line the
 * simulator received.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mastercam.App.Types;
using Mastercam.IO;
using WeltaTo;
using Xunit;

namespace Tests
{
    /// <summary>009 as the Mastercam host runner joins it: a part with operations, the simulator's
    /// starts read back from the stand-in program's log.</summary>
    public class WeltaToTests : IDisposable
    {
        /// <summary>
        /// A GUID-named folder keeps each test instance from seeing another's files; Dispose
        /// deletes it recursively.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "weltato-" + Guid.NewGuid().ToString("N"));
        readonly string _log;
        readonly NethookMain _addin = new NethookMain();

        public WeltaToTests()
        {
            Directory.CreateDirectory(_dir);
            // Paths the add-in builds from this directory are asserted below with mixed
            // separators, so the exact string set here shapes those expectations.
            SettingsManager.UserDirectory = _dir + Path.DirectorySeparatorChar;
            _log = Path.Combine(_dir, "simulator.log");
            Environment.SetEnvironmentVariable("ROBODK_SIMULATOR_LOG", _log);
            // NethookMain keeps these options in static fields that outlive a test instance, and
            // facts change them freely, so each one starts from these values.
            NethookMain.PROJECT_FILE_NAME = null;
            NethookMain.USE_NCI = true;
            NethookMain.UPDATE_LEVEL = 0;
            NethookMain.FORCE_UNITS = -1;
            NethookMain.AUTOSAVE_ON_CLOSE = false;
            NethookMain.LOAD_PART = true;
        }

        public void Dispose()
        {
            // Cleared so code run later in the same process does not inherit this fact's log path.
            Environment.SetEnvironmentVariable("ROBODK_SIMULATOR_LOG", null);
            Directory.Delete(_dir, true);
        }

        void LoadPart(string operations)
        {
            string file = Path.Combine(_dir, "part.txt");
            // As the facts use it, an operation line gives a name, an NCI file and "selected" or
            // "-", and the path line after it belongs to that operation.
            File.WriteAllText(file, "units mm\ntriangle 0 0 0 10 0 0 0 10 0\n" + operations);
            Mastercam.Database.Part.Load(file);
        }

        /// <summary>What the simulator was started with; the add-in does not wait for the program.</summary>
        string Started(int expected = 1)
        {
            // Polls up to 100 times at 100 ms, about ten seconds, until the log exists with at
            // least expected lines; with expected 0 it waits only for the file, so when nothing
            // starts it waits the full ten seconds and returns "".
            for (int i = 0; i < 100 && (!File.Exists(_log) || File.ReadAllLines(_log).Length < expected); i++)
                System.Threading.Thread.Sleep(100);
            return File.Exists(_log) ? File.ReadAllText(_log) : "";
        }

        /// <summary>
        /// Searches nested child controls too; Single throws unless exactly one control has that
        /// name.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        [Fact]
        public void Init_finds_the_install_in_the_registry_or_warns()
        {
            // The 64-bit view is opened explicitly because a 32-bit process would otherwise be
            // redirected to the WOW6432Node branch.
            var machine = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64);
            using (Kept.Key(machine, @"SOFTWARE\RoboDK"))
            {
                machine.CreateSubKey(@"SOFTWARE\RoboDK").SetValue("INSTDIR", _dir);
                // The download page opens through Process.Start(url), which Mono cannot do on every machine.
                string printed = Simulator.Capture(() =>
                {
                    // The first Init runs before any executable exists under INSTDIR, which is
                    // what produces the warning asserted next.
                    try { Assert.Equal(MCamReturn.NoErrors, _addin.Init(0)); }
                    catch (System.ComponentModel.Win32Exception) { }
                });
                Assert.Contains("RoboDK - Warning: RoboDK not detected.", printed);

                // An empty RoboDK.exe is enough for the second Init to report the install, so only
                // the file's presence matters here.
                Directory.CreateDirectory(Path.Combine(_dir, "bin"));
                File.WriteAllText(Path.Combine(_dir, "bin", "RoboDK.exe"), "");
                Assert.Equal(MCamReturn.NoErrors, _addin.Init(0));
                Assert.Equal(_dir + @"\bin\RoboDK.exe", NethookMain.PATH_RDK_EXE);
                Assert.Contains("RoboDK installation found in: " + NethookMain.PATH_RDK_EXE, NethookMain.LOG);
            }
        }

        [Fact]
        public void RDK_simulate_posts_the_selected_operation_and_starts_the_simulator_per_update_level()
        {
            // T1 is marked "-" and T2 "selected", so only T2.NCI should be written under Mill\NCI.
            LoadPart("operation Contour T1.NCI -\npath 0 0 0\noperation Pocket T2.NCI selected\npath 1 2 3\n");
            Assert.Equal(MCamReturn.NoErrors, _addin.RDK_simulate(0));
            string nci = Path.Combine(_dir, "Mill", "NCI", "T2.NCI");
            Assert.True(File.Exists(nci));
            Assert.False(File.Exists(Path.Combine(_dir, "Mill", "NCI", "T1.NCI")));
            string started = Started();
            Assert.Contains("-SETTEMPLATE=Sample-New-Project.rdk", started);
            // With USE_NCI true and UPDATE_LEVEL 0, the NCI path is passed bare and followed by
            // -SHOW.
            Assert.Contains(" " + _dir + @"/Mill\NCI\T2.NCI -SHOW", started);

            NethookMain.USE_NCI = false;
            // Each pair maps an update level to the argument expected for the NC file: 1 gives
            // -UPDATE, 2 adds -RUNPROG, 3 gives -MAKEPROGS.
            foreach (var level in new[] { (1, "-UPDATE=" + _dir + @"/Mill\NC\T2.NC -SHOW"), (2, "-UPDATE=" + _dir + @"/Mill\NC\T2.NC -RUNPROG -SHOW"), (3, "-MAKEPROGS=" + _dir + @"/Mill\NC\T2.NC -SHOW") })
            {
                NethookMain.UPDATE_LEVEL = level.Item1;
                // Deleting the log makes Started wait for this start instead of returning the
                // previous one at once.
                File.Delete(_log);
                _addin.rdk_simulate_post(0, false);
                Assert.Contains(level.Item2, Started());
            }
        }

        [Fact]
        public void RDK_post_posts_every_operation_when_none_is_selected_and_quits()
        {
            // Neither operation is selected, so both must be posted.
            LoadPart("operation Contour T1.NCI -\npath 0 0 0\noperation Pocket T2.NCI -\npath 1 2 3\n");
            File.WriteAllText(NethookMain.RDK_Project_File(), "");
            _addin.RDK_post(0);
            string started = Started();
            // The project file is created first and must appear right after -REPLACE_ITEMS=YES.
            Assert.StartsWith("[simulator] started with: -NOSHOW -NOSPLASH -REPLACE_ITEMS=YES " + NethookMain.RDK_Project_File() + " ", started);
            Assert.Contains(@"-MAKEPROGS=" + _dir + @"/Mill\NCI\T1.NCI", started);
            // Only the last -MAKEPROGS is followed by -QUIT.
            Assert.Contains(@"-MAKEPROGS=" + _dir + @"/Mill\NCI\T2.NCI -QUIT -SHOW", started);
        }

        [Fact]
        public void Nothing_to_post_is_said_and_the_simulator_is_not_started()
        {
            LoadPart("");
            // An empty part has no operations, so the message is printed and no log is written.
            Assert.Contains("Nothing to simulate: No operations selected or available", Simulator.Capture(() => _addin.RDK_simulate(0)));
            Assert.Equal("", Started(0));
        }

        [Fact]
        public void Setup_args_follow_the_options()
        {
            LoadPart("");
            // FORCE_UNITS 0 yields -DEFAULT_INCH; the settings fact shows metric stored as 1.
            NethookMain.FORCE_UNITS = 0;
            NethookMain.AUTOSAVE_ON_CLOSE = true;
            List<string> args = _addin.RoboDK_setup_args(false);
            // The part is exported as Part.stl in the user directory and passed quoted as the
            // third argument.
            Assert.Equal(new[] { "-DEFAULT_INCH", "-REPLACE_ITEMS=YES", "\"" + _dir + @"/\Part.stl" + "\"" }, args.Take(3));
            Assert.Contains("\"-AUTOSAVEONCLOSE=" + NethookMain.RDK_Project_File() + "\"", args);
            Assert.DoesNotContain("-MILLINGSETUPWIZARD", args);
            // Passing true is what adds -MILLINGSETUPWIZARD.
            Assert.Contains("-MILLINGSETUPWIZARD", _addin.RoboDK_setup_args(true));
            Assert.StartsWith("solid part", File.ReadAllText(Path.Combine(_dir, "Part.stl")));
        }

        [Fact]
        public void Settings_dialog_changes_are_saved_to_the_ini_and_read_back()
        {
            using (var dialog = new WeltaTo.Views.MainView())
            {
                dialog.Show();
                Assert.True(dialog.KeyPreview);
                Find<RadioButton>(dialog, "radNC").PerformClick();
                Find<RadioButton>(dialog, "radMetric").PerformClick();
                Find<ComboBox>(dialog, "cmbUpdateLevel").SelectedIndex = 2;
                Find<CheckBox>(dialog, "chkLoadPart").Checked = false;
                Find<Button>(dialog, "btnClose").PerformClick();
            }
            // The statics are overwritten after saving so that LoadSettings must restore them from
            // the .ini beside the project file.
            _addin.RoboDK_SaveSettings();
            NethookMain.USE_NCI = true;
            NethookMain.UPDATE_LEVEL = 0;
            NethookMain.LOAD_PART = true;
            _addin.RoboDK_LoadSettings();
            Assert.False(NethookMain.USE_NCI);
            Assert.Equal(1, NethookMain.FORCE_UNITS);
            Assert.Equal(2, NethookMain.UPDATE_LEVEL);
            Assert.False(NethookMain.LOAD_PART);
            Assert.Contains("UPDATE_LEVEL=2", File.ReadAllText(NethookMain.RDK_Project_File() + ".ini"));

            using (var dialog = new WeltaTo.Views.MainView())
            {
                dialog.Show();
                // btnDefaultRDK resets both the statics and the dialog's controls, checked here
                // after the non-defaults saved above.
                Find<Button>(dialog, "btnDefaultRDK").PerformClick();
                Assert.True(NethookMain.USE_NCI);
                Assert.True(Find<RadioButton>(dialog, "radNCI").Checked);
                Assert.True(Find<RadioButton>(dialog, "radUnitsAuto").Checked);
                Assert.Equal(0, Find<ComboBox>(dialog, "cmbUpdateLevel").SelectedIndex);
            }
        }

        [Fact]
        public void Setup_dialog_lists_recent_projects_and_starts_the_simulator()
        {
            // The recent-projects list is read from RecentFiles.ini in the RoboDK folder under
            // ApplicationData.
            string recent = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RoboDK", "RecentFiles.ini");
            using (Kept.File(recent))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(recent));
                string project = Path.Combine(_dir, "cell.rdk");
                File.WriteAllText(project, "robot R");
                // Three entries: an existing project, a missing .rdk and a .txt; two list rows
                // remain with the second marked "Moved or deleted", so the .txt entry is the one
                // left out.
                File.WriteAllText(recent, "[General]\nRecentFileList=" + project + ", /gone/old.rdk, notes.txt\n");
                using (var dialog = new WeltaTo.Views.Setup(_addin))
                {
                    dialog.Show();
                    ListView list = Find<ListView>(dialog, "ListView");
                    Assert.Equal(2, list.Items.Count);
                    Assert.Equal("Moved or deleted", list.Items[1].SubItems[1].Text);
                    Find<Button>(dialog, "btnEmptyProject").PerformClick();
                }
                // The empty-project button starts the simulator with just -ADDSTATION -SHOW.
                Assert.Equal("[simulator] started with: -ADDSTATION -SHOW", Started().Trim());
            }
        }
    }
}
