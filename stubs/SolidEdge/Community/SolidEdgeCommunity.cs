// Stand-in for the SolidEdgeCommunity add-in library (built into the add-ins assembly): the add-in
// base class Solid Edge connects (it creates the ribbons and EdgeBar pages through the add-in's
// overrides and hands command clicks to the ribbons), ribbons read from an embedded XML file, the
// EdgeBar and view-overlay controllers, the connection-point controller, COM registration, and the
// extensions the add-in calls.
//   Ribbon XML: <ribbon><tab name="T"><group name="G"><button id="N" label="L" screentip="S"
//   supertip="P" /></group></tab></ribbon>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using SolidEdgeFramework;

namespace SolidEdgeCommunity
{
    /// <summary>Advises a sink on its sources' connection points, and unadvises it.</summary>
    public class ConnectionPointController
    {
        private readonly object _sink;
        private readonly List<(IConnectionPoint Point, int Cookie)> _connections = new List<(IConnectionPoint, int)>();

        public ConnectionPointController(object sink) => _sink = sink;

        public void AdviseSink<TInterface>(object source)
        {
            Guid guid = typeof(TInterface).GUID;
            ((IConnectionPointContainer)source).FindConnectionPoint(ref guid, out IConnectionPoint point);
            point.Advise(_sink, out int cookie);
            _connections.Add((point, cookie));
        }

        public void UnadviseAllSinks()
        {
            foreach (var connection in _connections)
                connection.Point.Unadvise(connection.Cookie);
            _connections.Clear();
        }
    }

    namespace SolidEdgeLicensing
    {
        public static class LicenseManager
        {
        }
    }

    namespace Extensions
    {
        public static class ApplicationExtensions
        {
            public static SolidEdgeDocument GetActiveDocument(this SolidEdgeFramework.Application application) => (SolidEdgeDocument)application.ActiveDocument;
        }

        public static class EnvironmentExtensions
        {
            public static Guid GetCategoryId(this SolidEdgeFramework.Environment environment) => new Guid(environment.CATID);
        }
    }
}

namespace SolidEdgeCommunity.AddIn
{
    public class RibbonControl
    {
        public int CommandId { get; internal set; }
        public string Label { get; internal set; }
        public string ScreenTip { get; internal set; }
        public string SuperTip { get; internal set; }
        public bool Enabled { get; set; } = true;
        public bool Checked { get; set; }
    }

    public class RibbonButton : RibbonControl
    {
    }

    /// <summary>A ribbon tab read from the add-in's embedded XML; clicks arrive in OnControlClick.</summary>
    public abstract class Ribbon
    {
        private readonly List<RibbonControl> _controls = new List<RibbonControl>();
        internal string Tab = "";

        public IEnumerable<RibbonControl> Buttons => _controls;

        public void LoadXml(Assembly assembly, string embeddedResourceName)
        {
            using (var stream = assembly.GetManifestResourceStream(embeddedResourceName) ?? throw new ArgumentException("no resource " + embeddedResourceName))
            {
                // Only the first tab and its button elements are read here; any other control kind
                // in the XML is skipped.
                XElement tab = XDocument.Load(stream).Root.Element("tab");
                Tab = (string)tab.Attribute("name");
                foreach (XElement group in tab.Elements("group"))
                    foreach (XElement button in group.Elements("button"))
                        _controls.Add(new RibbonButton { CommandId = (int)button.Attribute("id"), Label = (string)button.Attribute("label"), ScreenTip = (string)button.Attribute("screentip"), SuperTip = (string)button.Attribute("supertip") });
            }
        }

        public RibbonButton GetButton(int commandId) => _controls.OfType<RibbonButton>().FirstOrDefault(c => c.CommandId == commandId);

        public virtual void OnControlClick(RibbonControl control) { }
    }

    /// <summary>The ribbons per environment: their commands are given to Solid Edge's command bars.</summary>
    public class RibbonController
    {
        private readonly SolidEdgeAddIn _addIn;
        internal readonly Dictionary<int, (Ribbon Ribbon, RibbonControl Control)> Commands = new Dictionary<int, (Ribbon, RibbonControl)>();

        internal RibbonController(SolidEdgeAddIn addIn) => _addIn = addIn;

