// Stand-in declarations for the Solid Edge interop types the add-ins use that 008's interop folders do
// not hold: the application, add-in and its command bars, environments, highlight sets, commands
// with their mouse, and the event interfaces the add-ins implement (members as the add-ins use them).
// Sinks are looked up by their interface's GUID: the GUIDs here are the stand-in's own.
using System;
using System.Runtime.InteropServices;

namespace SolidEdgeFramework
{
    /// <summary>
    /// Only the members the add-ins use are declared here; the real Solid Edge Application
    /// interface has many more, such as Documents and Quit, which this stub lacks.
    /// </summary>
    public interface Application
    {
        object ActiveDocument { get; }
        object ActiveWindow { get; }
        SelectSet ActiveSelectSet { get; }
        string ActiveEnvironment { get; }
        Environments Environments { get; }
        string Version { get; }
        Command CreateCommand(int CommandFlags);
    }

    public interface Environment
    {
        string Name { get; }
        string CATID { get; }
    }

    public interface Environments : System.Collections.IEnumerable
    {
        Environment Item(object Index);
    }

    public interface AddIn
    {
        string Description { get; set; }
        int GuiVersion { get; set; }
    }

    public interface CommandBarButton
    {
        SeButtonStyle Style { get; set; }
    }

    /// <summary>The add-in's command bars: its commands per environment.</summary>
    public interface ISEAddInEx2
    {
        void SetAddInInfoEx2(string ResourceFilename, string EnvironmentCatID, string CategoryName, int IDColorBitmapMedium, int IDColorBitmapLarge, int IDMonochromeBitmapMedium, int IDMonochromeBitmapLarge, int NumberOfCommands, ref Array CommandNames, ref Array CommandIDs, ref Array CommandButtonStyles);
        CommandBarButton AddCommandBarButton(string EnvCatID, string CommandBarName, int CommandID);
    }

    /// <summary>The EdgeBar: pages per document.</summary>
    public interface ISolidEdgeBarEx
    {
        int AddPageEx2(object theDocument, string ResourceFilename, int Index, int nBitmapID, string Tooltip, string Title, string Caption, int nOptions, object Direction, object InitialWidth, object InitialHeight);
        void RemovePage(object theDocument, int hWnd, int nOptions);
    }

    /// <summary>What Solid Edge calls on an add-in.</summary>
    public interface ISolidEdgeAddIn
    {
        void OnConnection(object Application, SeConnectMode ConnectMode, AddIn AddInInstance);
        void OnConnectToEnvironment(string EnvCatID, object pEnvironmentDispatch, bool bFirstTime);
        void OnDisconnection(SeDisconnectMode DisconnectMode);
    }

    public interface HighlightSets : System.Collections.IEnumerable
    {
        HighlightSet Add();
    }

    public interface HighlightSet
    {
        int Color { get; set; }
        void AddItem(object Item);
        void Draw();
        void ClearTransform();
        void RemoveAll();
        void Delete();
    }

    public interface Command
    {
        Mouse Mouse { get; }
        bool Done { get; set; }
        void Start();
    }

    public interface Mouse
    {
        bool EnabledMove { get; set; }
        int LocateMode { get; set; }
        int ScaleMode { get; set; }
        int WindowTypes { get; set; }
        void AddToLocateFilter(seLocateFilterConstants Filter);
        void ClearLocateFilter();
    }

    public enum seLocateFilterConstants
    {
        seLocateFace = 0,
        seLocateEdge = 31,
        seLocateAll = 32,
        seLocateVertex = 33,
    }

    /// <summary>
    /// The real DocumentTypeConstants has more document types, such as weldment documents; this
    /// stub declares only these five.
    /// </summary>
    public enum DocumentTypeConstants
    {
        igUnknownDocument = 0,
        igPartDocument = 1,
        igDraftDocument = 2,
        igAssemblyDocument = 3,
        igSheetMetalDocument = 4,
    }

    public enum ApplicationBeforeDocumentOpenEvent
    {
        seApplicationBeforeDocumentOpenEventOpen = 0,
    }

    [Guid("FBDB8355-5111-4D0F-92CB-60AE397714BC")]
    public interface ISEAddInEventsEx2
    {
        void OnCommand(int CommandID, ShortCutMenuContextConstants Context, DocumentTypeConstants ActiveDocumentType, object pActiveDocument, object pActiveWindow, object pActiveSelectSet);
        void OnCommandHelp(int hFrameWnd, int HelpCommandID, int CommandID);
        void OnCommandOnLineHelp(int HelpCommandID, int CommandID, out string HelpURL);
        void OnCommandUpdateUI(int CommandID, ShortCutMenuContextConstants Context, DocumentTypeConstants ActiveDocumentType, object pActiveDocument, object pActiveWindow, object pActiveSelectSet, ref int CommandFlags, out string MenuItemText, ref int BitmapID);
    }

    [Guid("CBD020D2-5F65-49EE-94FC-11B0C86474F6")]
    public interface ISEAddInEdgeBarEventsEx
    {
        void AddPage(object theDocument);
        void RemovePage(object theDocument);
        void IsPageDisplayable(object theDocument, string EnvironmentCatID, out bool vbIsPageDisplayable);
    }

