// Stand-in for Solid Edge as a host: the application with one part document read from a text file,
// the add-in object with its command bars and EdgeBar, event sources with connection points, the
// add-ins' pick command and its mouse, highlight sets, coordinate systems, and the geometry the
// add-ins query (vertices, straight edges, planar faces, 2D sketch lines on a sketch plane). Lengths
// in the API are metres; the part file is in millimetres:
//   vertex X Y Z                   a vertex
//   edge X1 Y1 Z1 X2 Y2 Z2         a straight edge
//   face PX PY PZ NX NY NZ         a planar face through P with normal N
//   sketch Z                       the sketch plane (parallel to XY at height Z) of the lines after it
//   sketchline X1 Y1 X2 Y2         a line of that sketch
// An assembly file starts with the line "assembly" and places parts:
//   occurrence PARTFILE X Y Z       the part (path relative to the assembly) moved by X Y Z
// A pick in an assembly hands on a reference to the occurrence's entity, with its matrix.
// What Solid Edge shows or does is printed as "[Solid Edge] ..." lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using SolidEdgeFramework;

namespace SolidEdgeStandIn
{
    /// <summary>An event source: sinks advise on the connection point of their event interface.</summary>
    public class EventSource : IConnectionPointContainer
    {
        private readonly Dictionary<Guid, ConnectionPoint> _points;

        protected EventSource(params Type[] interfaces) => _points = interfaces.ToDictionary(t => t.GUID, t => new ConnectionPoint(this, t.GUID));

        /// <summary>
        /// Enumeration throws here, while a COM connection point container hands back an enumerator
        /// over its points.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();

        /// <summary>
        /// An interface with no connection point here throws KeyNotFoundException, while a COM
        /// container returns CONNECT_E_NOCONNECTION, which .NET raises as a COMException.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) => ppCP = _points[riid];

        public IEnumerable<T> Sinks<T>() => _points[typeof(T).GUID].Sinks.Values.Cast<T>().ToArray();

        internal static void Print(string message) => Console.WriteLine("[Solid Edge] " + message);
    }

    public class ConnectionPoint : IConnectionPoint
    {
        private readonly IConnectionPointContainer _container;
        private readonly Guid _interface;
        private int _next;
        internal readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();

        public ConnectionPoint(IConnectionPointContainer container, Guid iid) { _container = container; _interface = iid; }

        public void Advise(object pUnkSink, out int pdwCookie) => Sinks.Add(pdwCookie = ++_next, pUnkSink);
        /// <summary>
        /// An unknown cookie is silently ignored here, while a COM connection point returns
        /// CONNECT_E_NOCONNECTION for it.
        /// </summary>
        public void Unadvise(int dwCookie) => Sinks.Remove(dwCookie);
        public void GetConnectionInterface(out Guid pIID) => pIID = _interface;
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = _container;
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
    }

    public class Environment : SolidEdgeFramework.Environment
    {
        public Environment(string name, string catid) { Name = name; CATID = catid; }
        public string Name { get; }
        public string CATID { get; }
    }

    public class Environments : SolidEdgeFramework.Environments
    {
        /// <summary>
        /// Only the Part and Assembly environments exist in this stub, while Solid Edge has many
        /// more, such as Draft and Sheet Metal.
        /// </summary>
        internal readonly List<Environment> All = new List<Environment> { new Environment("Part", "{26618395-09D6-11d1-BA07-080036230602}"), new Environment("Assembly", "{26618398-09D6-11D1-BA07-080036230602}") };
        public SolidEdgeFramework.Environment Item(object Index) => All.First(e => e.Name == (string)Index);
        public IEnumerator GetEnumerator() => All.GetEnumerator();
    }

