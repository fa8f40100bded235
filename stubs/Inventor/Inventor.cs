// Stand-in for Autodesk Inventor's API (namespace Inventor) and host: an application with one active
// part document read from a text file, the command manager with button definitions, interactions and
// the CAM post command, the ribbon and dockable windows, highlight sets, transient objects and
// geometry, and the STL translator. API lengths are centimetres; the part file is in millimetres:
//   units mm|cm|in                 the document's length units
//   vertex X Y Z                   a vertex
//   edge X1 Y1 Z1 X2 Y2 Z2         a straight edge between two vertices
//   face PX PY PZ NX NY NZ         a planar face through P with normal N
//   sketchpoint X Y Z              a 3D sketch point
//   sketchline X1 Y1 Z1 X2 Y2 Z2   a 3D sketch line
//   triangle X1 Y1 Z1 X2 Y2 Z2 X3 Y3 Z3   a facet of the part's mesh (for STL export)
//   toolpath X Y Z                 a point of the part's CAM toolpath (for the post-processor)
// The host's messages and status text print as "[Inventor] ..." lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace Inventor
{
    public enum UnitsTypeEnum { kCentimeterLengthUnits, kMillimeterLengthUnits, kInchLengthUnits }
    public enum CommandTypesEnum { kNonShapeEditCmdType }
    public enum ButtonDisplayEnum { kDisplayTextInLearningMode }
    public enum DockingStateEnum { kFloat, kDockLeft, kDockRight, kDockTop, kDockBottom }
    public enum SelectionDeviceEnum { kGraphicsWindowSelection }
    public enum IOMechanismEnum { kFileBrowseIOMechanism }

    public enum ObjectTypeEnum
    {
        kVertexObject, kVertexProxyObject, kEdgeObject, kEdgeProxyObject, kFaceObject, kFaceProxyObject,
        kSketchPointObject, kSketchPointProxyObject, kSketchPoint3DObject, kSketchPoint3DProxyObject,
        kSketchLineObject, kSketchLineProxyObject, kSketchLine3DObject, kSketchLine3DProxyObject,
        kSketchArcObject, kSketchArcProxyObject, kSketchArc3DObject, kSketchArc3DProxyObject,
        kSketchCircleObject, kSketchCircleProxyObject, kSketchCircle3DObject, kSketchCircle3DProxyObject,
        kSketchEllipseObject, kSketchEllipseProxyObject, kSketchEllipse3DObject, kSketchEllipse3DProxyObject,
        kSketchEllipticalArc3DObject, kSketchEllipticalArc3DProxyObject, kSketchSplineObject, kSketchSplineProxyObject,
        kSketchSpline3DObject, kSketchSpline3DProxyObject, kSketchFixedSpline3DObject, kSketchFixedSpline3DProxyObject,
        kSketchControlPointSpline3DObject, kSketchControlPointSpline3DProxyObject,
        kSketchEquationCurve3DObject, kSketchEquationCurve3DProxyObject
    }

    public interface ApplicationAddInServer
    {
        void Activate(ApplicationAddInSite AddInSiteObject, bool FirstTime);
        void Deactivate();
        void ExecuteCommand(int CommandID);
        object Automation { get; }
    }

    public class ApplicationAddInSite
    {
        public ApplicationAddInSite(Application application) => Application = application;
        public Application Application { get; }
    }

    public class Application
    {
        private string mStatusBarText = "";

        public Application() => CommandManager = new CommandManager(this);

        /// <summary>Opens a part file as the active document, as a user would.</summary>
        public Document Open(string file) => ActiveDocument = new Document(Path.GetFullPath(file));

        public Document ActiveDocument { get; private set; }
        public CommandManager CommandManager { get; }
        public UserInterfaceManager UserInterfaceManager { get; } = new UserInterfaceManager();
        public TransientObjects TransientObjects { get; } = new TransientObjects();
        public TransientGeometry TransientGeometry { get; } = new TransientGeometry();
        public ApplicationAddIns ApplicationAddIns { get; } = new ApplicationAddIns();

        public string StatusBarText
        {
            get => mStatusBarText;
            set => Print("status: " + (mStatusBarText = value));
        }

        /// <summary>A user's pick of the document's N-th entity of a kind (vertex, edge, face,
        /// sketchpoint, sketchline), handed to the running interaction.</summary>
        public void Pick(string kind, int number)
        {
            object entity = ActiveDocument.Entities.Where(e => e.Kind == kind).ElementAt(number - 1).Entity;
            Print($"pick {kind} {number}");
            CommandManager.Active?.SelectEvents.Pick(entity);
        }

        internal static void Print(string message) => Console.WriteLine("[Inventor] " + message);
    }

    public class Point
    {
        public Point(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double DistanceTo(Point other) => Math.Sqrt(Math.Pow(X - other.X, 2) + Math.Pow(Y - other.Y, 2) + Math.Pow(Z - other.Z, 2));
    }

    public class Point2d { }
    public class View { }
    public class ObjectCollection { }
    public class UserInputEvents { }

    public class TransientGeometry
    {
        public Point CreatePoint(double XCoord = 0, double YCoord = 0, double ZCoord = 0) => new Point(XCoord, YCoord, ZCoord);
    }

    public class Color
    {
        public double Opacity { get; set; } = 1;
    }

    public class NameValueMap
    {
        public Dictionary<string, object> Value { get; } = new Dictionary<string, object>();
    }

    public class TranslationContext
    {
        public IOMechanismEnum Type { get; set; }
    }

    public class DataMedium
    {
        public string FileName { get; set; }
    }

    public class TransientObjects
    {
        /// <summary>
        /// The red, green and blue arguments are ignored and the color keeps none of them, unlike
        /// Inventor, whose color holds the given components.
        /// </summary>
        public Color CreateColor(int Red, int Green, int Blue) => new Color();
        public TranslationContext CreateTranslationContext() => new TranslationContext();
        public NameValueMap CreateNameValueMap() => new NameValueMap();
        public DataMedium CreateDataMedium() => new DataMedium();
    }

    public class ApplicationAddIns
    {
        /// <summary>
        /// Only this one client ID gives an add-in, the STL translator below; any other ID throws
        /// here, where Inventor returns whichever installed add-in has that ID.
        /// </summary>
        public object get_ItemById(string ClientId) => ClientId == "{533E9A98-FC3B-11D4-8E7E-0010B541CD80}" ? new TranslatorAddIn() : throw new ArgumentException("no add-in " + ClientId);
    }

    /// <summary>The STL translator: writes the document's facets as ASCII STL, in mm when
    /// ExportUnits is 5, else in cm.</summary>
    public class TranslatorAddIn
    {
        public void SaveCopyAs(object SourceObject, TranslationContext Context, NameValueMap Options, DataMedium TargetData)
        {
            var document = (Document) SourceObject;
            double scale = Options.Value.TryGetValue("ExportUnits", out object units) && Convert.ToInt32(units) == 5 ? 10 : 1;
            using (var writer = new StreamWriter(TargetData.FileName))
            {
                writer.WriteLine("solid " + document.DisplayName);
                foreach (double[] t in document.Triangles)
                {
                    // Every facet is written with a zero normal, where Inventor's STL export
                    // writes each facet's real normal.
                    writer.WriteLine("facet normal 0 0 0\nouter loop");
                    for (int i = 0; i < 9; i += 3)
                        writer.WriteLine(FormattableString.Invariant($"vertex {t[i] * scale} {t[i + 1] * scale} {t[i + 2] * scale}"));
                    writer.WriteLine("endloop\nendfacet");
                }
                writer.WriteLine("endsolid");
            }
            Application.Print("exported " + TargetData.FileName);
        }
    }

    public class UnitsOfMeasure
    {
        public UnitsTypeEnum LengthUnits { get; set; }
        public string GetStringFromType(UnitsTypeEnum UnitsType) => UnitsType == UnitsTypeEnum.kMillimeterLengthUnits ? "mm" : UnitsType == UnitsTypeEnum.kInchLengthUnits ? "in" : "cm";
    }

    /// <summary>A set of highlighted entities; what it gets or loses prints by the entities' names.</summary>
    public class HighlightSet
    {
        private readonly Document mDocument;
        internal readonly List<object> Items = new List<object>();

        internal HighlightSet(Document document) => mDocument = document;

        public Color Color { get; set; }

        public void AddItem(object Item)
        {
            Items.Add(Item);
            Application.Print("highlighted " + mDocument.NameOf(Item));
        }

        public void Clear()
        {
            if (Items.Count > 0)
                Application.Print("highlight cleared: " + string.Join(", ", Items.Select(mDocument.NameOf)));
            Items.Clear();
        }
    }

    public class Document
    {
        internal readonly List<(string Kind, object Entity)> Entities = new List<(string, object)>();
        internal readonly List<double[]> Triangles = new List<double[]>();
        internal readonly List<double[]> Toolpath = new List<double[]>();
        internal readonly List<HighlightSet> HighlightSets = new List<HighlightSet>();

        public Document(string file)
        {
            FullFileName = file;
            foreach (string line in File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                string[] words = line.Split((char[]) null, StringSplitOptions.RemoveEmptyEntries);
                if (words[0] == "units")
                {
                    UnitsOfMeasure.LengthUnits = words[1] == "mm" ? UnitsTypeEnum.kMillimeterLengthUnits : words[1] == "in" ? UnitsTypeEnum.kInchLengthUnits : UnitsTypeEnum.kCentimeterLengthUnits;
                    continue;
                }
                // mm in the file, cm in the API
                Point[] p = Enumerable.Range(0, (words.Length - 1) / 3).Select(i => new Point(Cm(words[3 * i + 1]), Cm(words[3 * i + 2]), Cm(words[3 * i + 3]))).ToArray();
                switch (words[0])
                {
                    case "vertex": Entities.Add((words[0], new Vertex(p[0]))); break;
                    case "edge": Entities.Add((words[0], new Edge(new Vertex(p[0]), new Vertex(p[1])))); break;
                    case "face": Entities.Add((words[0], new Face(p[0], new[] { p[1].X, p[1].Y, p[1].Z }))); break;
                    case "sketchpoint": Entities.Add((words[0], new SketchPoint3D(p[0]))); break;
                    case "sketchline": Entities.Add((words[0], new SketchLine3D(new CurveEvaluator(p[0], p[1])))); break;
                    case "triangle": Triangles.Add(p.SelectMany(q => new[] { q.X, q.Y, q.Z }).ToArray()); break;
                    case "toolpath": Toolpath.Add(new[] { p[0].X, p[0].Y, p[0].Z }); break;
                    default: throw new FormatException("unknown line in " + file + ": " + line);
                }
            }
        }

        private static double Cm(string mm) => double.Parse(mm, CultureInfo.InvariantCulture) / 10;

        public string FullFileName { get; }
        public string DisplayName => Path.GetFileName(FullFileName);
        public UnitsOfMeasure UnitsOfMeasure { get; } = new UnitsOfMeasure();

        public HighlightSet CreateHighlightSet()
        {
            var set = new HighlightSet(this);
            HighlightSets.Add(set);
            return set;
        }

        /// <summary>An entity's name as the runner's picks give it, e.g. "edge 2".</summary>
        internal string NameOf(object entity)
        {
            string kind = Entities.First(e => e.Entity == entity).Kind;
            return kind + " " + (Entities.Where(e => e.Kind == kind).Select(e => e.Entity).ToList().IndexOf(entity) + 1);
        }

        /// <summary>Saves a copy in the format the extension names: here, the part's own description.</summary>
        public void SaveAs(string FileName, bool SaveCopyAs)
        {
            File.Copy(FullFileName, FileName, true);
            Application.Print("saved a copy as " + FileName);
        }
    }

    public class Vertex
    {
        public Vertex(Point point) => Point = point;
        public Point Point { get; }
        public ObjectTypeEnum Type => ObjectTypeEnum.kVertexObject;
    }

    /// <summary>A straight curve from one point to another, parameterised by length (cm).</summary>
    public class CurveEvaluator
    {
        private readonly Point mStart, mEnd;

        public CurveEvaluator(Point start, Point end) { mStart = start; mEnd = end; }

        public void GetParamExtents(out double MinParam, out double MaxParam)
        {
            MinParam = 0;
            MaxParam = mStart.DistanceTo(mEnd);
        }

        /// <summary>Points along the curve within the chord tolerance: a straight curve needs only its ends.</summary>
        public void GetStrokes(double FromParam, double ToParam, double Tolerance, out int VertexCount, out double[] VertexCoordinates)
        {
            double length = mStart.DistanceTo(mEnd);
            Point At(double t) => new Point(mStart.X + (mEnd.X - mStart.X) * t / length, mStart.Y + (mEnd.Y - mStart.Y) * t / length, mStart.Z + (mEnd.Z - mStart.Z) * t / length);
            VertexCoordinates = new[] { At(FromParam), At(ToParam) }.SelectMany(p => new[] { p.X, p.Y, p.Z }).ToArray();
            VertexCount = 2;
        }
    }

    public class Edge
    {
        public Edge(Vertex start, Vertex stop)
        {
            StartVertex = start;
            StopVertex = stop;
            Evaluator = new CurveEvaluator(start.Point, stop.Point);
        }

        public Vertex StartVertex { get; }
        public Vertex StopVertex { get; }
        public CurveEvaluator Evaluator { get; }
        public ObjectTypeEnum Type => ObjectTypeEnum.kEdgeObject;
    }

    public class SurfaceEvaluator
    {
        private readonly double[] mNormal;
        public SurfaceEvaluator(double[] normal) => mNormal = normal;

        public void GetNormalAtPoint(ref double[] Points, ref double[] Normals)
        {
            for (int i = 0; i < Points.Length; i++)
                Normals[i] = mNormal[i % 3];
        }
    }

    /// <summary>A planar face through a point with a unit normal.</summary>
    public class Face
    {
        private readonly Point mOrigin;
        private readonly double[] mNormal;

        public Face(Point origin, double[] normal)
        {
            double length = Math.Sqrt(normal.Sum(n => n * n));
            mOrigin = origin;
            mNormal = normal.Select(n => n / length).ToArray();
            Evaluator = new SurfaceEvaluator(mNormal);
        }

        public SurfaceEvaluator Evaluator { get; }
        public ObjectTypeEnum Type => ObjectTypeEnum.kFaceObject;

        public Point GetClosestPointTo(Point Point)
        {
            double h = (Point.X - mOrigin.X) * mNormal[0] + (Point.Y - mOrigin.Y) * mNormal[1] + (Point.Z - mOrigin.Z) * mNormal[2];
            return new Point(Point.X - h * mNormal[0], Point.Y - h * mNormal[1], Point.Z - h * mNormal[2]);
        }
    }

    public class SketchPoint3D
    {
        public SketchPoint3D(Point point) => Geometry = point;
        public Point Geometry { get; }
        public ObjectTypeEnum Type => ObjectTypeEnum.kSketchPoint3DObject;
    }

    public class SketchPoint
    {
        /// <summary>
        /// Nothing sets this, so it is always null in this stub, unlike Inventor, where a sketch
        /// point gives its 3D position.
        /// </summary>
        public Point Geometry3d { get; }
        public ObjectTypeEnum Type => ObjectTypeEnum.kSketchPointObject;
    }

    /// <summary>A curve's geometry, which the sketch entities hand out (as Geometry or Geometry3d).</summary>
    public class CurveGeometry
    {
        public CurveGeometry(CurveEvaluator evaluator) => Evaluator = evaluator;
        public CurveEvaluator Evaluator { get; }
    }

    /// <summary>The sketch curves: each is the same stand-in curve under the entity's own name.</summary>
    public abstract class SketchCurve
    {
        protected SketchCurve(CurveEvaluator evaluator, ObjectTypeEnum type)
        {
            Geometry = Geometry3d = new CurveGeometry(evaluator);
            Type = type;
        }

        public CurveGeometry Geometry { get; }
        public CurveGeometry Geometry3d { get; }
        public ObjectTypeEnum Type { get; }
    }

    public class SketchLine3D : SketchCurve { public SketchLine3D(CurveEvaluator e) : base(e, ObjectTypeEnum.kSketchLine3DObject) { } }
    public class SketchLine : SketchCurve { public SketchLine(CurveEvaluator e) : base(e, ObjectTypeEnum.kSketchLineObject) { } }
    public class SketchArc : SketchCurve { public SketchArc(CurveEvaluator e) : base(e, ObjectTypeEnum.kSketchArcObject) { } }
    public class SketchArc3D : SketchCurve { public SketchArc3D(CurveEvaluator e) : base(e, ObjectTypeEnum.kSketchArc3DObject) { } }
    public class SketchCircle : SketchCurve { public SketchCircle(CurveEvaluator e) : base(e, ObjectTypeEnum.kSketchCircleObject) { } }
    public class SketchCircle3D : SketchCurve { public SketchCircle3D(CurveEvaluator e) : base(e, ObjectTypeEnum.kSketchCircle3DObject) { } }
    public class SketchEllipse : SketchCurve { public SketchEllipse(CurveEvaluator e) : base(e, ObjectTypeEnum.kSketchEllipseObject) { } }
    public class SketchEllipse3D : SketchCurve { public SketchEllipse3D(CurveEvaluator e) : base(e, ObjectTypeEnum.kSketchEllipse3DObject) { } }
    public class SketchEllipticalArc3D : SketchCurve { public SketchEllipticalArc3D(CurveEvaluator e) : base(e, ObjectTypeEnum.kSketchEllipticalArc3DObject) { } }
    public class SketchSpline : SketchCurve { public SketchSpline(CurveEvaluator e) : base(e, ObjectTypeEnum.kSketchSplineObject) { } }
    public class SketchSpline3D : SketchCurve { public SketchSpline3D(CurveEvaluator e) : base(e, ObjectTypeEnum.kSketchSpline3DObject) { } }
    public class SketchFixedSpline3D : SketchCurve { public SketchFixedSpline3D(CurveEvaluator e) : base(e, ObjectTypeEnum.kSketchFixedSpline3DObject) { } }
    public class SketchControlPointSpline3D : SketchCurve { public SketchControlPointSpline3D(CurveEvaluator e) : base(e, ObjectTypeEnum.kSketchControlPointSpline3DObject) { } }
    public class SketchEquationCurve3D : SketchCurve { public SketchEquationCurve3D(CurveEvaluator e) : base(e, ObjectTypeEnum.kSketchEquationCurve3DObject) { } }

    public class ObjectsEnumerator
    {
        private readonly object[] mItems;
        public ObjectsEnumerator(params object[] items) => mItems = items;
        public int Count => mItems.Length;
        public object this[int Index] => mItems[Index - 1];
    }

    public delegate void SelectEventsSink_OnSelectEventHandler(ObjectsEnumerator JustSelectedEntities, SelectionDeviceEnum SelectionDevice, Point ModelPosition, Point2d ViewPosition, View View);
    public delegate void SelectEventsSink_OnUnSelectEventHandler(ObjectsEnumerator UnSelectedEntities, SelectionDeviceEnum SelectionDevice, Point ModelPosition, Point2d ViewPosition, View View);
    public delegate void SelectEventsSink_OnPreSelectEventHandler(ref object PreSelectEntity, out bool DoHighlight, ref ObjectCollection MorePreSelectEntities, SelectionDeviceEnum SelectionDevice, Point ModelPosition, Point2d ViewPosition, View View);
    public delegate void InteractionEventsSink_OnTerminateEventHandler();
    public delegate void ButtonDefinitionSink_OnExecuteEventHandler(NameValueMap Context);
    public delegate void UserInterfaceEventsSink_OnResetRibbonInterfaceEventHandler(NameValueMap Context);

    public class SelectEvents
    {
        public event SelectEventsSink_OnSelectEventHandler OnSelect;
        public event SelectEventsSink_OnUnSelectEventHandler OnUnSelect;
        public event SelectEventsSink_OnPreSelectEventHandler OnPreSelect;

        internal void Pick(object entity)
        {
            ObjectCollection more = new ObjectCollection();
            bool highlight = true;
            // The model position, view position and view are passed as null, and the DoHighlight
            // answer is not used: OnSelect follows whatever the handler sets. In Inventor, the
            // click's position and view come with the events.
            OnPreSelect?.Invoke(ref entity, out highlight, ref more, SelectionDeviceEnum.kGraphicsWindowSelection, null, null, null);
            OnSelect?.Invoke(new ObjectsEnumerator(entity), SelectionDeviceEnum.kGraphicsWindowSelection, null, null, null);
        }
    }

    public class InteractionEvents
    {
        private readonly CommandManager mManager;
        internal InteractionEvents(CommandManager manager) => mManager = manager;

        public SelectEvents SelectEvents { get; } = new SelectEvents();
        public event InteractionEventsSink_OnTerminateEventHandler OnTerminate;

        public void Start()
        {
            mManager.StopActiveCommand();
            mManager.Active = this;
        }

        internal void Terminate() => OnTerminate?.Invoke();
    }

    public class CommandManager
    {
        internal InteractionEvents Active;

        internal CommandManager(Application application) => ControlDefinitions = new ControlDefinitions(application);

        public ControlDefinitions ControlDefinitions { get; }

        public InteractionEvents CreateInteractionEvents() => new InteractionEvents(this);

        /// <summary>Ends the running interaction (as Esc would), which then reports its end.</summary>
        public void StopActiveCommand()
        {
            InteractionEvents active = Active;
            Active = null;
            active?.Terminate();
        }
    }

    public class ControlDefinition
    {
        public virtual void Execute2(bool Synchronous) { }
    }

    public class ButtonDefinition : ControlDefinition
    {
        public ButtonDefinition(string displayName) => DisplayName = displayName;
        public string DisplayName { get; }
        public stdole.IPictureDisp LargeIcon { get; set; }
        public event ButtonDefinitionSink_OnExecuteEventHandler OnExecute;

        /// <summary>A user's click on the button.</summary>
        public void Execute() => Execute2(true);

        /// <summary>
        /// Synchronous is ignored here: the OnExecute handlers always run before this returns.
        /// </summary>
        public override void Execute2(bool Synchronous)
        {
            Application.Print("command " + DisplayName);
            OnExecute?.Invoke(new NameValueMap());
        }
    }

    /// <summary>The CAM post-process command: with the settings of its dialog (registry), posts the
    /// active document's toolpath as an APT file named after the program in the output folder.</summary>
    public class PostProcessCommand : ControlDefinition
    {
        private readonly Application mApplication;
        public PostProcessCommand(Application application) => mApplication = application;

        public override void Execute2(bool Synchronous)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Autodesk\Inventor HSM\ui\post process dialog\"))
            {
                string post = key?.GetValue("pst path") as string, folder = key?.GetValue("output folder") as string, program = key?.GetValue("program name") as string;
                Document document = mApplication.ActiveDocument;
                if (string.IsNullOrEmpty(post) || folder == null || program == null || document.Toolpath.Count == 0)
                {
                    Application.Print("post-process: nothing to post");
                    return;
                }
                string file = Path.Combine(folder, program + ".apt");
                var lines = new List<string> { "PARTNO/" + document.DisplayName, "$$ post " + post, "UNITS/MM" };
                lines.AddRange(document.Toolpath.Select(p => FormattableString.Invariant($"GOTO/{p[0] * 10},{p[1] * 10},{p[2] * 10}")));
                lines.Add("FINI");
                File.WriteAllLines(file, lines);
                Application.Print("post-processed " + file);
            }
        }
    }

    public class ControlDefinitions
    {
        private readonly Dictionary<string, ControlDefinition> mDefinitions = new Dictionary<string, ControlDefinition>();

        internal ControlDefinitions(Application application) => mDefinitions["INVCAM_COMMAND_POSTPROCESS"] = new PostProcessCommand(application);

        /// <summary>
        /// Only a string index works here, and a missing name throws KeyNotFoundException. Inventor
        /// also accepts a one-based integer index.
        /// </summary>
        public ControlDefinition this[object Index] => mDefinitions[(string) Index];

        public ButtonDefinition AddButtonDefinition(string DisplayName, string InternalName, CommandTypesEnum Classification, object ClientId, string DescriptionText, string ToolTipText, object StandardIcon, object LargeIcon, ButtonDisplayEnum ButtonDisplay)
        {
            var button = new ButtonDefinition(DisplayName);
            mDefinitions.Add(InternalName, button);
            return button;
        }

    }

    public class CommandControls
    {
        internal readonly List<ButtonDefinition> Buttons = new List<ButtonDefinition>();
        public void AddButton(ButtonDefinition ButtonDefinition, bool UseLargeIcon = false) => Buttons.Add(ButtonDefinition);
    }

    public class RibbonPanel
    {
        public CommandControls CommandControls { get; } = new CommandControls();
        public bool Visible { get; set; } = true;
    }

    public class RibbonPanels
    {
        private readonly Dictionary<string, RibbonPanel> mPanels = new Dictionary<string, RibbonPanel>();
        public RibbonPanel this[object Index] => mPanels[(string) Index];

        public RibbonPanel Add(string DisplayName, string InternalName, string ClientId, string TargetPanelInternalName = "", bool InsertBeforeTargetPanel = false)
        {
            var panel = new RibbonPanel();
            mPanels.Add(InternalName, panel);
            return panel;
        }
    }

    public class RibbonTab
    {
        public RibbonPanels RibbonPanels { get; } = new RibbonPanels();
    }

    public class RibbonTabs
    {
        private readonly Dictionary<string, RibbonTab> mTabs = new Dictionary<string, RibbonTab>();
        public RibbonTab this[object Index] => mTabs[(string) Index];

        public RibbonTab Add(string DisplayName, string InternalName, string ClientId, string TargetTabInternalName = "", bool InsertBeforeTargetTab = false, bool Contextual = false)
        {
            var tab = new RibbonTab();
            // The tab is filed under its display name, not its internal name. A later lookup
            // through the indexer must use the display name, unlike Inventor, which finds tabs by
            // internal name.
            mTabs.Add(DisplayName, tab);
            return tab;
        }
    }

    public class Ribbon
    {
        public RibbonTabs RibbonTabs { get; } = new RibbonTabs();
    }

    public class Ribbons
    {
        /// <summary>
        /// Only the Part and Assembly ribbons exist in this stub, and any other name throws
        /// KeyNotFoundException. Inventor also has ribbons for other environments, such as
        /// drawings.
        /// </summary>
        private readonly Dictionary<string, Ribbon> mRibbons = new Dictionary<string, Ribbon> { ["Part"] = new Ribbon(), ["Assembly"] = new Ribbon() };
        public Ribbon this[object Index] => mRibbons[(string) Index];
    }

    public class DockableWindow
    {
        private bool mVisible;
        public DockableWindow(string title) => Title = title;
        public string Title { get; }
        /// <summary>
        /// This is an empty body. The window handle is not placed in the dockable window, unlike
        /// Inventor, which hosts the child window there.
        /// </summary>
        public void AddChild(object hWnd) { }
        public DockingStateEnum DisabledDockingStates { get; set; }
        public DockingStateEnum DockingState { get; set; }
        public bool ShowVisibilityCheckBox { get; set; }
        public bool ShowTitleBar { get; set; }
        /// <summary>
        /// This is an empty body, so no minimum size is kept.
        /// </summary>
        public void SetMinimumSize(int Height, int Width) { }

        public bool Visible
        {
            get => mVisible;
            set
            {
                if (mVisible != value)
                    Application.Print($"dockable window '{Title}' {(value ? "shown" : "hidden")}");
                mVisible = value;
            }
        }
    }

    public class DockableWindows
    {
        private readonly Dictionary<string, DockableWindow> mWindows = new Dictionary<string, DockableWindow>();

        public DockableWindow Add(string ClientId, string InternalName, string Title)
        {
            var window = new DockableWindow(Title);
            mWindows.Add(InternalName, window);
            return window;
        }
    }

    public class UserInterfaceEvents
    {
        public event UserInterfaceEventsSink_OnResetRibbonInterfaceEventHandler OnResetRibbonInterface;

        /// <summary>The user's "reset ribbon" in the host.</summary>
        public void ResetRibbon() => OnResetRibbonInterface?.Invoke(new NameValueMap());
    }

    public class UserInterfaceManager
    {
        public Ribbons Ribbons { get; } = new Ribbons();
        public DockableWindows DockableWindows { get; } = new DockableWindows();
        public UserInterfaceEvents UserInterfaceEvents { get; } = new UserInterfaceEvents();
    }
}
