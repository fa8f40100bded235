/*
 * Runs the valsaTo add-in inside the selsaNix host. Each test writes a document with a roughing
 * and a finishing job list and a tool file, opens it through ApplicationClass, then calls the
 * add-in's entry point or its diagnostic form. A timer closes message boxes and collects their
 * texts, so no test blocks on a dialog. The constructor sets the host's static licence flag and
 * Dispose clears it, so each test begins licensed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JALBETRA.selsaNix.API;
using valsaTo;
using Xunit;

namespace Tests
{
    /// <summary>003 as the selsaNix host joins it: a document with two job lists, tools in the tool
    /// database stand-in, the user's colour table.</summary>
    public class ValsaToTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "valsato-" + Guid.NewGuid().ToString("N"));
        readonly string _document;

        public ValsaToTests()
        {
            // The colour table goes under USERS, the user name and metric.cfg inside the test
            // folder; the diagnostic reports its BACKGROUND_COLOR.
            Directory.CreateDirectory(Path.Combine(_dir, "USERS", Environment.UserName, "metric.cfg"));
            File.WriteAllText(Path.Combine(_dir, "USERS", Environment.UserName, "metric.cfg", "hmDocUn.cfg"), "# colours\n*BACKGROUND_COLOR 65793\n*OTHER 1\n");
            File.WriteAllText(Path.Combine(_dir, "tools.txt"),
                "tool 2f1d3c4b-0000-4000-8000-00000000000a milling diameter=10 cornerradius=1 cuttinglength=20 length=60 shaftdiameter=10\n" +
                "tool 2f1d3c4b-0000-4000-8000-00000000000b turning\n");
            _document = Path.Combine(_dir, "document.txt");
            ApplicationClass.Licensed = true;
        }

        public void Dispose()
        {
            ApplicationClass.Licensed = false;
            Directory.Delete(_dir, true);
        }

        void Open(string secondJob)
        {
            // The second job's name comes from the caller: the tests pass 'Contour', or 'Contour
            // error', which puts the Finishing list into error.
            File.WriteAllText(_document, "tooldb tools.txt\n" +
                "joblist Roughing R-1\njob Pocket\ntool EndMill {2F1D3C4B-0000-4000-8000-00000000000A} Number=3 HolderType=HSK63 NCName=T12\npath 0 0 10\npath 50 0 -2\n" +
                "joblist Finishing F-1\njob " + secondJob + "\ntool Insert {2F1D3C4B-0000-4000-8000-00000000000B}\npath 0 0 5\n");
            ApplicationClass.OpenDocument(_document);
        }

        /// <summary>Runs the action, closing every message box it shows; returns their texts.</summary>
        static List<string> Messages(Action action)
        {
            var messages = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // The last visible modal form is the open message box. Its text is read from the
                // non-public msgbox_text field, and closing it lets the action go on.
                Form box = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (box == null) return;
                messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            };
            timer.Start();
            // The timer is disposed even if the action throws, so no later tick touches another
            // test's forms.
            try { action(); }
            finally { timer.Dispose(); }
            return messages;
        }

        /// <summary>
        /// Execute takes its uuids argument by reference, so the optional parameter is passed as
        /// that variable.
        /// </summary>
        static void Execute(string functionId, object uuids = null) => new StartClass().Execute("tests", functionId, ref uuids);

        [Fact]
        public void Execute_calculates_every_job_list_and_adds_each_nc_file_to_the_simulator()
        {
            Open("Contour");
            string output = Simulator.Capture(() => Assert.Empty(Messages(() => Execute("valsaTo"))));
            Assert.Contains("Pocket.nc", output);
            Assert.Contains("Contour.nc", output);
            // The NC files go to an NC folder beside the document, and the second path point
            // (50,0,-2) appears as a G1 move.
            Assert.Contains("G1 X50 Y0 Z-2", File.ReadAllText(Path.Combine(_dir, "NC", "Pocket.nc")));
            Assert.True(new StartClass().CanBeDestroyed());
        }

        [Fact]
        public void Without_the_api_licence_the_retries_show_its_message()
        {
            Open("Contour");
            // The flag is cleared after opening, so only the add-in's own calls meet the missing
            // licence.
            ApplicationClass.Licensed = false;
            List<string> messages = Messages(() => Execute("valsaTo"));
            Assert.StartsWith("No license Code found.\n", messages[0]);
        }

        [Fact]
        public void Another_function_id_warns_and_any_event_lets_the_addin_go()
        {
            Assert.Contains("->other<-", Messages(() => Execute("other")).Single());
            // The flag is static, so it is cleared directly, and DocumentDeactivated must set it
            // back.
            StartClass._bCanBeDestroyed = false;
            new StartClass().DocumentDeactivated("document.txt");
            Assert.True(new StartClass().CanBeDestroyed());
        }

        List<string> Diagnose()
        {
            using (var form = new mainForm(new JALBETRA.selsaNix.API.Application()))
            {
                // The form is shown and the list read while it is still open; using disposes it
                // afterwards.
                form.Show();
                ((Button)form.Controls.Find("btnCollectInfo", true).Single()).PerformClick();
                return ((ListBox)form.Controls.Find("listBoxCollectedInfo", true).Single()).Items.Cast<string>().ToList();
            }
        }

        [Fact]
        public void The_diagnostic_lists_tools_contours_and_colours_and_generates_nc_when_all_jobs_run()
        {
            Open("Contour");
            List<string> lines = Diagnose();
            Assert.Contains(" ---   Tool property Number = 3", lines);
            Assert.Contains(" ---   Tool property HolderType = HSK63", lines);
            Assert.Contains(" ---   Tool property NCName = T12", lines);
            Assert.Contains("1. moveTo - x=0, y=0 - flags=reportable", lines);
            Assert.Contains("4. arc+ - x=5, y=1 - flags=cuttingArea", lines);
            Assert.Contains("Given tool is not a milling tool.", lines);
            // 65793 is 0x010101, one in each of its three low bytes, and is shown as
            // rgb=001,001,001.
            Assert.Contains("BACKGROUND_COLOR = rgb=001,001,001", lines);
            Assert.Contains(lines, l => l.StartsWith("Generated file: "));
        }

        [Fact]
        public void The_diagnostic_stops_before_nc_when_a_job_list_has_errors()
        {
            Open("Contour error");
            List<string> lines = Diagnose();
            Assert.Contains(lines, l => l.StartsWith(" *ERROR* - Job List: Finishing"));
            Assert.Contains(lines, l => l.StartsWith(" *ERROR* - Job: Contour  - POF status is NOT UpToDate"));
            // With a job list in error, the diagnostic reports the errors and generates no file.
            Assert.DoesNotContain(lines, l => l.StartsWith("Generated file: "));
        }
    }
}