    public class SelectSet : SolidEdgeFramework.SelectSet
    {
        internal readonly List<object> Items = new List<object>();
        public int Count => Items.Count;
        public object Item(object Index) => Items[(int)Index - 1];
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public class Application : EventSource, SolidEdgeFramework.Application
    {
        internal Command Active;

        public Application() : base(typeof(ISEApplicationEvents), typeof(ISEApplicationEventsEx), typeof(ISEApplicationEventsEx2), typeof(ISEFeatureLibraryEvents)) { }

        public SolidEdgeDocument Open(string file)
        {
            file = Path.GetFullPath(file);
            return (SolidEdgeDocument)(ActiveDocument = File.ReadLines(file).FirstOrDefault() == "assembly" ? (object)new AssemblyDocument(file) : new PartDocument(file));
        }

        public object ActiveDocument { get; private set; }
        /// <summary>
        /// One fixed window is returned whichever document is open, unlike Solid Edge, which gives
        /// the window of the active document.
        /// </summary>
        public object ActiveWindow { get; } = new Window();
        public SolidEdgeFramework.SelectSet ActiveSelectSet { get; } = new SelectSet();
        public string ActiveEnvironment => ActiveDocument is AssemblyDocument ? "Assembly" : "Part";
        public SolidEdgeFramework.Environments Environments { get; } = new Environments();
        /// <summary>
        /// The version is fixed in this stub, while Solid Edge reports the version that is running.
        /// </summary>
        public string Version => "220.0";
        /// <summary>
        /// The command flags are ignored here.
        /// </summary>
        public SolidEdgeFramework.Command CreateCommand(int CommandFlags) => new Command(this);

        /// <summary>The user's click on an entity while a command runs.</summary>
        public void Pick(string kind, int number)
        {
            var entities = ActiveDocument is AssemblyDocument assembly
                ? assembly.All.SelectMany(o => ((PartDocument)o.PartDocument).Entities.Select(e => (e.Kind, Entity: (object)new Reference(o, e.Entity))))
                : ((PartDocument)ActiveDocument).Entities;
            object entity = entities.Where(e => e.Kind == kind).ElementAt(number - 1).Entity;
            if (Active != null && !Active.Mouse.Locates(kind))
            {
                Print($"pick {kind} {number}: not located");
                return;
            }
            Print($"pick {kind} {number}");
            foreach (ISEMouseEvents sink in Active?.Mouse.Sinks<ISEMouseEvents>() ?? new ISEMouseEvents[0])
                sink.MouseClick(1, 0, 0, 0, 0, null, 0, entity);
        }

        /// <summary>A key the user presses (down, and up unless held) while a command runs; Enter also
        /// comes as the character 13.</summary>
        public void Key(short key, bool held = false, bool release = false)
        {
            foreach (DISECommandEvents sink in Active?.Sinks<DISECommandEvents>() ?? new DISECommandEvents[0])
            {
                short code = key, ascii = 13;
                if (!release) sink.KeyDown(ref code, 0);
                if (!release && key == 13) sink.KeyPress(ref ascii);
                if (!held) sink.KeyUp(ref code, 0);
            }
        }

        /// <summary>Esc: the running command ends and says so.</summary>
        public void Escape()
        {
            Command command = Active;
            Active = null;
            foreach (DISECommandEvents sink in command?.Sinks<DISECommandEvents>() ?? new DISECommandEvents[0])
                sink.Terminate();
        }
    }

    public class Mouse : EventSource, SolidEdgeFramework.Mouse
    {
        internal readonly List<seLocateFilterConstants> Filter = new List<seLocateFilterConstants>();
        public Mouse() : base(typeof(ISEMouseEvents)) { }
        public bool EnabledMove { get; set; }
        public int LocateMode { get; set; }
        public int ScaleMode { get; set; }
        public int WindowTypes { get; set; }

