/*
 * Drives the DalvoVan add-in through the Inventor.* types the way a host runner would. Each test
 * gets a fresh temporary folder, a part document written as text, and an activated add-in. It then
 * executes ribbon buttons and picks through Do, and asserts on the captured output text, the open
 * forms, the saved Options or the registry. Kept saves the user's settings file, and in one test
 * the post-dialog registry key, and puts them back on Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalvoVan;
using Microsoft.Win32;
using RoboDk;
using ToolsRoboDKAI;
using Xunit;

namespace Tests
{
    /// <summary>002 as the Inventor host runner joins it: a part file, the ribbon buttons and picks.</summary>
    public class DalvoVanTests : IDisposable
    {
        /// <summary>
        /// Saved by _settings at construction and restored or removed on Dispose, so the
        /// constructor can delete it and tests can rewrite it freely.
        /// </summary>
        static readonly string SettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RoboDK", "Inventor.txt");
        /// <summary>
        /// Relative to HKEY_CURRENT_USER; the LoadNC test fills it and relies on Kept.Key to put
        /// back the user's values or remove the keys it created.
        /// </summary>
        const string PostDialog = @"SOFTWARE\Autodesk\Inventor HSM\ui\post process dialog\";
        readonly Kept _settings = Kept.File(SettingsFile);
        /// <summary>
        /// A new GUID per test instance keeps each test's part, station file and output apart;
        /// Dispose deletes the whole tree.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "dalvovan-" + Guid.NewGuid().ToString("N"));
        readonly Inventor.Application _inventor = new Inventor.Application();
        readonly StandardAddInServer _addin = new StandardAddInServer();

        /// <summary>
        /// The settings file is deleted and the part opened before Activate, so the add-in starts
        /// with no saved settings and an active document. Picks count entities of a kind from 1 in
        /// file order: vertex 1 is (0 0 10), and face 2 is the one with normal (1 0 0).
        /// </summary>
        public DalvoVanTests()
        {
            Directory.CreateDirectory(_dir);
            File.Delete(SettingsFile);
            Open("vertex 0 0 10\nvertex 100 0 10\nedge 10 10 10 90 10 10\nface 0 0 10 0 0 1\nface 100 0 0 1 0 0\nsketchline 10 40 10 90 40 10\ntoolpath 10 10 8\n");
            _addin.Activate(new Inventor.ApplicationAddInSite(_inventor), true);
        }

        /// <summary>
        /// Set by the test that deactivates the add-in itself, so Dispose does not deactivate it a
        /// second time.
        /// </summary>
        bool _deactivated;

        public void Dispose()
        {
            if (!_deactivated) _addin.Deactivate();
            _settings.Dispose();
            Directory.Delete(_dir, true);
            // the add-in's exports of the document "part" into the temp folder
            foreach (string extension in new[] { ".step", ".stl", ".apt" })
                File.Delete(Path.Combine(Path.GetTempPath(), "part" + extension));
        }

        void Open(string part)
        {
            // Every part starts with a cm units line; the STL test passes its own "units in" line
            // after it and then expects inch length units.
            File.WriteAllText(Path.Combine(_dir, "part.txt"), "units cm\n" + part);
            _inventor.Open(Path.Combine(_dir, "part.txt"));
        }

        /// <summary>Settings as the dialog saves them: the station with a robot, and the update level.</summary>
        void Settings(StatusUpdate update)
        {
            // The station file lives in _dir with robot 'Inv'; the tests show UPDATE adding an
            // Update line and UPDATE_SIMULATE a RunProgram after Done.
            var opts = new Options(CompType.UNSET, null) { NameRDK = Simulator.StationFile(_dir, "Inv"), NameRobot = "Inv", UpdateLevel = update };
            opts.SaveSettings();
        }

        /// <summary>
        /// Returns the text Simulator.Capture collected while the actions ran. "pick:vertex:2"
        /// picks the second vertex; any other word is a button suffix, so "Done" executes the
        /// control definition "id_RoboDKDone".
        /// </summary>
        string Do(params string[] actions) => Simulator.Capture(() =>
        {
            foreach (string action in actions)
            {
                string[] words = action.Split(':');
                if (words[0] == "pick") _inventor.Pick(words[1], int.Parse(words[2]));
                else ((Inventor.ButtonDefinition)_inventor.CommandManager.ControlDefinitions["id_RoboDK" + action]).Execute();
            }
        });

        Inventor.RibbonPanel Panel(string name) => _inventor.UserInterfaceManager.Ribbons["Part"].RibbonTabs["RoboDK"].RibbonPanels[name];

        [Fact]
        public void Activate_builds_the_ribbon_with_finish_hidden_until_picking_and_deactivate_detaches()
        {
            // The finish panel appears only once a picking mode starts, must survive a ribbon
            // reset, and hides again on Cancel.
            Assert.Equal(5, Panel("PartBasePanel").CommandControls.Buttons.Count);
            Assert.NotNull(Panel("PartBasePanel").CommandControls.Buttons[0].LargeIcon);
            Assert.False(Panel("PartFinishPanel").Visible);
            Do("LoadPoints");
            Assert.True(Panel("PartFinishPanel").Visible);
            _inventor.UserInterfaceManager.UserInterfaceEvents.ResetRibbon();
            Assert.True(Panel("PartFinishPanel").Visible);
            Do("Cancel");
            Assert.False(Panel("PartFinishPanel").Visible);

            // After Deactivate, the button can still be executed, but no status text may come back
            // from the add-in.
            _addin.Deactivate();
            _deactivated = true;
            Assert.DoesNotContain("status", Do("LoadPoints"));
        }

        [Fact]
        public void Load_points_toggles_picks_lists_them_and_done_sends_them_with_the_face_normal()
        {
            Settings(StatusUpdate.UPDATE);
            // Picking vertex 2 again toggles it off, so the list keeps "Point 1" and "Face 1".
            // Done then sends one point as 6x1, coordinates plus the normal taken from face 2.
            string output = Do("LoadPoints", "pick:vertex:1", "pick:vertex:2", "pick:face:2", "pick:vertex:2");
            // The picks list belongs to the open form of type SelectedItems; it is read again
            // after Done, which must have emptied it.
            var list = (ListBox)Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "SelectedItems").Controls["listItems"];
            Assert.Equal(new[] { "Point 1", "Face 1" }, list.Items.Cast<string>());
            output += Do("Done");
            Assert.Contains("AddPoints 'Points' 6x1 under the station, first (0, 0, 10) normal (1, 0, 0)", output);
            Assert.Contains("Update 'Part Inventor Settings' robot 'Inv'", output);
            Assert.Empty(list.Items);
        }

        [Fact]
        public void Load_curves_sends_edges_and_sketch_lines_in_mm_and_cancel_drops_the_picks()
        {
            Settings(StatusUpdate.UPDATE_SIMULATE);
            // Cancel after a pick sends no curve and ends by hiding the dockable window.
            string cancelled = Do("LoadCurves", "pick:edge:1", "Cancel");
            Assert.DoesNotContain("AddCurve", cancelled);
            Assert.EndsWith("dockable window 'KB - DockableWindow #1' hidden", cancelled.Trim());
            // The edge and the sketch line go out as separate two-point curves (3x2, no normals),
            // and the second goes under the reference frame.
            string output = Do("LoadCurves", "pick:edge:1", "pick:sketchline:1", "Done");
            Assert.Contains("AddCurve 'Curve' 3x2 under the station, first (10, 10, 10)", output);
            Assert.Contains("AddCurve 'Part Inventor' 3x2 under 'Reference Inventor', first (10, 40, 10)", output);
            Assert.Contains("RunProgram", output);
        }

        [Fact]
        public void Auto_setup_loads_the_model_then_joins_the_curves_to_it()
        {
            Settings(StatusUpdate.NO_UPDATE);
            // With NO_UPDATE, auto setup first loads the model exported to part.step in the temp
            // folder and fits the view, then names the picked curve after that model.
            string output = Do("AutoSetup", "pick:edge:1", "Done");
            Assert.Contains("AddFile 'part' from '" + Path.Combine(Path.GetTempPath(), "part.step") + "'", output);
            Assert.Contains("FitAll", output);
            Assert.Contains("AddCurve 'part' 3x2", output);
        }

        [Fact]
        public void Load_part_exports_stl_in_mm_when_chosen_and_restores_the_documents_units()
        {
            // The format is saved before Open so the add-in exports STL. The inch part's triangle
            // vertex at 100 must appear as 100 in the file, and the document must be back in
            // inches afterwards.
            new Options(CompType.UNSET, null) { ExportFormat = "stl" }.SaveSettings();
            Open("units in\ntriangle 0 0 0 100 0 0 0 50 0\n");
            string output = Do("LoadPart");
            string stl = Path.Combine(Path.GetTempPath(), "part.stl");
            Assert.Contains("AddFile 'part' from '" + stl + "'", output);
            Assert.Contains("vertex 100 0 0", File.ReadAllText(stl));
            Assert.Equal(Inventor.UnitsTypeEnum.kInchLengthUnits, _inventor.ActiveDocument.UnitsOfMeasure.LengthUnits);
        }

        [Fact]
        public void Load_nc_posts_the_toolpath_loads_it_and_restores_the_post_settings_on_every_path()
        {
            using (Kept.Key(Registry.CurrentUser, PostDialog))
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PostDialog))
                {
                    key.SetValue("output folder", _dir);
                    key.SetValue("program name", "2002");
                    key.SetValue("pst path", "mine.cps");
                }
                // The post script path set above must read the same after posting the toolpath.
                string output = Do("LoadNC");
                Assert.Contains("part.apt", output);
                Assert.Equal("mine.cps", Registry.CurrentUser.OpenSubKey(PostDialog).GetValue("pst path"));

                // This part has no toolpath, so no .apt comes out, yet the post script path must
                // still be restored.
                Open("vertex 0 0 0\n");
                Assert.DoesNotContain(".apt", Do("LoadNC"));
                Assert.Equal("mine.cps", Registry.CurrentUser.OpenSubKey(PostDialog).GetValue("pst path"));
                Assert.Contains("Command MakeProgs", Do("GenerateProgram"));
            }
        }

        [Fact]
        public void Settings_opens_with_the_export_options_enabled_ok_saves_the_edits_and_closing_discards_them()
        {
            // Do blocks while the settings dialog is shown modally, so this timer does the user's
            // part. It edits the fields, then presses OK for "UR10" or closes the dialog for
            // "Other".
            var timer = new Timer { Interval = 100 };
            string text = "";
            bool exportEnabled = false;
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (form == null) return;
                exportEnabled = form.Controls.Find("groupObjectExport", true).Single().Enabled;
                form.Controls.Find("txtNameRobot", true).Single().Text = text;
                form.Controls.Find("cmbExportFormat", true).Single().Text = text == "UR10" ? "wrl" : "stl";
                if (text == "UR10") ((Button)form.Controls.Find("btnOK", true).Single()).PerformClick();
                else form.Close();
            };
            timer.Start();
            // text chooses the branch before each Do: the first run saves UR10 with wrl, and the
            // second run's "Other" with stl must be discarded.
            text = "UR10";
            Do("Settings");
            text = "Other";
            Do("Settings");
            timer.Dispose();
            var opts = new Options(CompType.UNSET, null);
            opts.LoadSettings();
            Assert.Equal("UR10", opts.NameRobot);
            Assert.Equal("wrl", opts.ExportFormat);
            Assert.True(exportEnabled);
        }

        [Fact]
        public void Selecthighlight_highlights_the_listed_item_only()
        {
            Do("LoadPoints", "pick:vertex:1", "pick:vertex:2");
            // Item 2 of the Point list is the second vertex, at 100 in the part text and read back
            // with X 10. Only its highlight set may hold an item.
            _addin.Selecthighlight(2, "Point");
            List<Inventor.HighlightSet> sets = _inventor.ActiveDocument.HighlightSets;
            var point = sets.Single(s => s.Items.Count > 0).Items.Single();
            Assert.Equal(10, ((Inventor.Vertex)point).Point.X, 9);
            Do("Cancel");
        }

        static Inventor.Face Plane(double x, double nx, double nz) => new Inventor.Face(new Inventor.Point(x, 0, 0), new[] { nx, 0, nz });

        [Fact]
        public void Calculate_Normal_takes_the_closest_face_sums_those_within_tolerance_and_inverts()
        {
            var opts = new Options(CompType.FROM_POINTS, null);
            var point = new Inventor.Point(1, 0, 0);
            // With no faces, the normal falls back to (0, 0, 1).
            Assert.Equal(new double[] { 0, 0, 1 }, CommonTools.Calculate_Normal(opts, point, new List<Inventor.Face>()));
            // faces 1 cm and 1.05 cm away: 10 mm and 10.5 mm, within 1 mm of each other
            var faces = new List<Inventor.Face> { Plane(0, 1, 0), Plane(2.05, -1, 0) };
            // Both planes lie within the default tolerance of each other, so their normals (1, 0,
            // 0) and (-1, 0, 0) sum to zero.
            Assert.Equal(new double[] { 0, 0, 0 }, CommonTools.Calculate_Normal(opts, point, faces));
            // With a 0.1 mm tolerance, only the closer plane at x = 0 counts; its (1, 0, 0)
            // inverted gives (-1, 0, 0).
            opts.NormalCalcToleranceMM = 0.1;
            opts.InvertNormals = true;
            Assert.Equal(new double[] { -1, 0, 0 }, CommonTools.Calculate_Normal(opts, point, faces));
        }
    }
}
