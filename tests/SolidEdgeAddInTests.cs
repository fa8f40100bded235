using System;
using System.IO;
using System.Windows.Forms;
using SolidEdgeFramework;

namespace Tests
{
    /// <summary>A Solid Edge add-in as the host runner joins it, on a part file in the test's own folder;
    /// the user's settings file is kept and starts empty.</summary>
    public abstract class SolidEdgeAddInTests : IDisposable
    {
        static readonly string SettingsFile = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "RoboDK", "SolidEdge.txt");
        readonly Kept _settings = Kept.File(SettingsFile);
        protected readonly string _dir;
        protected readonly SolidEdgeStandIn.Application _application = new SolidEdgeStandIn.Application();
        protected readonly SolidEdgeStandIn.AddIn _addInObject = new SolidEdgeStandIn.AddIn();
        protected readonly ISolidEdgeAddIn _addin;
        protected readonly SolidEdgeDocument _document;
        protected readonly string _connected;

        /// <summary>Connects the add-in; the settings action saves what a user saved before (in the folder it gets).</summary>
        protected SolidEdgeAddInTests(string name, ISolidEdgeAddIn addin, Action<string> settings = null)
        {
            _dir = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"));
            _addin = addin;
            Directory.CreateDirectory(_dir);
            File.Delete(SettingsFile);
            settings?.Invoke(_dir);
            File.WriteAllText(Path.Combine(_dir, "part.txt"), "vertex 0 0 10\nvertex 100 0 10\nedge 10 10 10 90 10 10\nface 0 0 10 0 0 1\nface 100 0 0 1 0 0\nsketch 10\nsketchline 10 40 90 40\n");
            _document = _application.Open(Path.Combine(_dir, "part.txt"));
            _connected = Simulator.Capture(() => Program.Connect(_application, _document, _addInObject, _addin));
        }

        public void Dispose()
        {
            Simulator.Capture(() => Program.Disconnect(_document, _addInObject, _addin));
            _settings.Dispose();
            Directory.Delete(_dir, true);
        }

        /// <summary>The ribbon command id an action names.</summary>
        protected abstract int CommandId(string action);

        protected string Do(params string[] actions) => Simulator.Capture(() =>
        {
            foreach (string action in actions)
            {
                string[] words = action.Split(':');
                if (words[0] == "pick") _application.Pick(words[1], int.Parse(words[2]));
                else if (words[0] == "enter") _application.Key((short)Keys.Enter);
                else if (words[0] == "esc") _application.Escape();
                else if (words[0] == "ctrl") _application.Key((short)Keys.ControlKey, words[1] == "down", words[1] == "up");
                else Program.Command(_addInObject, _application, CommandId(action));
            }
        });
    }
}