        /// <summary>Whether a click on an entity of the kind locates it, by the locate filter.</summary>
        internal bool Locates(string kind) => Filter.Count == 0 || Filter.Contains(seLocateFilterConstants.seLocateAll)
            || Filter.Contains(kind == "vertex" ? seLocateFilterConstants.seLocateVertex : kind == "face" ? seLocateFilterConstants.seLocateFace : seLocateFilterConstants.seLocateEdge);
        public void AddToLocateFilter(seLocateFilterConstants Filter) => this.Filter.Add(Filter);
        public void ClearLocateFilter() => Filter.Clear();
    }

    public class Command : EventSource, SolidEdgeFramework.Command
    {
        private readonly Application _application;
        private bool _done;

        public Command(Application application) : base(typeof(DISECommandEvents)) => _application = application;

        public Mouse Mouse { get; } = new Mouse();
        SolidEdgeFramework.Mouse SolidEdgeFramework.Command.Mouse => Mouse;

        /// <summary>The command ends when its owner says it is done.</summary>
        public bool Done
        {
            get => _done;
            set
            {
                _done = value;
                if (value && _application.Active == this)
                    _application.Active = null;
            }
        }

        /// <summary>Starting a command ends the one running.</summary>
        public void Start()
        {
            _application.Escape();
            _application.Active = this;
        }
    }

    public class View : SolidEdgeFramework.View
    {
        /// <summary>
        /// Update does nothing and the event properties give null in this stub, while Solid Edge
        /// redraws the view and hands out its event sources.
        /// </summary>
        public void Update() { }
        public object ViewEvents => null;
        public object DisplayEvents => null;
        public object GLDisplayEvents => null;

        /// <summary>
        /// The model range is always an empty box at the origin here, not the extent of the model.
        /// </summary>
        public void GetModelRange(out double pdLowX, out double pdLowY, out double pdLowZ, out double pdHighX, out double pdHighY, out double pdHighZ) =>
            pdLowX = pdLowY = pdLowZ = pdHighX = pdHighY = pdHighZ = 0;
    }

    public class Window : SolidEdgeFramework.Window
    {
        public string Caption { get; set; } = "part";
        public int Height { get; set; } = 600;
        /// <summary>
        /// Both handles are the constant 1 and Parent is null here, not real window handles.
        /// </summary>
        public int hWnd => 1;
        public int Left { get; set; }
        public object Parent => null;
        public int Top { get; set; }
        public int Width { get; set; } = 800;
        public SolidEdgeFramework.View View { get; } = new View();
        public int DrawHwnd => 1;
    }

    public class CommandBarButton : SolidEdgeFramework.CommandBarButton
    {
        public SeButtonStyle Style { get; set; }
    }

    /// <summary>The add-in as Solid Edge holds it: its command bars and EdgeBar pages.</summary>
    public class AddIn : EventSource, SolidEdgeFramework.AddIn, ISEAddInEx2, ISolidEdgeBarEx
    {
        private int _pages;
        public readonly Dictionary<int, string> Commands = new Dictionary<int, string>();

        public AddIn() : base(typeof(ISEAddInEventsEx2), typeof(ISEAddInEdgeBarEventsEx)) { }

        public string Description { get; set; } = "";
        public int GuiVersion { get; set; }

        /// <summary>
        /// Only each command's ID and its caption are kept, the caption being the second
        /// newline-separated part of its name. The resource file, bitmap IDs and button styles are
        /// ignored and no ribbon is built, and a name without a newline throws
        /// IndexOutOfRangeException in this stub.
        /// </summary>
        public void SetAddInInfoEx2(string ResourceFilename, string EnvironmentCatID, string CategoryName, int IDColorBitmapMedium, int IDColorBitmapLarge, int IDMonochromeBitmapMedium, int IDMonochromeBitmapLarge, int NumberOfCommands, ref Array CommandNames, ref Array CommandIDs, ref Array CommandButtonStyles)
        {
            for (int i = 0; i < NumberOfCommands; i++)
            {
                int id = (int)CommandIDs.GetValue(i);
                string caption = ((string)CommandNames.GetValue(i)).Split('\n')[1];
                Commands[id] = caption;
                Print($"ribbon {CategoryName.Replace("\n", "/")}: command {id} '{caption}'");
            }
        }

