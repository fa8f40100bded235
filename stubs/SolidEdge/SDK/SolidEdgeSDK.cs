// Stand-in for the SolidEdgeSDK add-in library (built into the add-ins assembly beside 008's own
// SolidEdgeSDK files): the add-in base class that Solid Edge connects, EdgeBar pages, COM registration
// of the add-in (Mono's registry is a file tree), the category and culture attributes, the event
// manager (sinks advised through the host's connection points) and the application extensions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using Microsoft.Win32;
using SolidEdgeFramework;

namespace SolidEdgeSDK.AddIn
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class AddInImplementedCategoryAttribute : Attribute
    {
        public AddInImplementedCategoryAttribute(string guid) => Value = new Guid(guid);
        public Guid Value { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class AddInEnvironmentCategoryAttribute : Attribute
    {
        public AddInEnvironmentCategoryAttribute(string guid) => Value = new Guid(guid);
        public Guid Value { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class AddInCultureAttribute : Attribute
    {
        public AddInCultureAttribute(string culture) => Value = new CultureInfo(culture);
        public CultureInfo Value { get; }
    }

    /// <summary>The add-in's description and summary in one culture, from its resources.</summary>
    public class AddInDescriptor
    {
        public AddInDescriptor(CultureInfo culture, Type resourcesType)
        {
            Culture = culture;
            var resources = (ResourceManager)resourcesType.GetProperty("ResourceManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
            Description = resources.GetString("AddInDescription", culture);
            Summary = resources.GetString("AddInSummary", culture);
        }

        public CultureInfo Culture { get; }
        public string Description { get; }
        public string Summary { get; }
    }

    public class ComRegistrationSettings
    {
        public ComRegistrationSettings(Type type) => Type = type;
        public Type Type { get; }
        public bool Enabled { get; set; }
        public Guid[] ImplementedCategories { get; set; } = new Guid[0];
        public Guid[] EnvironmentCategories { get; set; } = new Guid[0];
        public AddInDescriptor[] Descriptors { get; set; } = new AddInDescriptor[0];
    }

    public class EdgeBarPageConfiguration
    {
        public string Caption { get; set; }
        public int Index { get; set; }
        public int NativeImageId { get; set; }
        public string NativeResourcesDllPath { get; set; }
        public string Title { get; set; }
        public string Tootip { get; set; }
    }

    /// <summary>An EdgeBar page: the host's page handle and the Windows Forms control shown on it.</summary>
    public class EdgeBarPage : IDisposable
    {
        public object Document { get; internal set; }
        public int hWnd { get; internal set; }
        public Control ChildObject { get; internal set; }
        public void Dispose() => ChildObject?.Dispose();
    }

    /// <summary>
    /// The add-in Solid Edge connects: it keeps the application and add-in objects and hands the
    /// connection, environments and disconnection on to the add-in's overrides.
    /// </summary>
    public abstract class SolidEdgeAddIn : ISolidEdgeAddIn
    {
        private readonly List<EdgeBarPage> _edgeBarPages = new List<EdgeBarPage>();

        public SolidEdgeFramework.Application Application { get; private set; }
        public SolidEdgeFramework.AddIn AddInInstance { get; private set; }
        public Version SolidEdgeVersion => new Version(Application.Version);
        public Guid Guid => GetType().GUID;
        /// <summary>The add-in's native resources (its command bitmaps): its own assembly here.</summary>
        public string NativeResourcesDllPath => GetType().Assembly.Location;

        public abstract void OnConnection(SeConnectMode ConnectMode);
        public abstract void OnConnectToEnvironment(Guid EnvCatID, SolidEdgeFramework.Environment environment, bool firstTime);
        public abstract void OnDisconnection(SeDisconnectMode DisconnectMode);

        void ISolidEdgeAddIn.OnConnection(object application, SeConnectMode ConnectMode, SolidEdgeFramework.AddIn AddInInstance)
        {
            Application = (SolidEdgeFramework.Application)application;
            this.AddInInstance = AddInInstance;
            OnConnection(ConnectMode);
        }

        void ISolidEdgeAddIn.OnConnectToEnvironment(string EnvCatID, object pEnvironmentDispatch, bool bFirstTime) =>
            OnConnectToEnvironment(new Guid(EnvCatID), (SolidEdgeFramework.Environment)pEnvironmentDispatch, bFirstTime);

        void ISolidEdgeAddIn.OnDisconnection(SeDisconnectMode DisconnectMode) => OnDisconnection(DisconnectMode);

        public TPage AddWinFormEdgeBarPage<TPage, TControl>(EdgeBarPageConfiguration configuration, object document)
            where TPage : EdgeBarPage, new() where TControl : Control, new()
        {
            var edgeBar = (ISolidEdgeBarEx)AddInInstance;
            // The control is created but never parented to the page window whose handle AddPageEx2
            // returns; the SDK's helper places the control in that window so it appears on the
            // EdgeBar.
            var page = new TPage { Document = document, ChildObject = new TControl() };
            page.hWnd = edgeBar.AddPageEx2(document, configuration.NativeResourcesDllPath, configuration.Index, configuration.NativeImageId, configuration.Tootip, configuration.Title, configuration.Caption, 0, null, null, null);
            _edgeBarPages.Add(page);
            return page;
        }

        public void RemoveEdgeBarPages(object document)
        {
            foreach (EdgeBarPage page in _edgeBarPages.Where(p => p.Document == document).ToArray())
            {
                ((ISolidEdgeBarEx)AddInInstance).RemovePage(document, page.hWnd, 0);
                page.Dispose();
                _edgeBarPages.Remove(page);
            }
        }

        static string ClsidKey(Type type) => @"CLSID\" + type.GUID.ToString("B");

        /// <summary>What regasm's registration of the add-in writes: its class, whether it
        /// connects, its categories and its description per culture (LCID in hex).</summary>
        public static void ComRegisterSolidEdgeAddIn(ComRegistrationSettings settings)
        {
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(ClsidKey(settings.Type)))
            {
                key.SetValue("", settings.Type.FullName);
                key.SetValue("AutoConnect", settings.Enabled ? 1 : 0);
                foreach (Guid category in settings.ImplementedCategories.Concat(settings.EnvironmentCategories))
                    key.CreateSubKey(@"Implemented Categories\" + category.ToString("B")).Close();
                foreach (Guid category in settings.EnvironmentCategories)
                    key.CreateSubKey(@"Environment Categories\" + category.ToString("B")).Close();
                foreach (AddInDescriptor descriptor in settings.Descriptors)
                {
                    using (RegistryKey culture = key.CreateSubKey(descriptor.Culture.LCID.ToString("X")))
                    {
                        culture.SetValue("Description", descriptor.Description);
                        culture.SetValue("Summary", descriptor.Summary);
                    }
                }
            }
        }

        public static void ComUnregisterSolidEdgeAddIn(Type type) => Registry.ClassesRoot.DeleteSubKeyTree(ClsidKey(type), false);
    }
}

namespace SolidEdgeSDK.InteropServices
{
    /// <summary>Advises the add-in as a sink on its sources' connection points, and unadvises it.</summary>
    public class ComEventsManager
    {
        private readonly object _sink;
        private readonly List<(IConnectionPoint Point, int Cookie)> _connections = new List<(IConnectionPoint, int)>();

        public ComEventsManager(object sink) => _sink = sink;

        public void Attach<TInterface>(object source)
        {
            Guid guid = typeof(TInterface).GUID;
            ((IConnectionPointContainer)source).FindConnectionPoint(ref guid, out IConnectionPoint point);
            point.Advise(_sink, out int cookie);
            _connections.Add((point, cookie));
        }

        public void DetachAll()
        {
            foreach (var connection in _connections)
                connection.Point.Unadvise(connection.Cookie);
            _connections.Clear();
        }
    }
}

namespace SolidEdgeSDK.Extensions
{
    public static class ApplicationExtensions
    {
        public static SolidEdgeFramework.Environment GetActiveEnvironment(this SolidEdgeFramework.Application application) =>
            application.Environments.Item(application.ActiveEnvironment);

        public static object GetActiveDocument(this SolidEdgeFramework.Application application) => application.ActiveDocument;

        /// <summary>Shows a dialog owned by Solid Edge's main window.</summary>
        public static DialogResult ShowDialog(this SolidEdgeFramework.Application application, CommonDialog dialog) => dialog.ShowDialog();

        /// <summary>
        /// Like the CommonDialog overload above, this ignores application and shows the form with
        /// no owner window; the SDK's extensions make Solid Edge's main window the owner.
        /// </summary>
        public static DialogResult ShowDialog(this SolidEdgeFramework.Application application, Form form) => form.ShowDialog();
    }
}

namespace SolidEdgeSDK
{
    /// <summary>The environment categories (CATIDs): Part and Assembly are the stand-in host's part and
    /// assembly environments, the rest are the stand-in's own values.</summary>
    public static class EnvironmentCategories
    {
        public static readonly Guid Application = new Guid("26618394-09D6-11d1-BA07-080036230602");
        public static readonly Guid AllDocumentEnvrionments = new Guid("BAD41B8D-18FF-42c9-9611-8A00E6921AE8");
        public static readonly Guid Part = new Guid("26618395-09D6-11d1-BA07-080036230602");
        public static readonly Guid Draft = new Guid("26618396-09D6-11d1-BA07-080036230602");
        public static readonly Guid Assembly = new Guid("26618398-09D6-11D1-BA07-080036230602");
        public static readonly Guid DMPart = new Guid("D9B0BB85-3A6C-4086-A0BB-88A1AAD57A58");
        public static readonly Guid SheetMetal = new Guid("9CBF2809-FF80-4dbc-98F2-B82DABF3530F");
        public static readonly Guid DMSheetMetal = new Guid("9CBF2809-FF80-4dbc-98F2-B82DABF3530E");
        public static readonly Guid Sketch = new Guid("26618399-09D6-11d1-BA07-080036230602");
    }
}