    [Guid("FDCE28C4-0B73-4259-8441-8DF49FA994BF")]
    public interface ISEApplicationEvents
    {
        void AfterActiveDocumentChange(object theDocument);
        void AfterCommandRun(int theCommandID);
        void AfterDocumentOpen(object theDocument);
        void AfterDocumentPrint(object theDocument, int hDC, ref double ModelToDC, ref int Rect);
        void AfterDocumentSave(object theDocument);
        void AfterEnvironmentActivate(object theEnvironment);
        void AfterNewDocumentOpen(object theDocument);
        void AfterNewWindow(object theWindow);
        void AfterWindowActivate(object theWindow);
        void BeforeCommandRun(int theCommandID);
        void BeforeDocumentClose(object theDocument);
        void BeforeDocumentPrint(object theDocument, int hDC, ref double ModelToDC, ref int Rect);
        void BeforeEnvironmentDeactivate(object theEnvironment);
        void BeforeWindowDeactivate(object theWindow);
        void BeforeQuit();
        void BeforeDocumentSave(object theDocument);
    }

    [Guid("479B6158-5832-4BAC-A404-67ED421506F8")]
    public interface ISEApplicationEventsEx
    {
        void OnCommandUpdateUI(int CommandID, ref int CommandFlags, out string MenuItemTextD);
    }

    [Guid("B84D772A-32BD-4DBA-9E90-5ACAFA59F92D")]
    public interface ISEApplicationEventsEx2
    {
        void OnBeforeDocumentOpen(ApplicationBeforeDocumentOpenEvent Context, string Filename, out bool CancelOpen);
    }

    [Guid("AB4AE84F-4598-4A20-98F2-B755767179C8")]
    public interface ISEMouseEvents
    {
        void MouseDown(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch);
        void MouseUp(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch);
        void MouseMove(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch);
        void MouseClick(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch);
        void MouseDblClick(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch);
        void MouseDrag(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, short DragState, int lKeyPointType, object pGraphicDispatch);
    }

    [Guid("D1C5C6B2-826D-4CD6-8BDE-A3AE7BE242E0")]
    public interface DISECommandEvents
    {
        void Activate();
        void Deactivate();
        void Terminate();
        void Idle(int lCount, ref bool pbMore);
        void KeyDown(ref short KeyCode, short Shift);
        void KeyPress(ref short KeyAscii);
        void KeyUp(ref short KeyCode, short Shift);
    }
}

namespace SolidEdgeFramework
{
    public enum SeImageQualityType { seImageQualityLow = 1, seImageQualityMedium = 2, seImageQualityHigh = 3 }

    public enum eCPDMode { eCPDModeCreate = 0 }

    [Guid("4A6D2E67-8F0B-4A9C-9C65-1C3E0D5B7A21")]
    public interface ISEApplicationWindowEvents
    {
        void WindowProc(int hWnd, int nMsg, int wParam, int lParam);
    }

    [Guid("B1E7A0C4-2D3F-4E58-9A61-7C8D9E0F1A23")]
    public interface ISEFeatureLibraryEvents
    {
        void AfterFeatureLibraryDocumentCreated(string Name);
        void AfterFeatureLibraryDocumentDeleted(string Name);
        void AfterFeatureLibraryDocumentRenamed(string NewName, string OldName);
    }

    public interface ISEFileUIEvents
    {
        void OnCreateInPlacePartUI(out string Filename, out string AppendToTitle, out string Template);
        void OnFileNewUI(out string Filename, out string AppendToTitle);
        void OnFileOpenUI(out string Filename, out string AppendToTitle);
        void OnFileSaveAsImageUI(out string Filename, out string AppendToTitle, ref int Width, ref int Height, ref SeImageQualityType ImageQuality);
        void OnFileSaveAsUI(out string Filename, out string AppendToTitle);
        void OnPlacePartUI(out string Filename, out string AppendToTitle);
    }

    public interface ISENewFileUIEvents
    {
        void OnNewFileUI(DocumentTypeConstants DocumentType, out string Filename, out string AppendToTitle);
        void PDM_OnFileOpenUI(out string bstrFilename);
    }

    public interface ISEECEvents
    {
        void SEEC_BeforeCPDDisplay(object pCPDInitializer, eCPDMode eCPDMode);
        void SEEC_IsPreCPDEventSupported(out bool pvbPreCPDEventSupported);
    }

    public interface ISEShortCutMenuEvents
    {
        void BuildMenu(string EnvCatID, ShortCutMenuContextConstants Context, object pGraphicDispatch, out Array MenuStrings, out Array CommandIDs);
    }
}

namespace SolidEdgeGeometry
{
    public interface Plane
    {
    }
}

namespace SolidEdgeAssembly
{
    /// <summary>A reference plane of an assembly (a sketch profile may lie on one).</summary>
    public interface AsmRefPlane
    {
    }
}