        /// <summary>
        /// The arguments are ignored and the new button belongs to no command bar, so nothing is
        /// shown.
        /// </summary>
        public SolidEdgeFramework.CommandBarButton AddCommandBarButton(string EnvCatID, string CommandBarName, int CommandID) => new CommandBarButton();

        public int AddPageEx2(object theDocument, string ResourceFilename, int Index, int nBitmapID, string Tooltip, string Title, string Caption, int nOptions, object Direction, object InitialWidth, object InitialHeight)
        {
            Print($"EdgeBar page '{Title}' added for {((SolidEdgeDocument)theDocument).Name}");
            // The value returned counts pages from 1 and is not a window handle, unlike the one
            // Solid Edge returns.
            return ++_pages;
        }

        /// <summary>
        /// Removing a page only prints the message, because no page window exists.
        /// </summary>
        public void RemovePage(object theDocument, int hWnd, int nOptions) => Print($"EdgeBar page {hWnd} removed");
    }

    public class HighlightSet : SolidEdgeFramework.HighlightSet
    {
        private readonly HighlightSets _owner;
        public readonly List<object> Items = new List<object>();
        public HighlightSet(HighlightSets owner) => _owner = owner;
        public int Color { get; set; }
        public void AddItem(object Item) => Items.Add(Item);
        /// <summary>
        /// Draw and ClearTransform do nothing here, and Color is stored but never shown.
        /// </summary>
        public void Draw() { }
        public void ClearTransform() { }
        public void RemoveAll() => Items.Clear();
        public void Delete() => _owner.All.Remove(this);
    }

    public class HighlightSets : SolidEdgeFramework.HighlightSets
    {
        public readonly List<HighlightSet> All = new List<HighlightSet>();

        public SolidEdgeFramework.HighlightSet Add()
        {
            var set = new HighlightSet(this);
            All.Add(set);
            return set;
        }

        public IEnumerator GetEnumerator() => All.GetEnumerator();
    }

    /// <summary>A solid's body: every entity of the part belongs to it.</summary>
    public class Body { }

    public class Vertex : SolidEdgeGeometry.Vertex
    {
        internal readonly double[] Point;
        public Vertex(double[] point, Body body) { Point = point; Body = body; }
        public void GetPointData(ref Array Point) => Point = (double[])this.Point.Clone();
        public object Body { get; }
    }

    /// <summary>A straight edge; its parameter is the length along it (m).</summary>
    public class Edge : SolidEdgeGeometry.Edge
    {
        private readonly Vertex _start, _end;

        public Edge(Vertex start, Vertex end, Body body) { _start = start; _end = end; Body = body; }

        public object StartVertex => _start;
        public object Body { get; }
        private double Length => Math.Sqrt(_start.Point.Zip(_end.Point, (a, b) => (a - b) * (a - b)).Sum());

        /// <summary>Points within the chord tolerance: a straight edge needs only its ends.</summary>
        public void GetStrokeData(double Tolerance, out int StrokeCount, ref Array Points, ref Array Params)
        {
            StrokeCount = 2;
            Points = _start.Point.Concat(_end.Point).ToArray();
            Params = new[] { 0, Length };
        }

        public void GetEndPoints(ref Array StartPoint, ref Array EndPoint)
        {
            StartPoint = (double[])_start.Point.Clone();
            EndPoint = (double[])_end.Point.Clone();
        }

        public void GetParamExtents(out double MinParam, out double MaxParam)
        {
            MinParam = 0;
            MaxParam = Length;
        }
    }

    /// <summary>A planar face through an origin with a unit normal; parameters are coordinates on it.</summary>
    public class Face : SolidEdgeGeometry.Face
    {
        internal readonly double[] Origin, Normal;
        private readonly double[] _u, _v;

