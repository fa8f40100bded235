// Stand-in for the CAM host behind JALBETRA.selsaNix.API: the Application coclass, and a host with
// one active document read from a small text file (OpenDocument). The API licence stays in force:
// `new Application()` answers "No license Code found" (HRESULT 0x89000002) until it is granted.
// Document file lines ('#' starts a comment; paths are relative to the file's folder):
//   tooldb FILE                      the tool database (ToolDatabaseURL)
//   joblist NAME UUID                a job list
//   job NAME [warning|error]         a job of the last list; Run leaves an "error" job not up to date
//   tool NAME UUID [PROPERTY=VALUE ...]   the last job's tool
//   path X Y Z                       a point of the last job's tool path (mm)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace JALBETRA.selsaNix.API
{
    [ComImport, Guid("85AB85D1-A1CF-4150-A76A-B7AA61E72FB1"), CoClass(typeof(ApplicationClass))]
    public interface Application : IApplication
    {
    }

    public static class JoblistStatus
    {
        public const short jlStatusOK = 1;
        public const short jlStatusHasWarnings = 2;
        public const short jlStatusHasErrors = 3;
    }

    public static class JobPOFStatus
    {
        public const short jobPOFStatusNotCalculated = 0;
        public const short jobPOFStatusUpToDate = 1;
    }

    public class ApplicationClass : Application
    {
        /// <summary>The host's API licence; only a test's own call grants it.</summary>
        internal static bool Licensed;
        private static Document sActiveDocument;
        private static readonly Dictionary<string, string> sProperties = new Dictionary<string, string>();

        public ApplicationClass()
        {
            if (!Licensed)
                throw new COMException("No license Code found", unchecked((int) 0x89000002));
        }

        /// <summary>Opens a document file as the host's active document, as a user would.</summary>
        public static void OpenDocument(string file) => sActiveDocument = new Document(Path.GetFullPath(file));

        public IDocument ActiveDocument => sActiveDocument ?? throw new COMException("No Active Document found", unchecked((int) 0x89000003));

        public string GetProperty(string propName) => sProperties.TryGetValue(propName, out string value) ? value : "";

        public void SetProperty(string propName, string propVal) => sProperties[propName] = propVal;

        public IResourceMgr ResourceMgr => new ResourceMgr(sActiveDocument?.Folder ?? Directory.GetCurrentDirectory());

        internal static void Print(string message) => Console.WriteLine("[selsaNix] " + message);
    }

    /// <summary>The host's working space is the folder the document was opened from.</summary>
    internal class ResourceMgr : IResourceMgr
    {
        public ResourceMgr(string folder) => GlobalWorkingSpace = folder;
        public string GlobalWorkingSpace { get; }
    }

    internal class Document : IDocument, IJoblistSet, IJoblists
    {
        private readonly List<Joblist> mJoblists = new List<Joblist>();
        private readonly string mToolDatabase = "";
        internal readonly string Folder;

        public Document(string file)
        {
            Folder = Path.GetDirectoryName(file);
            foreach (string line in File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                string[] words = line.Split((char[]) null, StringSplitOptions.RemoveEmptyEntries);
                switch (words[0])
                {
                    case "tooldb": mToolDatabase = Path.Combine(Folder, words[1]); break;
                    case "joblist": mJoblists.Add(new Joblist(words[1], words[2])); break;
                    case "job": mJoblists.Last().Add(new Job(words[1], words.Length > 2 ? words[2] : "")); break;
                    case "tool": mJoblists.Last().LastJob.Tool = new Tool(words[1], words[2], words.Skip(3)); break;
                    case "path": mJoblists.Last().LastJob.Path.Add(words.Skip(1).Select(double.Parse).ToArray()); break;
                    default: throw new FormatException("unknown line in " + file + ": " + line);
                }
            }
        }

        public IJoblistSet JoblistSet => this;
        public string GetProperty(string propName) => propName == "ProjectDir" ? Folder : "";
        public string ToolDatabaseURL => mToolDatabase;
        public IJoblists Joblists => this;
        public int Count => mJoblists.Count;
        public IJoblist GetItem(int item) => mJoblists[item];

        /// <summary>Calculates every job of the list: jobs marked "error" stay not up to date.</summary>
        public void Run(string UUID)
        {
            Joblist joblist = Find(UUID);
            ApplicationClass.Print($"running job list {joblist.Name}" + (new ApplicationClass().GetProperty("*AUTO_RUN") == "1" ? " (auto run)" : ""));
            foreach (Job job in joblist.All)
                job.POFStatus = job.Mark == "error" ? JobPOFStatus.jobPOFStatusNotCalculated : JobPOFStatus.jobPOFStatusUpToDate;
            joblist.JoblistStatus = joblist.All.Any(j => j.Mark == "error") ? JoblistStatus.jlStatusHasErrors
                : joblist.All.Any(j => j.Mark == "warning") ? JoblistStatus.jlStatusHasWarnings : JoblistStatus.jlStatusOK;
        }

        /// <summary>Writes one NC program per job of the given lists into NC/ beside the document, and a
        /// result file listing them (ncFile := "PATH"), named by the host property NCResultFile.</summary>
        public void CalculateNC(ref object UUIDs)
        {
            string folder = Path.Combine(Folder, "NC");
            Directory.CreateDirectory(folder);
            var result = new List<string>();
            foreach (string uuid in (string[]) UUIDs)
            {
                Joblist joblist = Find(uuid);
                result.Add($"jobList := \"{joblist.Name}\"");
                foreach (Job job in joblist.All)
                {
                    string file = Path.Combine(folder, job.Name + ".nc");
                    File.WriteAllLines(file, job.Program());
                    result.Add($"ncFile := \"{file}\"");
                }
            }
            string resultFile = Path.Combine(folder, "NCResult.txt");
            File.WriteAllLines(resultFile, result);
            new ApplicationClass().SetProperty("NCResultFile", resultFile);
            ApplicationClass.Print($"NC calculated: {result.Count(l => l.StartsWith("ncFile"))} file(s), listed in {resultFile}");
        }

        private Joblist Find(string uuid) => mJoblists.FirstOrDefault(j => j.UUID == uuid) ?? throw new COMException("No Joblist found", unchecked((int) 0x89000006));
    }

    internal class Joblist : IJoblist, IJobs
    {
        internal readonly List<Job> All = new List<Job>();

        public Joblist(string name, string uuid)
        {
            Name = name;
            UUID = uuid;
        }

        internal void Add(Job job) => All.Add(job);
        internal Job LastJob => All.Last();
        public string Name { get; }
        public string UUID { get; }
        public IJobs Jobs => this;
        public short JoblistStatus { get; internal set; }
        public IJob[] GetJobs() => All.ToArray<IJob>();
        public int Count => All.Count;
        public IJob GetItem(int item) => All[item];
    }

    internal class Job : IJob
    {
        internal readonly List<double[]> Path = new List<double[]>();
        internal Tool Tool;
        internal readonly string Mark;

        public Job(string name, string mark)
        {
            Name = name;
            Mark = mark;
        }

        public string Name { get; }
        public short POFStatus { get; internal set; }
        public ITool GetTool() => Tool;

        /// <summary>The job's NC program: the tool, a rapid move to the first point, feed moves through the rest.</summary>
        internal IEnumerable<string> Program()
        {
            yield return $"( {Name}, tool {Tool?.Name ?? "none"} )";
            yield return "T" + (Tool?.GetProperty("Number") is string number && number != "" ? number : "1") + " M6";
            for (int i = 0; i < Path.Count; i++)
                yield return FormattableString.Invariant($"{(i == 0 ? "G0" : "G1")} X{Path[i][0]:0.###} Y{Path[i][1]:0.###} Z{Path[i][2]:0.###}");
            yield return "M30";
        }
    }

    internal class Tool : ITool
    {
        private readonly Dictionary<string, string> mProperties;

        public Tool(string name, string uuid, IEnumerable<string> properties)
        {
            Name = name;
            UUID = uuid;
            mProperties = properties.Select(p => p.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1]);
        }

        public string Name { get; }
        public string UUID { get; }
        public string GetProperty(string propName) => mProperties.TryGetValue(propName, out string value) ? value : "";
    }
}
