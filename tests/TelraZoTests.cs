/*
 * Drives the TelraZo add-in through the host runner that the base class connects. Ribbon commands,
 * picks, Enter, Escape and Ctrl all go through Do, and the assertions read the lines the simulator
 * printed. Each test saves its settings before the command that reads them, since the settings
 * file starts empty. A second class checks the shared Points_2_Mat on an assembly whose part is
 * moved by its occurrence, taking each face's pose from a reference made through that occurrence.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BriroLin;
using Microsoft.Win32;
using SolidEdgeFramework;
using SolidEdgeStandIn;
using TelraZo;
using Xunit;

namespace Tests
{
    /// <summary>008's add-in as the Solid Edge host runner joins it: a part file, ribbon commands, picks.</summary>
    public class TelraZoTests : SolidEdgeAddInTests
    {
        /// <summary>
        /// No settings action is passed, so each test saves its own settings before acting.
        /// </summary>
        public TelraZoTests() : base("telrazo", new MyAddIn())
        {
        }

        /// <summary>
        /// Command names given to Do become ids by parsing them as MyCommandIds members, so an
        /// unknown name throws ArgumentException.
        /// </summary>
        protected override int CommandId(string action) => (int)Enum.Parse(typeof(MyCommandIds), action);

        /// <summary>
        /// Points the options at a station file written into the test folder with the robot 'SE',
        /// so later Update and RunProgram lines name that robot; the update level chooses how far
        /// the send goes.
        /// </summary>
        void Settings(StatusUpdate update) =>
            new Options(CompType.UNSET, null) { NameRDK = Simulator.StationFile(_dir, "SE"), NameRobot = "SE", UpdateLevel = update }.SaveSettings();

        [Fact]
        public void Connect_adds_the_commands_with_finish_disabled_until_picking_and_disconnect_detaches()
        {
            Assert.Equal(new[] { "Auto Setup", "Load Part", "Load Points", "Load Curves", "Settings", "Finish", "Cancel" }, _addInObject.Commands.Values);
            // The base constructor captured the connect output, so these checks read it instead of
            // calling Do.
            Assert.Contains("built-in command 25065 hidden", _connected);
            Assert.Contains("EdgeBar page 'Native Messages' added", _connected);
            // Finish is refused before any picking starts; after LoadPoints, Cancel gives no
            // 'disabled' line; a second Cancel is refused again because picking has ended.
            Assert.Contains("'Finish' is disabled", Do("Finish"));
            Assert.DoesNotContain("disabled", Do("LoadPoints", "Cancel"));
            Assert.Contains("'Cancel' is disabled", Do("Cancel"));
            Assert.NotNull(((MyAddIn)_addin).MyViewOverlay3D);
            Assert.Single(_addInObject.Sinks<ISEAddInEventsEx2>());
        }

        [Fact]
        public void Load_part_saves_an_iges_copy_and_loads_it_under_a_root_frame_when_there_is_no_robot()
        {
            // The station has no robot by this name, so the part goes under a new root frame named
            // by NameRef instead of a robot's frame.
            new Options(CompType.UNSET, null) { NameRobot = "no robot", NameRef = "Root SE", NameObject = "Root part SE" }.SaveSettings();
            string output = Do("LoadPart");
            Assert.Contains("saved a copy as", output);
            Assert.Contains("AddFrame 'Root SE' under the station", output);
            Assert.Contains("Root part SE.igs' under 'Root SE'", output);
        }

        [Fact]
        public void Load_points_sends_the_picked_vertices_with_the_normal_of_the_closest_face()
        {
            Settings(StatusUpdate.UPDATE);
            // Two vertices are picked, then face 2 (x=100, normal +X). Vertex (0,0,10) takes
            // (1,0,0) even though it lies on face 1's plane, because only picked faces count. Each
            // point gives six rows: its position, then its normal.
            string output = Do("LoadPoints", "pick:vertex:1", "pick:vertex:2", "pick:face:2", "Finish");
            Assert.Contains("AddPoints 'Points' 6x2 under the station, first (0, 0, 10) normal (1, 0, 0)", output);
            Assert.Contains("Update 'Part SE Settings' robot", output);
            // Escape after a pick drops the picking, so Finish sends nothing.
            Assert.DoesNotContain("AddPoints", Do("LoadPoints", "pick:vertex:1", "esc", "Finish"));
        }

        [Fact]
        public void Load_curves_sends_edges_and_sketch_lines_in_mm_and_enter_finishes()
        {
            Settings(StatusUpdate.UPDATE_SIMULATE);
            // The edge from (10,10,10) to (90,10,10) and the line on the sketch at 10 each become
            // a three-row curve. Enter finishes the same way Finish does, and the simulate level
            // adds RunProgram.
            string output = Do("LoadCurves", "pick:edge:1", "pick:sketchline:1", "enter");
            Assert.Contains("AddCurve 'Curve' 3x2 under the station, first (10, 10, 10)", output);
            Assert.Contains("AddCurve 'Part SE' 3x2 under 'Reference SE', first (10, 40, 10)", output);
            Assert.Contains("RunProgram", output);
            // When face 1 (normal +Z) is picked as well, the curve carries that normal.
            Assert.Contains("normal (0, 0, 1)", Do("LoadCurves", "pick:edge:1", "pick:face:1", "Finish"));
        }

        [Fact]
        public void Faces_on_one_body_share_one_highlight_set()
        {
            // Two faces are picked without finishing, so they stay highlighted and the set can be
            // counted before Cancel clears them.
            Do("LoadCurves", "pick:face:1", "pick:face:2");
            Assert.Equal(2, ((PartDocument)_document).HighlightSets.All.Single(s => s.Items.Count > 0).Items.Count);
            Do("Cancel");
        }

        [Fact]
        public void Auto_setup_loads_the_part_then_picks_curves()
        {
            // AutoSetup loads the part before it starts curve picking, so the AddFile line must
            // come first in the output.
            string output = Do("AutoSetup", "pick:edge:1", "Finish");
            Assert.True(output.IndexOf("AddFile 'Part SE'") < output.IndexOf("AddCurve"));
        }

        /// <summary>Opens Settings, does in the dialog what the action does, then OK.</summary>
        void InSettings(Action<Form> action)
        {
            // A WinForms timer ticks on the UI thread's message loop, which keeps running while
            // Settings shows its dialog modally. Polling every 100 ms lets the action reach the
            // dialog that Do is blocked on.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                // Until the dialog opens there is no modal form, and the tick waits for the next
                // one.
                if (form == null) return;
                action(form);
                ((Button)form.Controls.Find("btnOK", true).Single()).PerformClick();
            };
            timer.Start();
            Do("Settings");
            // The timer is disposed after the dialog has closed, so it cannot act on a later
            // dialog.
            timer.Dispose();
        }

        [Fact]
        public void Settings_saves_what_the_dialog_kept_and_set_defaults_saves_the_defaults()
        {
            // Editing the robot name and pressing OK must persist it, as a fresh Options loading
            // the settings shows.
            InSettings(form => form.Controls.Find("txtNameRobot", true).Single().Text = "UR10");
            var saved = new Options(CompType.UNSET, null);
            saved.LoadSettings();
            Assert.Equal("UR10", saved.NameRobot);
            // Pressing Defaults, then OK, stores the default settings, whose robot name is empty.
            InSettings(form => ((Button)form.Controls.Find("btnDefaults", true).Single()).PerformClick());
            saved.LoadSettings();
            Assert.Equal("", saved.NameRobot);
        }

        [Fact]
        public void Register_writes_the_addin_keys_and_unregister_removes_them()
        {
            // Register writes under the add-in's class id, in braces, below CLSID; unregistering
            // removes that key, so the final check finds none.
            string key = @"CLSID\" + typeof(MyAddIn).GUID.ToString("B");
            Simulator.Capture(() => Program.Register(typeof(MyAddIn), true));
            using (RegistryKey registered = Registry.ClassesRoot.OpenSubKey(key))
            {
                Assert.Equal(1, registered.GetValue("AutoConnect"));
                Assert.Equal("Robot simulator add-in", registered.OpenSubKey("409").GetValue("Description"));
            }
            Simulator.Capture(() => Program.Register(typeof(MyAddIn), false));
            Assert.Null(Registry.ClassesRoot.OpenSubKey(key));
        }
    }
}

namespace Tests
{
    /// <summary>The shared Solid Edge tools (BriroLin) on an assembly: faces of an occurrence, with its matrix.</summary>
    public class BriroLinTests
    {
        [Fact]
        public void Points_2_Mat_in_an_assembly_takes_each_points_closest_face_of_the_moved_part()
        {
            string dir = Path.Combine(Path.GetTempPath(), "briro-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "part.txt"), "face 0 0 10 0 0 1\nface 100 0 0 1 0 0\n");
            File.WriteAllText(Path.Combine(dir, "assembly.txt"), "assembly\noccurrence part.txt 200 0 0\n");
            // The assembly file places part.txt through an occurrence offset 200 along X.
            var assembly = (AssemblyDocument)new SolidEdgeStandIn.Application().Open(Path.Combine(dir, "assembly.txt"));
            var part = (PartDocument)((SolidEdgeAssembly.Occurrence)assembly.Occurrences.Item(1)).PartDocument;
            var faces = new List<SolidEdgeGeometry.Face> { (SolidEdgeGeometry.Face)part.Entities[0].Entity, (SolidEdgeGeometry.Face)part.Entities[1].Entity };
            var poses = new List<RoboDk.Mat>();
            // Each face's pose comes from its matrix seen through the occurrence, so the moved
            // faces are compared with points given in assembly coordinates.
            foreach (var face in faces)
            {
                Array matrix = new double[0];
                new SolidEdgeStandIn.Reference((SolidEdgeStandIn.Occurrence)assembly.Occurrences.Item(1), face).GetMatrix(ref matrix);
                poses.Add(new RoboDk.Mat((double[])matrix, true));
            }
            var mats = new List<RoboDk.Mat>();
            // (200, 0, 10) lies on the top; (298, 0, 5) is 2 mm from the side and 5 mm under the top
            CommonTools.Points_2_Mat(new Options(CompType.FROM_POINTS, null), new List<double[]> { new double[] { 200, 0, 10 }, new double[] { 298, 0, 5 } }, faces, mats, assembly, poses);
            // Rows 3 to 5 hold each point's normal: +Z from the top face for the first point, +X
            // from the side face for the second.
            Assert.Equal(new double[] { 0, 0, 1 }, new[] { mats[0][3, 0], mats[0][4, 0], mats[0][5, 0] });
            Assert.Equal(new double[] { 1, 0, 0 }, new[] { mats[0][3, 1], mats[0][4, 1], mats[0][5, 1] });
            Directory.Delete(dir, true);
        }
    }
}