        public Face(double[] origin, double[] normal, Body body)
        {
            double length = Math.Sqrt(normal.Sum(n => n * n));
            Origin = origin;
            Normal = normal.Select(n => n / length).ToArray();
            double[] other = Math.Abs(Normal[0]) < 0.9 ? new double[] { 1, 0, 0 } : new double[] { 0, 1, 0 };
            _u = Unit(Cross(Normal, other));
            _v = Cross(Normal, _u);
            Body = body;
        }

        public object Body { get; }

        internal double[] Closest(double[] p)
        {
            double h = Dot(Minus(p, Origin), Normal);
            return new[] { p[0] - h * Normal[0], p[1] - h * Normal[1], p[2] - h * Normal[2] };
        }

        public void GetNormal(int NumParams, ref Array Params, ref Array Normals) =>
            Normals = Enumerable.Range(0, NumParams).SelectMany(i => Normal).ToArray();

        // Nothing calls it here.
        public void GetPointAtParam(int NumParams, ref Array Params, ref Array Points) => throw new NotSupportedException();

        /// <summary>
        /// GuessParams, MaxDeviations and Flags are neither read nor set in this stub.
        /// </summary>
        public void GetParamAtPoint(int NumPoints, ref Array Points, ref Array GuessParams, ref Array MaxDeviations, ref Array Params, ref Array Flags)
        {
            double[] p = (double[])Points;
            Params = Enumerable.Range(0, NumPoints).SelectMany(i =>
            {
                double[] d = Minus(p.Skip(3 * i).Take(3).ToArray(), Origin);
                return new[] { Dot(d, _u), Dot(d, _v) };
            }).ToArray();
        }

        internal static double Dot(double[] a, double[] b) => a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
        internal static double[] Minus(double[] a, double[] b) => new[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };
        static double[] Cross(double[] a, double[] b) => new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
        static double[] Unit(double[] a) { double l = Math.Sqrt(Dot(a, a)); return a.Select(x => x / l).ToArray(); }
    }

    /// <summary>A sketch on a plane parallel to XY.</summary>
    public class Profile : SolidEdgePart.Profile
    {
        private readonly double _z;
        public Profile(double z) => _z = z;
        public object Plane { get; set; } = new object();

        public void Convert2DCoordinate(double x2d, double y2d, out double x3d, out double y3d, out double z3d)
        {
            x3d = x2d;
            y3d = y2d;
            z3d = _z;
        }
    }

    public class Line2d : SolidEdgeFrameworkSupport.Line2d
    {
        private readonly double[] _ends;
        public Line2d(Profile profile, PartDocument document, double[] ends) { Parent = profile; Document = document; _ends = ends; }
        public object Parent { get; }
        public object Document { get; }
        public int KeyPointCount => 2;

        public void GetKeyPoint(int Index, out double x, out double y, out double z, out KeyPointType KeypointType, out int HandleType)
        {
            x = _ends[2 * Index];
            y = _ends[2 * Index + 1];
            z = 0;
            KeypointType = Index == 0 ? KeyPointType.igKeyPointStart : KeyPointType.igKeyPointEnd;
            HandleType = 0;
        }
    }

    /// <summary>A coordinate system feature; its axes stand at its origin. Once deleted it cannot be used.</summary>
    public class CoordinateSystem : SolidEdgePart.CoordinateSystem
    {
        private readonly CoordinateSystems _owner;
        internal double[] Origin = new double[3];
        internal bool Deleted;

        public CoordinateSystem(CoordinateSystems owner) => _owner = owner;

        public void SetOrientation(object XOffset, object YOffset, object ZOffset, object XRotation, object YRotation, object ZRotation)
        {
            if (Deleted)
                throw new InvalidOperationException("the coordinate system was deleted");
            // Only the offsets are kept and the rotations are ignored, so the axes never turn.
            Origin = new[] { Convert.ToDouble(XOffset), Convert.ToDouble(YOffset), Convert.ToDouble(ZOffset) };
        }

