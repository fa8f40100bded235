// Stand-in for the tool-database server behind IxdeVik (005): built with 005's interop sources in
// place of its two COM coclasses. OpenDatabase reads a small tool file, one tool per line:
//   tool GUID milling diameter=D [cornerradius=R] cuttinglength=L length=L shaftdiameter=D
//   tool GUID turning
// (mm; no corner radius is a sharp corner; a milling tool line without a size is a bad line). Objects other than the application answer their interface's calls through ToolDbObject;
// what nobody calls here is not supported.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text.RegularExpressions;

namespace IxdeVik
{
    public class ApplicationClass : IApplication, Application, IVersion
    {
        public int MajorVersion => 15;
        public int MinorVersion => 8;

        public Database OpenDatabase(string bstrUrlOrPathName, uint nFlags = 0) => DatabaseClass.Open(bstrUrlOrPathName);

        // The rest of the server's application interface: nothing calls it here.
        public void SetEnvironmentColor(EnvironmentElement element, uint col) => throw new NotSupportedException();
        public void SetMeasurementSystem(MeasurementSystem mmSystem) => throw new NotSupportedException();
        public void SetEnvironmentValue(string bstrName, string bstrValue) => throw new NotSupportedException();
        public bool IsLicensed(bool bSilent = true) => throw new NotSupportedException();
        public Database CreateDatabase(string urlOrPathName, uint nFlags, Database pMasterDb) => throw new NotSupportedException();
        public void UpdateDatabase(string bstrUrlOrPathName, uint nFlags = 3, string bstrStopQuestionMsg = "0", int parent = 0) => throw new NotSupportedException();
        public void SelectDatabase(out string pbstrURL, out string dbName, int parent = 0) => throw new NotSupportedException();
        public DialogReturnCode ShowDatabase(Database pDb, ref string pbstrSettings, object pInitialObj, ISelectionObserver pObserver, Database pDocumentDB, MeasurementSystem mmSystem = MeasurementSystem.kMeasurementSystemUnknown, int lParent = 0, uint nFlags = 12, string bstrMaterial = "0", string bstrAdaptor = "0") => throw new NotSupportedException();
        public IBrowserDlg CreateBrowserDlg() => throw new NotSupportedException();
        public void SelectNCTool(Database pDb, out INCTool ppTool, ref string pbstrSettings, Database pDocumentDB, object vtAllowedToolTypes, string bstrMaterial = "0", string bstrAdaptor = "0", MeasurementSystem mmSystem = MeasurementSystem.kMeasurementSystemUnknown, int lParent = 0, uint nFlags = 3) => throw new NotSupportedException();
        public void SelectNCTools(Database pDb, ISelectionObserver pObserver, ref string pbstrSettings, Database pDocumentDB, object vtAllowedToolTypes, string bstrMaterial = "0", string bstrAdaptor = "0", MeasurementSystem mmSystem = MeasurementSystem.kMeasurementSystemUnknown, int lParent = 0, uint nFlags = 3) => throw new NotSupportedException();
        public void EditNCTool(INCTool pNCTool, string[] pHiddenCuttingProfileProps, string[] pUsedMaterials, string pDefaultMaterial, uint nFlags, Database pMasterDb, int nParent = 0) => throw new NotSupportedException();
        public IEditNCToolDlg CreateEditNCToolDlg() => throw new NotSupportedException();
        public void ShowMaterials(Database db, int parent = 0) => throw new NotSupportedException();
        public string ShowCoolants(Database db, uint nFlags = 0u, string bstrInitialSelectedCoolants = "0", string bstrAdditionalCoolants = "0", int parent = 0) => throw new NotSupportedException();
        public void SelectDepot(Database db, ref string path, bool leafsOnly = true, int parent = 0) => throw new NotSupportedException();
        public void SetDefaultSelection(ref string pSettings, Guid ObjGuid, Database db) => throw new NotSupportedException();
        public void CreateObjectImage(Database db, System.Guid objId, string pathName, ImageType ImageType, uint imageWidth = 0u, uint imageHeight = 0u, AxisOrientation AxisOrientation = IxdeVik.AxisOrientation.kAxisOrientationVertical, RenderStyle RenderStyle = IxdeVik.RenderStyle.kRenderStyle2D, uint nFlags = 1u, ObjectType objTypeHint = ObjectType.kObjectTypeUnknown, MeasurementSystem mmSystem = MeasurementSystem.kMeasurementSystemUnknown, string pbstrColorTable = "0") => throw new NotSupportedException();
        public object[] Import(Database db, object src, uint nFlags = 0u, int parent = 0) => throw new NotSupportedException();
        public object[] ImportFromFile(Database db, string path, uint nFlags = 0u, int parent = 0, MeasurementSystem mmSystem = MeasurementSystem.kMeasurementSystemUnknown) => throw new NotSupportedException();
        public void ImportCacheDatabase(Database db, string path, int parent = 0) => throw new NotSupportedException();
        public void Export(object src, string path, uint nFlags = 0u, int parent = 0) => throw new NotSupportedException();
    }

