/*
 * Runs the RensaRo add-in through the SolidEdgeAddInTests base, which gets a folder name, the
 * add-in and a callback. That callback saves settings with robot 'RR' and level UPDATE_GENERATE
 * into the folder. Tests mix numeric command ids with pick, key and ctrl actions, and assert on
 * the captured output, the add-in's command table and the document's highlight sets.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BriroLin;
using Microsoft.Win32;
using SolidEdgeFramework;
using SolidEdgeStandIn;
using Xunit;

namespace Tests
{
    /// <summary>001's add-in as the Solid Edge host runner joins it: ribbon ids 0-6, 100 (Done), 101 (Cancel).</summary>
    public class RensaRoTests : SolidEdgeAddInTests
    {
        public RensaRoTests() : base("rensaro", new RensaRo.RensaRo(), dir =>
            new Options(CompType.UNSET, null) { NameRDK = Simulator.StationFile(dir, "RR"), NameRobot = "RR", UpdateLevel = StatusUpdate.UPDATE_GENERATE }.SaveSettings())
        {
        }

        /// <summary>
        /// Numeric actions are the ribbon command ids themselves, for example "100" for Done.
        /// </summary>
        protected override int CommandId(string action) => int.Parse(action);

        [Fact]
        public void Connect_loads_the_ribbon_from_its_xml_with_done_and_cancel_disabled()
        {
            // Before any mode starts, executing Done reports it disabled.
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 100, 101 }, _addInObject.Commands.Keys);
            Assert.Equal("Load curves", _addInObject.Commands[3]);
            Assert.Contains("EdgeBar page 'Robot simulator' added for part.txt", _connected);
            Assert.Contains("'Done' is disabled", Do("100"));
        }

        [Fact]
        public void Load_points_and_done_send_a_point_project()
        {
            // Command 2 picks points: vertex 1 at (0 0 10) takes the normal (1 0 0) of face 2.
            string output = Do("2", "pick:vertex:1", "pick:face:2", "100");
            Assert.Contains("AddPoints 'Points' 6x1 under the station, first (0, 0, 10) normal (1, 0, 0)", output);
            Assert.Contains("MakeProgram", output);
        }

        [Fact]
        public void Load_curves_with_enter_sends_edges_and_sketch_lines_and_esc_drops_them()
        {
            // In curve mode the picked face 1 supplies the normal (0 0 1), making each curve 6x2.
            // Enter finishes like Done, and after esc a Done sends nothing.
            string output = Do("3", "pick:edge:1", "pick:sketchline:1", "pick:face:1", "enter");
            Assert.Contains("AddCurve 'Curve' 6x2 under the station, first (10, 10, 10) normal (0, 0, 1)", output);
            Assert.Contains("first (10, 40, 10)", output);
            Assert.DoesNotContain("AddCurve", Do("3", "pick:edge:1", "esc", "100"));
        }

        [Fact]
        public void Ctrl_limits_the_picks_to_the_modes_entities()
        {
            // While ctrl is held in curve mode, a vertex cannot be located; after ctrl is released
            // the same pick succeeds, and 101 cancels.
            Assert.Contains("pick vertex 1: not located", Do("3", "ctrl:down", "pick:vertex:1"));
            Assert.DoesNotContain("not located", Do("ctrl:up", "pick:vertex:1", "101"));
        }

        [Fact]
        public void Picks_on_one_body_share_one_highlight_set_per_kind()
        {
            // Two picks of one kind on one body share one highlight set holding both; the same
            // holds for faces after Cancel and a new mode.
            Do("2", "pick:vertex:1", "pick:vertex:2");
            Assert.Equal(2, ((PartDocument)_document).HighlightSets.All.Single(s => s.Items.Count > 0).Items.Count);
            Do("101", "3", "pick:face:1", "pick:face:2");
            Assert.Equal(2, ((PartDocument)_document).HighlightSets.All.Single(s => s.Items.Count > 0).Items.Count);
            Do("101");
        }

        [Fact]
        public void In_an_assembly_picks_come_through_references_moved_by_their_occurrence_and_done_clears_every_highlight()
        {
            // Entities are numbered occurrence by occurrence, two vertices and two faces each. So
            // vertex 4 is the part's vertex 2 (100 0 10) moved by (0 300 0) to (100 300 10), and
            // face 4 is face 2 of the second occurrence.
            File.WriteAllText(Path.Combine(_dir, "assembly.txt"), "assembly\noccurrence part.txt 200 0 0\noccurrence part.txt 0 300 0\n");
            // Its own application and add-in are driven through Program as the runner does, so the
            // assembly, not the base's part, is the active document.
            var application = new SolidEdgeStandIn.Application();
            var addInObject = new SolidEdgeStandIn.AddIn();
            var addin = new RensaRo.RensaRo();
            SolidEdgeDocument assembly = application.Open(Path.Combine(_dir, "assembly.txt"));
            string output = Simulator.Capture(() =>
            {
                Program.Connect(application, assembly, addInObject, addin);
                Program.Command(addInObject, application, 2);
                application.Pick("vertex", 4);
                application.Pick("face", 4);
                Program.Command(addInObject, application, 100);
                // faces of the first and the second occurrence in turn
                Program.Command(addInObject, application, 3);
                foreach (int face in new[] { 1, 3, 2, 4 })
                    application.Pick("face", face);
                Program.Command(addInObject, application, 100);
                Program.Disconnect(assembly, addInObject, addin);
            });
            Assert.Contains("AddPoints 'Points' 6x1 under the station, first (100, 300, 10) normal (1, 0, 0)", output);
            // After Done and Disconnect, no highlight set of the assembly may still hold an item.
            Assert.DoesNotContain(((AssemblyDocument)assembly).HighlightSets.All, set => set.Items.Count > 0);
        }

        [Fact]
        public void Auto_setup_loads_the_part_then_picks_curves()
        {
            // Command 0 must load the part before the picked curve is sent.
            string output = Do("0", "pick:edge:1", "100");
            Assert.True(output.IndexOf("AddFile 'Part SE'") < output.IndexOf("AddCurve"));
        }

        [Fact]
        public void Settings_saves_what_the_dialog_kept_and_register_round_trips()
        {
            // Command 4 opens the settings dialog modally; the timer types the tool name and
            // presses OK.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (form == null) return;
                form.Controls.Find("txtNameTool", true).Single().Text = "Spindle";
                ((Button)form.Controls.Find("btnOK", true).Single()).PerformClick();
            };
            timer.Start();
            Do("4");
            timer.Dispose();
            var saved = new Options(CompType.UNSET, null);
            saved.LoadSettings();
            Assert.Equal("Spindle", saved.NameTool);

            // Registration writes a CLSID key named by the add-in's GUID with a 409 subkey holding
            // the title; unregistering must remove the whole key.
            string key = @"CLSID\" + typeof(RensaRo.RensaRo).GUID.ToString("B");
            Simulator.Capture(() => Program.Register(typeof(RensaRo.RensaRo), true));
            Assert.Equal("AltaVo plugin for Solid Edge", Registry.ClassesRoot.OpenSubKey(key + @"\409").GetValue("Title"));
            Simulator.Capture(() => Program.Register(typeof(RensaRo.RensaRo), false));
            Assert.Null(Registry.ClassesRoot.OpenSubKey(key));
        }
    }
}