        /// <summary>
        /// Every axis type gives the same zero-length edge at the origin, with no direction and a
        /// new object on each call, while Solid Edge gives the chosen axis.
        /// </summary>
        public object this[SolidEdgePart.CoordinateSystemFeatureConstants AxisType] => Deleted ? throw new InvalidOperationException("the coordinate system was deleted") : new Edge(new Vertex(Origin, null), new Vertex(Origin, null), null);

        public void Delete()
        {
            Deleted = true;
            _owner.All.Remove(this);
        }
    }

    public class CoordinateSystems : SolidEdgePart.CoordinateSystems
    {
        public readonly List<CoordinateSystem> All = new List<CoordinateSystem>();
        public SolidEdgePart.CoordinateSystem Item(object index) => All[(int)index - 1];

        /// <summary>
        /// All the arguments are ignored, so a new system stands at the origin until SetOrientation
        /// moves it, unlike Solid Edge, which places it at the given offsets.
        /// </summary>
        public SolidEdgePart.CoordinateSystem Add(object XOffset, object YOffset, object ZOffset, object XRotation, object YRotation, object ZRotation, object RotateRelativeToParent)
        {
            var system = new CoordinateSystem(this);
            All.Add(system);
            return system;
        }

        public IEnumerator GetEnumerator() => All.GetEnumerator();
    }

    public class PartDocument : SolidEdgeDocument, SolidEdgePart.PartDocument
    {
        internal readonly List<(string Kind, object Entity)> Entities = new List<(string, object)>();
        private readonly string _file;
        private readonly HighlightSets _highlightSets = new HighlightSets();

        public PartDocument(string file)
        {
            _file = file;
            Name = Path.GetFileName(file);
            var body = new Body();
            Profile profile = new Profile(0);
            foreach (string line in File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                double[] m = words.Skip(1).Select(w => double.Parse(w, CultureInfo.InvariantCulture) / 1000).ToArray();
                switch (words[0])
                {
                    case "vertex": Entities.Add((words[0], new Vertex(m, body))); break;
                    case "edge": Entities.Add((words[0], new Edge(new Vertex(m.Take(3).ToArray(), body), new Vertex(m.Skip(3).ToArray(), body), body))); break;
                    case "face": Entities.Add((words[0], new Face(m.Take(3).ToArray(), m.Skip(3).ToArray(), body))); break;
                    case "sketch": profile = new Profile(m[0]); break;
                    case "sketchline": Entities.Add((words[0], new Line2d(profile, this, m))); break;
                    default: throw new FormatException("unknown line in " + file + ": " + line);
                }
            }
        }

        public string Name { get; set; }
        public DocumentTypeConstants Type => DocumentTypeConstants.igPartDocument;
        /// <summary>
        /// DocumentEvents is null here rather than an event source, so no document events can be
        /// advised on.
        /// </summary>
        public object DocumentEvents => null;
        public bool InPlaceActivated => false;
        public HighlightSets HighlightSets => _highlightSets;
        SolidEdgeFramework.HighlightSets SolidEdgeDocument.HighlightSets => _highlightSets;
        SolidEdgeFramework.HighlightSets SolidEdgePart.PartDocument.HighlightSets => _highlightSets;
        public SolidEdgePart.CoordinateSystems CoordinateSystems { get; } = new CoordinateSystems();

        /// <summary>Saves a copy in the format the extension names: here, the part's own description.</summary>
        public void SaveAs(string NewName, object IsATemplate, object FileFormat, object ReadOnlyEnforced, object ReadOnlyRecommended, object newstatus, object CreateBackup, object UpdateLinkInContainer, object UpdateAllLinksInContainer)
        {
            File.Copy(_file, NewName, true);
            EventSource.Print("saved a copy as " + NewName);
        }