        public TRibbon Add<TRibbon>(Guid environmentCategory, bool firstTime) where TRibbon : Ribbon, new()
        {
            var ribbon = new TRibbon();
            RibbonControl[] controls = ribbon.Buttons.ToArray();
            Array names = controls.Select(c => string.Join("\n", _addIn.GetType().GUID + "_" + c.CommandId, c.Label, c.ScreenTip, c.SuperTip)).ToArray();
            Array ids = controls.Select(c => c.CommandId).ToArray();
            Array styles = controls.Select(c => SeButtonStyle.seButtonIconAndCaptionBelow).ToArray();
            ((ISEAddInEx2)_addIn.AddInEx).SetAddInInfoEx2(_addIn.GetType().Assembly.Location, environmentCategory.ToString("B"), ribbon.Tab, 0, -1, -1, -1, controls.Length, ref names, ref ids, ref styles);
            foreach (RibbonControl control in controls)
                Commands[control.CommandId] = (ribbon, control);
            return ribbon;
        }
    }

    public class EdgeBarControl : UserControl
    {
        public SolidEdgeDocument Document { get; internal set; }
    }

    public class EdgeBarController
    {
        private readonly SolidEdgeAddIn _addIn;
        internal readonly List<(EdgeBarControl Control, int hWnd)> Pages = new List<(EdgeBarControl, int)>();

        internal EdgeBarController(SolidEdgeAddIn addIn) => _addIn = addIn;

        public TControl Add<TControl>(SolidEdgeDocument document, int index) where TControl : EdgeBarControl, new()
        {
            var control = new TControl { Document = document };
            int hWnd = ((ISolidEdgeBarEx)_addIn.AddInEx).AddPageEx2(document, _addIn.GetType().Assembly.Location, index, 0, control.Text, control.Text, control.Text, 0, null, null, null);
            Pages.Add((control, hWnd));
            return control;
        }
    }

    /// <summary>What the add-in draws over a window's view.</summary>
    public class ViewOverlay
    {
        public SolidEdgeFramework.Window Window { get; internal set; }
        public SolidEdgeFramework.View View => Window.View;
    }

    public class ViewOverlayController
    {
        private readonly Dictionary<SolidEdgeFramework.Window, ViewOverlay> _overlays = new Dictionary<SolidEdgeFramework.Window, ViewOverlay>();

        public ViewOverlay GetOverlay(SolidEdgeFramework.Window window) => _overlays.TryGetValue(window, out ViewOverlay overlay) ? overlay : null;

        /// <summary>
        /// Adding an overlay only records it against its window. No view or display events are
        /// hooked, so nothing ever calls it to draw, unlike the library, whose overlays are called
        /// back as the view redraws.
        /// </summary>
        public TOverlay Add<TOverlay>(SolidEdgeFramework.Window window) where TOverlay : ViewOverlay, new()
        {
            var overlay = new TOverlay { Window = window };
            _overlays[window] = overlay;
            return overlay;
        }
    }

    public class RegistrationSettings
    {
        public RegistrationSettings(Type type) => Type = type;
        public Type Type { get; }
        public bool Enabled { get; set; }
        public List<Guid> Environments { get; } = new List<Guid>();
        public Dictionary<CultureInfo, string> Titles { get; } = new Dictionary<CultureInfo, string>();
        public Dictionary<CultureInfo, string> Summaries { get; } = new Dictionary<CultureInfo, string>();
    }

    /// <summary>
    /// The add-in Solid Edge connects. The library listens to the add-in object's command and
    /// EdgeBar events: a document's EdgeBar page comes from OnCreateEdgeBarPage, each environment's
    /// ribbon from OnCreateRibbon, and a command click goes to its ribbon's OnControlClick.
    /// </summary>
    public abstract class SolidEdgeAddIn : ISolidEdgeAddIn, ISEAddInEventsEx2, ISEAddInEdgeBarEventsEx
    {
        private ConnectionPointController _library;
        private RibbonController _ribbons;
        private EdgeBarController _edgeBars;

        public static SolidEdgeAddIn Instance { get; private set; }
        public SolidEdgeFramework.Application Application { get; private set; }
        public SolidEdgeFramework.AddIn AddInEx { get; private set; }
        public Version SolidEdgeVersion => new Version(Application.Version);
        public ViewOverlayController ViewOverlayController { get; } = new ViewOverlayController();

        public abstract void OnConnection(SolidEdgeFramework.Application application, SeConnectMode ConnectMode, SolidEdgeFramework.AddIn AddInInstance);
        public abstract void OnConnectToEnvironment(SolidEdgeFramework.Environment environment, bool firstTime);
        public abstract void OnDisconnection(SeDisconnectMode DisconnectMode);
        public virtual void OnCreateEdgeBarPage(EdgeBarController controller, SolidEdgeDocument document) { }
        public virtual void OnCreateRibbon(RibbonController controller, Guid environmentCategory, bool firstTime) { }