    /// <summary>The coclass of Database: a database opened from a tool file.</summary>
    public class DatabaseClass
    {
        internal static Database Open(string file)
        {
            var tools = File.ReadAllLines(file).Select(l => l.Split((char[]) null, StringSplitOptions.RemoveEmptyEntries))
                .Where(w => w.Length >= 3 && w[0] == "tool").ToList();
            return ToolDbObject.Create<Database>(new Dictionary<string, Func<object[], object>>
            {
                ["GetNCTools"] = args =>
                {
                    string condition = (string) args[1];
                    Match match = Regex.Match(condition ?? "", @"^NCTool\.ObjGuid = '([^']*)'$");
                    if (!string.IsNullOrEmpty(condition) && !match.Success)
                        throw new NotSupportedException("condition " + condition);
                    args[0] = NCTools(tools.Where(w => !match.Success || string.Equals(w[1], match.Groups[1].Value, StringComparison.OrdinalIgnoreCase)).ToList());
                    return null;
                }
            });
        }

        private static INCTools NCTools(List<string[]> tools) => ToolDbObject.Create<INCTools>(new Dictionary<string, Func<object[], object>>
        {
            ["get_Count"] = args => (uint) tools.Count,
            ["GetItem"] = args => ToolDbObject.Create<INCTool>(new Dictionary<string, Func<object[], object>>
            {
                ["get_Tool"] = _ => Tool(tools[(int) (uint) args[0]])
            })
        });

        private static ITool Tool(string[] words)
        {
            Dictionary<string, double> size = words.Skip(3).Select(w => w.Split('=')).ToDictionary(p => p[0], p => double.Parse(p[1], CultureInfo.InvariantCulture));
            if (words[2] != "milling")
                return ToolDbObject.Create<ITool>(new Dictionary<string, Func<object[], object>>());
            return ToolDbObject.Create<IMillingTool>(new Dictionary<string, Func<object[], object>> { ["GetToolContour"] = _ => Contour(words[1], size) });
        }

        /// <summary>The tool's half profile from the tip centre up: the cutting edge (flag 2, with the
        /// corner arc when there is a corner radius), then the shaft (flag 1, reportable).</summary>
        private static IPolyline Contour(string guid, Dictionary<string, double> size)
        {
            double Size(string name) => size.TryGetValue(name, out double value) ? value : throw new FormatException("tool " + guid + " has no " + name);
            double r = Size("diameter") / 2, corner = size.TryGetValue("cornerradius", out double radius) ? radius : 0, cutting = Size("cuttinglength"), length = Size("length"), shaft = Size("shaftdiameter") / 2;
            var points = new List<Tuple<PolylinePointType, double, double, uint>>
            {
                Tuple.Create(PolylinePointType.kPolylinePointTypeMoveTo, 0.0, 0.0, 1u),
                Tuple.Create(PolylinePointType.kPolylinePointTypeLineTo, r - corner, 0.0, 2u)
            };
            if (corner > 0)
            {
                points.Add(Tuple.Create(PolylinePointType.kPolylinePointTypeCenter, r - corner, corner, 0u));
                points.Add(Tuple.Create(PolylinePointType.kPolylinePointTypeArcCCW, r, corner, 2u));
            }
            points.Add(Tuple.Create(PolylinePointType.kPolylinePointTypeLineTo, r, cutting, 2u));
            if (shaft != r)
                points.Add(Tuple.Create(PolylinePointType.kPolylinePointTypeLineTo, shaft, cutting, 1u));
            points.Add(Tuple.Create(PolylinePointType.kPolylinePointTypeLineTo, shaft, length, 1u));
            points.Add(Tuple.Create(PolylinePointType.kPolylinePointTypeLineTo, 0.0, length, 1u));
            return ToolDbObject.Create<IPolyline>(new Dictionary<string, Func<object[], object>>
            {
                ["get_Count"] = args => (uint) points.Count,
                ["GetPoint"] = args =>
                {
                    var point = points[(int) (uint) args[0]];
                    args[1] = point.Item1;
                    args[2] = point.Item2;
                    args[3] = point.Item3;
                    args[4] = point.Item4;
                    return null;
                }
            });
        }

    }

    /// <summary>A tool-database object: its interface's calls are answered by name from a table of
    /// members (which may set the out arguments); a call the table lacks is not supported.</summary>
    internal class ToolDbObject : RealProxy
    {
        private readonly Dictionary<string, Func<object[], object>> mMembers;

        private ToolDbObject(Type type, Dictionary<string, Func<object[], object>> members) : base(type) => mMembers = members;

        public static T Create<T>(Dictionary<string, Func<object[], object>> members) => (T) new ToolDbObject(typeof(T), members).GetTransparentProxy();

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage) message;
            if (!mMembers.TryGetValue(call.MethodName, out Func<object[], object> member))
                return new ReturnMessage(new NotSupportedException(call.MethodBase.DeclaringType.Name + "." + call.MethodName), call);
            object[] args = call.Args;
            try
            {
                object result = member(args);
                return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            }
            catch (Exception e)
            {
                return new ReturnMessage(e, call);
            }
        }
    }
}
