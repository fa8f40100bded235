// Stand-in for Mastercam's NET-Hook API (NETHook3_0): the add-in base class, the host's settings,
// message dialog, file export, operation search and posting, working on the part the host runner
// loaded. The host's messages go to stdout prefixed "[Mastercam]" so runs never block.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Mastercam.App.Types
{
    public enum MCamReturn { NoErrors }

    public enum MCamEvent { None }
}

namespace Mastercam.App
{
    using Mastercam.App.Types;

    /// <summary>The class a NET-Hook add-in derives from; the host calls Init once, then its functions.</summary>
    public abstract class NetHook3App
    {
        public abstract MCamReturn Init(int param);
        public abstract MCamReturn Run(int param);
        public abstract MCamReturn Close(int param);
        public abstract MCamReturn Notify(MCamEvent eventFlag);
    }
}

namespace Mastercam.Database
{
    /// <summary>A toolpath operation of the open part: its name, NCI file name, selection and path.</summary>
    public class Operation
    {
        public string Name = "";
        public string NCIName { get; set; } = "";
        public bool Selected;
        public List<double[]> Path = new List<double[]>();

        /// <summary>
        /// Posts the operation into the folder: the intermediate &lt;name&gt;.NCI and the post-processed
        /// &lt;name&gt;.NC, both from the operation's path.
        /// </summary>
        public bool Post(string outputFolder, bool askName, bool writeNc, bool editAfter)
        {
            string name = System.IO.Path.GetFileNameWithoutExtension(NCIName);
            Directory.CreateDirectory(outputFolder);
            var nci = new StringBuilder("(" + Name + ")\n");
            var nc = new StringBuilder("%\n(" + Name + ")\n");
            foreach (double[] p in Path)
            {
                nci.AppendLine(string.Format(CultureInfo.InvariantCulture, "1 {0} {1} {2}", p[0], p[1], p[2]));
                nc.AppendLine(string.Format(CultureInfo.InvariantCulture, "G1 X{0} Y{1} Z{2}", p[0], p[1], p[2]));
            }
            File.WriteAllText(System.IO.Path.Combine(outputFolder, name + ".NCI"), nci.ToString());
            if (writeNc) File.WriteAllText(System.IO.Path.Combine(outputFolder, name + ".NC"), nc + "%\n");
            Console.WriteLine("[Mastercam] Posted '" + Name + "' to " + outputFolder + name);
            return true;
        }
    }

    /// <summary>
    /// The part open in the host, read from the runner's part file:
    /// "units mm|inch", "triangle x y z x y z x y z", "operation NAME NCINAME selected|-",
    /// "path x y z" (a point of the last operation's toolpath).
    /// </summary>
    public static class Part
    {
        public static bool Metric = true;
        public static List<double[]> Triangles = new List<double[]>();
        public static List<Operation> Operations = new List<Operation>();

        public static void Load(string file)
        {
            Triangles.Clear();
            Operations.Clear();
            foreach (string line in File.ReadAllLines(file))
            {
                string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length < 2 || w[0].StartsWith("#")) continue;
                if (w[0] == "units") Metric = w[1] == "mm";
                else if (w[0] == "operation") Operations.Add(new Operation { Name = w[1], NCIName = w[2], Selected = w.Length > 3 && w[3] == "selected" });
                else if (w[0] == "triangle" || w[0] == "path")
                {
                    double[] v = w.Skip(1).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                    if (w[0] == "triangle") Triangles.Add(v);
                    else Operations.Last().Path.Add(v);
                }
            }
        }
    }
}

namespace Mastercam.IO
{
    using Mastercam.Database;

    public static class SettingsManager
    {
        /// <summary>The user's Mastercam folder, with a trailing separator.</summary>
        public static string UserDirectory = System.IO.Path.GetTempPath();

        public static bool Metric => Part.Metric;
    }

    public static class DialogManager
    {
        public static void OK(string message, string title)
        {
            Console.WriteLine("[Mastercam] " + title + ": " + message);
        }
    }

    public static class FileManager
    {
        /// <summary>Saves the open part; an .stl name writes its triangles as ASCII STL.</summary>
        public static bool SaveAs(string fileName)
        {
            if (Part.Triangles.Count == 0) return false;
            var stl = new StringBuilder("solid part\n");
            foreach (double[] t in Part.Triangles)
            {
                stl.AppendLine(" facet normal 0 0 0\n  outer loop");
                for (int i = 0; i < 9; i += 3)
                    stl.AppendLine(string.Format(CultureInfo.InvariantCulture, "   vertex {0} {1} {2}", t[i], t[i + 1], t[i + 2]));
                stl.AppendLine("  endloop\n endfacet");
            }
            File.WriteAllText(fileName, stl + "endsolid part\n");
            Console.WriteLine("[Mastercam] Saved " + fileName);
            return true;
        }
    }
}

namespace Mastercam.Support
{
    using Mastercam.Database;

    public static class SearchManager
    {
        public static Operation[] GetOperations(bool selectedOnly)
        {
            return Part.Operations.Where(o => !selectedOnly || o.Selected).ToArray();
        }
    }
}

// Namespaces the add-in imports; nothing in them is called. A namespace exists only with a type in it.
namespace Mastercam.BasicGeometry { internal static class NamespaceMarker { } }
namespace Mastercam.Database.Types { internal static class NamespaceMarker { } }
namespace Mastercam.Geometry { internal static class NamespaceMarker { } }
namespace Mastercam.GeometryUtility { internal static class NamespaceMarker { } }
namespace Mastercam.MastercamUtility { internal static class NamespaceMarker { } }