        void ISolidEdgeAddIn.OnConnection(object application, SeConnectMode ConnectMode, SolidEdgeFramework.AddIn AddInInstance)
        {
            Instance = this;
            Application = (SolidEdgeFramework.Application)application;
            AddInEx = AddInInstance;
            _ribbons = new RibbonController(this);
            _edgeBars = new EdgeBarController(this);
            _library = new ConnectionPointController(this);
            _library.AdviseSink<ISEAddInEventsEx2>(AddInInstance);
            _library.AdviseSink<ISEAddInEdgeBarEventsEx>(AddInInstance);
            OnConnection(Application, ConnectMode, AddInInstance);
        }

        void ISolidEdgeAddIn.OnConnectToEnvironment(string EnvCatID, object pEnvironmentDispatch, bool bFirstTime)
        {
            OnConnectToEnvironment((SolidEdgeFramework.Environment)pEnvironmentDispatch, bFirstTime);
            OnCreateRibbon(_ribbons, new Guid(EnvCatID), bFirstTime);
        }

        void ISolidEdgeAddIn.OnDisconnection(SeDisconnectMode DisconnectMode)
        {
            OnDisconnection(DisconnectMode);
            _library.UnadviseAllSinks();
        }

        void ISEAddInEventsEx2.OnCommand(int CommandID, ShortCutMenuContextConstants Context, DocumentTypeConstants ActiveDocumentType, object pActiveDocument, object pActiveWindow, object pActiveSelectSet)
        {
            var command = _ribbons.Commands[CommandID];
            command.Ribbon.OnControlClick(command.Control);
        }

        void ISEAddInEventsEx2.OnCommandUpdateUI(int CommandID, ShortCutMenuContextConstants Context, DocumentTypeConstants ActiveDocumentType, object pActiveDocument, object pActiveWindow, object pActiveSelectSet, ref int CommandFlags, out string MenuItemText, ref int BitmapID)
        {
            MenuItemText = null;
            RibbonControl control = _ribbons.Commands[CommandID].Control;
            CommandFlags = (control.Enabled ? 1 : 0) | (control.Checked ? 2 : 0);
        }

        void ISEAddInEventsEx2.OnCommandHelp(int hFrameWnd, int HelpCommandID, int CommandID) { }

        void ISEAddInEventsEx2.OnCommandOnLineHelp(int HelpCommandID, int CommandID, out string HelpURL) => HelpURL = null;

        void ISEAddInEdgeBarEventsEx.AddPage(object theDocument) => OnCreateEdgeBarPage(_edgeBars, (SolidEdgeDocument)theDocument);

        void ISEAddInEdgeBarEventsEx.RemovePage(object theDocument)
        {
            foreach (var page in _edgeBars.Pages.Where(p => p.Control.Document == theDocument).ToArray())
            {
                ((ISolidEdgeBarEx)AddInEx).RemovePage(theDocument, page.hWnd, 0);
                page.Control.Dispose();
                _edgeBars.Pages.Remove(page);
            }
        }

        void ISEAddInEdgeBarEventsEx.IsPageDisplayable(object theDocument, string EnvironmentCatID, out bool vbIsPageDisplayable) => vbIsPageDisplayable = true;

        static string ClsidKey(Type type) => @"CLSID\" + type.GUID.ToString("B");

        /// <summary>What regasm's registration of the add-in writes: its class, whether it connects,
        /// its environments, and its title and summary per culture (LCID in hex).</summary>
        public static void Register(RegistrationSettings settings)
        {
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(ClsidKey(settings.Type)))
            {
                key.SetValue("", settings.Type.FullName);
                key.SetValue("AutoConnect", settings.Enabled ? 1 : 0);
                foreach (Guid environment in settings.Environments)
                    key.CreateSubKey(@"Implemented Categories\" + environment.ToString("B")).Close();
                foreach (CultureInfo culture in settings.Titles.Keys.Union(settings.Summaries.Keys))
                {
                    using (RegistryKey language = key.CreateSubKey(culture.LCID.ToString("X")))
                    {
                        if (settings.Titles.TryGetValue(culture, out string title)) language.SetValue("Title", title);
                        if (settings.Summaries.TryGetValue(culture, out string summary)) language.SetValue("Summary", summary);
                    }
                }
            }
        }

        public static void Unregister(Type type) => Registry.ClassesRoot.DeleteSubKeyTree(ClsidKey(type), false);
    }
}