        /// <summary>The distance from a vertex or an axis (at its coordinate system's origin) to a face.</summary>
        public void MinimumDistance(object Element1, object Element2, out double Distance, ref Array Point1, ref Array Point2)
        {
            double[] from = Element1 is Edge axis ? ((Vertex)axis.StartVertex).Point : ((Vertex)Element1).Point;
            // The face counts as its whole unbounded plane, so the closest point can lie outside
            // the face. Solid Edge instead measures to the bounded face.
            double[] to = ((Face)Element2).Closest(from);
            Point1 = from;
            Point2 = to;
            double[] d = Face.Minus(from, to);
            Distance = Math.Sqrt(Face.Dot(d, d));
        }
    }

    /// <summary>An entity of an occurrence, seen from the assembly: its matrix moves the part.</summary>
    public class Reference : SolidEdgeFramework.Reference
    {
        private readonly Occurrence _occurrence;

        public Reference(Occurrence occurrence, object entity) { _occurrence = occurrence; Object = entity; }

        public object Object { get; }
        public object Parent => _occurrence;

        /// <summary>The 4x4 matrix by columns (m).</summary>
        public void GetMatrix(ref Array Matrix) =>
            Matrix = new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, _occurrence.Offset[0], _occurrence.Offset[1], _occurrence.Offset[2], 1 };
    }

    public class Occurrence : SolidEdgeAssembly.Occurrence
    {
        internal readonly double[] Offset;

        public Occurrence(AssemblyDocument assembly, PartDocument part, double[] offset) { TopLevelDocument = assembly; PartDocument = part; Offset = offset; }

        public object PartDocument { get; }
        public SolidEdgeAssembly.AssemblyDocument TopLevelDocument { get; }
    }

    public class AssemblyDocument : SolidEdgeDocument, SolidEdgeAssembly.AssemblyDocument, SolidEdgeAssembly.Occurrences
    {
        private readonly string _file;
        private readonly HighlightSets _highlightSets = new HighlightSets();
        internal readonly List<Occurrence> All = new List<Occurrence>();

        public AssemblyDocument(string file)
        {
            _file = file;
            Name = Path.GetFileName(file);
            foreach (string[] words in File.ReadAllLines(file).Skip(1).Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)).Where(w => w.Length == 5 && w[0] == "occurrence"))
                All.Add(new Occurrence(this, new PartDocument(Path.Combine(Path.GetDirectoryName(file), words[1])), words.Skip(2).Select(w => double.Parse(w, CultureInfo.InvariantCulture) / 1000).ToArray()));
        }

        public string Name { get; set; }
        public DocumentTypeConstants Type => DocumentTypeConstants.igAssemblyDocument;
        public object DocumentEvents => null;
        public bool InPlaceActivated => false;
        public HighlightSets HighlightSets => _highlightSets;
        SolidEdgeFramework.HighlightSets SolidEdgeDocument.HighlightSets => _highlightSets;
        SolidEdgeFramework.HighlightSets SolidEdgeAssembly.AssemblyDocument.HighlightSets => _highlightSets;
        public SolidEdgePart.CoordinateSystems CoordinateSystems { get; } = new CoordinateSystems();
        public SolidEdgeAssembly.Occurrences Occurrences => this;
        public int Count => All.Count;
        public SolidEdgeAssembly.Occurrence Item(object Index) => All[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => All.GetEnumerator();

        public object CreateReference(SolidEdgeAssembly.Occurrence Occurrence, object Entity) => new Reference((Occurrence)Occurrence, Entity);

        public void SaveAs(string NewName, object IsATemplate, object FileFormat, object ReadOnlyEnforced, object ReadOnlyRecommended, object newstatus, object CreateBackup, object UpdateLinkInContainer, object UpdateAllLinksInContainer)
        {
            File.Copy(_file, NewName, true);
            EventSource.Print("saved a copy as " + NewName);
        }
    }
}
