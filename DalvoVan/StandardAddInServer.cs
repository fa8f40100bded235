/*
 * Adds a RoboDK tab to the Inventor Part and Assembly ribbons and runs the commands behind its
 * buttons. One command exports the active model to a temporary file and loads it into RoboDK. The
 * interactive commands reset shared state with PrepareInteraction, switch the document to
 * millimetres with PointersStart and build an Options object. Selection events then toggle points,
 * curves and faces in parallel lists, which LoadSelected converts to matrices and sends to RoboDK.
 * The CAM command temporarily rewrites the Inventor CAM post-processor registry settings, runs the
 * post-processor, restores the settings and loads the resulting file into RoboDK.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Inventor;
using InvAddIn;
using System.IO;
using ToolsRoboDKAI;
using System.Collections.Generic;
using stdole;
using System.Drawing;
using Microsoft.Win32;
using DalvoVan.Forms;
using RoboDk;



namespace DalvoVan {
    /// <summary>
    /// Add-In server object for Inventor.  Inventor will create an instance of
    /// this class when the add-in is loaded.
    /// 
    /// This add-in adds a RoboDK tab with CAD, CAM and Finish panels to the part
    /// and assembly ribbons.
    /// 
    /// </summary>
    [GuidAttribute("bc9977e3-3f3d-4c86-8be6-c9a6c1f24003")]
    public partial class StandardAddInServer : ApplicationAddInServer {

        // Inventor application object.
        public Inventor.Application _inventorApplication;
        // Button definition
        private Inventor.ButtonDefinition _btnAutoSetup;
        private Inventor.ButtonDefinition _btnLoadPart;
        private Inventor.ButtonDefinition _btnLoadPoint;
        private Inventor.ButtonDefinition _btnSetting;
        private Inventor.ButtonDefinition _btnLoadCurve;
        private Inventor.ButtonDefinition _btnLoadNcProgram;
        private Inventor.ButtonDefinition _btnGenerateProgram;
        private Inventor.ButtonDefinition _btnDone;
        private Inventor.ButtonDefinition _btnCancel;


        /// <summary>
        /// Event sinks of the running interactive command; PrepareInteraction drops both to null
        /// whenever a command starts or finishes.
        /// </summary>
        private InteractionEvents i_InteractionEvents = null;
        private SelectEvents i_SelectEvents = null;
        /// <summary>
        /// Not touched in this file, unlike the two sinks above.
        /// </summary>
        protected UserInputEvents _userInputEvents = null;

        /// <summary>
        /// Highlight sets are rebuilt on the active document by CreatHighlightFeature.
        /// HighlightCleanup treats a null curve set as a sign that none of the three exist yet.
        /// </summary>
        private Inventor.HighlightSet i_StartHLSet_Curve, i_StartHLSet_Point, i_StartHLSet_Face;
        private Inventor.Document i_inventorDocument = null;

        /// <summary>
        /// Connection made by StartRoboDK; the CAM commands use it afterwards for AddFile and
        /// Command.
        /// </summary>
        private RoboDK RDK = null;
        /// <summary>
        /// Options of the current interactive command. Select_Curve and LoadSelected read it, and
        /// PrepareInteraction resets it to null. The non-interactive commands declare a local OPTS
        /// that hides this field.
        /// </summary>
        private Options OPTS = null;
        public bool UserDone = false;
        public bool ExitBtn = false;
        public bool UnSelect = false;
        /// <summary>
        /// Length unit the document had before PointersStart forced millimetres; commands write it
        /// back after exporting.
        /// </summary>
        private UnitsTypeEnum DocumentLengthUnits;

        // User Interface   
        private Ribbon _ribbonPart;
        private Ribbon _ribbonAssembly;

        private RibbonPanel _panelPartBase;
        private RibbonPanel _panelPartCam;
        private RibbonPanel _panelPartFinish;
        private RibbonPanel _panelAssemblyBase;
        private RibbonPanel _panelAssemblyCam;
        private RibbonPanel _panelAssemblyFinish;

        /// <summary>
        /// Parallel with list_PointObj: the same index holds the point geometry here and the
        /// selected object there, so both are always removed at one index.
        /// </summary>
        private List<Inventor.Point> list_point = new List<Inventor.Point>();

        /// <summary>
        /// Parallel with list_CurveEva and list_CurveObj: sampled points, evaluator and selected
        /// object for each picked curve share one index.
        /// </summary>
        private List<Mat> list_curve_Points = new List<Mat>();

        /// <summary>
        /// Holds the same Face objects as list_FaceObj, in the same order.
        /// </summary>
        private List<Inventor.Face> list_face = new List<Inventor.Face>();

        private List<Inventor.CurveEvaluator> list_CurveEva = new List<Inventor.CurveEvaluator>();

        /// <summary>
        /// Untyped copies of the selections, fed to the highlight sets and indexed by
        /// Selecthighlight.
        /// </summary>
        private List<object> list_PointObj = new List<object>();
        private List<object> list_CurveObj = new List<object>();
        private List<object> list_FaceObj = new List<object>();
        /// <summary>
        /// Command codes stored in CurrentCMD. CANCEL is PrepareInteraction's default, and
        /// LoadSelected compares CurrentCMD against AUTOSETUP, LOADPOINT and LOADCURVE.
        /// </summary>
        private const int CANCEL = -1;
        private const int AUTOSETUP = 1;
        private const int LOADCURVE = 4;
        private const int LOADPOINT = 3;
        private const int LOADCAM = 5;
        private const int CAMPOST = 6;
        private const int REMOVE_ELEMENT = 1;
        /// <summary>
        /// Its items are wiped by PrepareInteraction, and CreateForm shows it and hands its window
        /// handle to the dockable window.
        /// </summary>
        private DalvoVan.Forms.SelectedItems _formDialog;

        private UserInterfaceManager uiMan;

        public Inventor.DockableWindow dockableWin;

        /// <summary>
        /// Remembered so a ribbon reset can reapply the Finish panel's visibility.
        /// </summary>
        private bool _isFinishPanelVisible = true;
        private bool InteractionAccept = false;//User has selected Curves or points to process
        /// <summary>
        /// Command whose selections are being gathered; it starts as CANCEL and PrepareInteraction
        /// replaces it.
        /// </summary>
        private int CurrentCMD = -1;


      
        private RibbonTab _tabPart;
        private RibbonTab _tabAssembly;

        // Constructor
        public StandardAddInServer() {

        }

        /// <summary>
        /// Helper function that automates the creation of button definitions to minimize
        /// the amount of code needed.
        /// </summary>
        private ButtonDefinition AddButtonDefinition(string displayName, string internalName) {
            // Tooltip and icon arguments are left null; RefreshToolBarIcons later assigns large
            // icons to the definitions created this way.
            return (_inventorApplication.CommandManager.ControlDefinitions.AddButtonDefinition(displayName, internalName,
                Inventor.CommandTypesEnum.kNonShapeEditCmdType, null, null, null, null, null, Inventor.ButtonDisplayEnum.kDisplayTextInLearningMode));
        }
            

        /// <summary>
        /// Expects the button definitions to exist already, because it places them on the panels.
        /// The same definitions appear on both the Part and Assembly ribbons.
        /// </summary>
        private void CreateRibbonPanels() {

            Inventor.UserInterfaceManager userInterfaceManager = _inventorApplication.UserInterfaceManager;
            // The class's GuidAttribute value wrapped in braces becomes the client id that owns
            // the tab and panels.
            GuidAttribute addInCLSID = (GuidAttribute)System.Attribute.GetCustomAttribute(typeof(StandardAddInServer), typeof(GuidAttribute));
            string sCLSID = "{" + addInCLSID.Value + "}";

            _ribbonPart = userInterfaceManager.Ribbons["Part"];
            // Looking the tab up by name throws when it does not exist yet; the catch then creates
            // it positioned relative to the id_TabModel tab.
            try {
                _tabPart = _ribbonPart.RibbonTabs["RoboDK"];

            }
            catch {
                _tabPart = _ribbonPart.RibbonTabs.Add("RoboDK", "id_RoboDKPartTab", sCLSID, "id_TabModel", true, false);

            }

            // Adding a panel with an existing internal name fails, so on any failure all three
            // panels are fetched by internal name instead.
            try {
                _panelPartBase = _tabPart.RibbonPanels.Add("RoboDK - CAD", "PartBasePanel", sCLSID, "", false);
                _panelPartCam = _tabPart.RibbonPanels.Add("RoboDK - CAM", "PartCamPanel", sCLSID, "", false);
                _panelPartFinish = _tabPart.RibbonPanels.Add("RoboDK - Finish", "PartFinishPanel", sCLSID, "", false);
            }
            catch {
                _panelPartBase = _tabPart.RibbonPanels["PartBasePanel"];
                _panelPartCam = _tabPart.RibbonPanels["PartCamPanel"];
                _panelPartFinish = _tabPart.RibbonPanels["PartFinishPanel"];

            }





            // Same lookup-or-create steps as the Part ribbon, with Assembly internal names.
            _ribbonAssembly = userInterfaceManager.Ribbons["Assembly"];
            try {
                _tabAssembly = _ribbonAssembly.RibbonTabs["RoboDK"];

            }
            catch {
                _tabAssembly = _ribbonAssembly.RibbonTabs.Add("RoboDK", "id_RoboDKAssemblyTab", sCLSID, "id_TabModel", true, false);
 
            }
            
            try {
                _panelAssemblyBase = _tabAssembly.RibbonPanels.Add("RoboDK - CAD",  "AssemblyBasePanel", sCLSID, "", false);
                _panelAssemblyCam = _tabAssembly.RibbonPanels.Add("RoboDK - CAM", "AssemblyCamPanel", sCLSID, "", false);
                _panelAssemblyFinish = _tabAssembly.RibbonPanels.Add("RoboDK - Finish", "AssemblyFinishPanel", sCLSID, "", false);
            }
            catch {
                _panelAssemblyBase = _tabAssembly.RibbonPanels["AssemblyBasePanel"];
                _panelAssemblyCam = _tabAssembly.RibbonPanels["AssemblyCamPanel"];
                _panelAssemblyFinish = _tabAssembly.RibbonPanels["AssemblyFinishPanel"];

            }

            // Passing true asks for large buttons, which is why only LargeIcon is set in
            // RefreshToolBarIcons.
            _panelPartBase.CommandControls.AddButton(_btnAutoSetup, true);
            _panelPartBase.CommandControls.AddButton(_btnLoadPart, true);
            _panelPartBase.CommandControls.AddButton(_btnLoadPoint, true);
            _panelPartBase.CommandControls.AddButton(_btnLoadCurve, true);
            _panelPartBase.CommandControls.AddButton(_btnSetting, true);
            
            _panelPartCam.CommandControls.AddButton(_btnLoadNcProgram, true);
            _panelPartCam.CommandControls.AddButton(_btnGenerateProgram, true);

            _panelPartFinish.CommandControls.AddButton(_btnDone, true);
            _panelPartFinish.CommandControls.AddButton(_btnCancel, true);

            _panelAssemblyBase.CommandControls.AddButton(_btnAutoSetup, true);
            _panelAssemblyBase.CommandControls.AddButton(_btnLoadPart, true);
            _panelAssemblyBase.CommandControls.AddButton(_btnLoadPoint, true);
            _panelAssemblyBase.CommandControls.AddButton(_btnLoadCurve, true);
            _panelAssemblyBase.CommandControls.AddButton(_btnSetting, true);

            _panelAssemblyCam.CommandControls.AddButton(_btnLoadNcProgram, true);
            _panelAssemblyCam.CommandControls.AddButton(_btnGenerateProgram, true);

            _panelAssemblyFinish.CommandControls.AddButton(_btnDone, true);
            _panelAssemblyFinish.CommandControls.AddButton(_btnCancel, true);
        }

        /// <summary>
        /// Reads the theme name late-bound through dynamic. A name containing "dark" gives a dark
        /// background colour, and any failure leaves Color.Empty.
        /// </summary>
        private void RefreshToolBarIcons() {
            System.Drawing.Color inBGColor = System.Drawing.Color.Empty;
            try {
                // refresh the background color of the buttons

                if (((string)((dynamic)_inventorApplication).ThemeManager.ActiveTheme.Name).ToLower().Contains("dark")) {
                    inBGColor = System.Drawing.Color.FromArgb(255, 59, 68, 83);
                }
            }
            catch {
            }

            // Called first so that the images read below come after ExternalResource has been
            // refreshed with the chosen background.
            ExternalResource.Refresh(inBGColor);
            stdole.IPictureDisp icoOpen2003 = PictureConverter.ImageToPictureDisp(ExternalResource.AutoSetup);
            stdole.IPictureDisp icoOpen2004 = PictureConverter.ImageToPictureDisp(ExternalResource.LoadPoint);
            stdole.IPictureDisp icoOpen2005 = PictureConverter.ImageToPictureDisp(ExternalResource.LoadCurve);
            stdole.IPictureDisp icoOpen2006 = PictureConverter.ImageToPictureDisp(ExternalResource.LoadPart);
            stdole.IPictureDisp icoOpen2008 = PictureConverter.ImageToPictureDisp(ExternalResource.Setting);
            stdole.IPictureDisp icoSketchFreeHole = PictureConverter.ImageToPictureDisp(ExternalResource.LoadCAM);
            stdole.IPictureDisp icoSketchReferenceHole = PictureConverter.ImageToPictureDisp(ExternalResource.postprocessor);
            stdole.IPictureDisp icoToggle = PictureConverter.ImageToPictureDisp(ExternalResource.Finish);
            stdole.IPictureDisp icoCancel = PictureConverter.ImageToPictureDisp(ExternalResource.Exit);

            // Assign images to the ribbon buttons
            _btnAutoSetup.LargeIcon = icoOpen2003;
            _btnLoadPart.LargeIcon = icoOpen2006;
            _btnLoadPoint.LargeIcon = icoOpen2004;
            _btnLoadCurve.LargeIcon = icoOpen2005;
            _btnSetting.LargeIcon = icoOpen2008;
            _btnLoadNcProgram.LargeIcon = icoSketchFreeHole;
            _btnGenerateProgram.LargeIcon = icoSketchReferenceHole;
            _btnDone.LargeIcon = icoToggle;
            _btnCancel.LargeIcon = icoCancel;
        }

        /// <summary>
        /// On a ribbon reset, the icons are reloaded and both Finish panels are set back to the
        /// visibility last recorded in _isFinishPanelVisible.
        /// </summary>
        private void UserInterfaceEvents_OnResetRibbonInterface(NameValueMap Context) {
            RefreshToolBarIcons();
            _panelPartFinish.Visible = _isFinishPanelVisible;
            _panelAssemblyFinish.Visible = _isFinishPanelVisible;
        }

        /// <summary>
        /// Sets both panels and the flag together, so a later ribbon reset restores the same state.
        /// </summary>
        private void DisplayFinishPanel() {
            _panelPartFinish.Visible = true;
            _panelAssemblyFinish.Visible = true;
            _isFinishPanelVisible = true;
        }

        private void HideFinishPanel() {
            _panelPartFinish.Visible = false;
            _panelAssemblyFinish.Visible = false;
            _isFinishPanelVisible = false;
        }


        /// <summary>
        /// index is 1-based: index 1 highlights element 0 of the chosen list. All earlier
        /// highlights are cleared and the three sets are recreated before the single item is added.
        /// An unknown objname leaves everything unhighlighted.
        /// </summary>
        public void Selecthighlight(int index, string objname) {
            try {
                HighlightCleanup();
            }
            catch {
                //== ignore exception as it is not important
            }
            //==
            CreatHighlightFeature();

            if (objname == "Point") {
                if (list_PointObj != null) {
                    i_StartHLSet_Point.AddItem(list_PointObj[index - 1]);
                }
            }
            else if (objname == "Curve") {
                if (list_CurveObj != null) {
                    i_StartHLSet_Curve.AddItem(list_CurveObj[index - 1]);
                }
            }
            else if (objname == "Face") {
                if (list_FaceObj != null) {
                    i_StartHLSet_Face.AddItem(list_FaceObj[index - 1]);
                }
            }
        }

        /// <summary>
        /// Returns early when the sets were never created, so it can run before the first
        /// CreatHighlightFeature.
        /// </summary>
        public void HighlightCleanup() {  //==== call to cleanup ALL highlight features 
            if (i_StartHLSet_Curve == null) return;

            i_StartHLSet_Curve.Clear();
            i_StartHLSet_Point.Clear();
            i_StartHLSet_Face.Clear();
        }

        /// <summary>
        /// Builds three fresh highlight sets on the ActiveDocument, so a document must be open.
        /// Points and curves use opaque blue (0,0,255); faces use colour (100,149,237) at opacity
        /// 0.8.
        /// </summary>
        public void CreatHighlightFeature() {
            i_StartHLSet_Curve = null;
            i_StartHLSet_Point = null;
            i_StartHLSet_Face = null;

            //== blue color for points and face color for higlight 
            Inventor.Color blue_color = _inventorApplication.TransientObjects.CreateColor(0, 0, 255);
            blue_color.Opacity = 1.0;

            Inventor.Color face_color = _inventorApplication.TransientObjects.CreateColor(100, 149, 237);
            face_color.Opacity = 0.8;

            i_StartHLSet_Curve = _inventorApplication.ActiveDocument.CreateHighlightSet();
            i_StartHLSet_Curve.Color = blue_color;

            i_StartHLSet_Point = _inventorApplication.ActiveDocument.CreateHighlightSet();
            i_StartHLSet_Point.Color = blue_color;

            i_StartHLSet_Face = _inventorApplication.ActiveDocument.CreateHighlightSet();
            i_StartHLSet_Face.Color = face_color;
        }

        /// <summary>
        /// Returns "" with no change when no document is active. Otherwise it records the document
        /// and its length unit, then forces millimetres. Callers must write DocumentLengthUnits
        /// back once the export is done.
        /// </summary>
        public string PointersStart() {
            UnitsOfMeasure InvUns = null;
            i_inventorDocument = _inventorApplication.ActiveDocument;
            //=======

            if (i_inventorDocument == null) {
                return "";
            }
            // Keeps the document's own length unit in DocumentLengthUnits for the commands to restore, then
            // forces millimetres on the active document so the geometry passed on below is in mm.
            InvUns = i_inventorDocument.UnitsOfMeasure;
            DocumentLengthUnits = InvUns.LengthUnits;
            i_inventorDocument.UnitsOfMeasure.LengthUnits = UnitsTypeEnum.kMillimeterLengthUnits;
            // The string names the unit saved before the switch. For a document in inches, it
            // returns the inch name even though the document is now in millimetres.
            string type = InvUns.GetStringFromType(DocumentLengthUnits);
            return type;
        }

        /// <summary>
        /// CommonTools.new_RoboDK fills status and message. A null connection shows that message
        /// and returns false, so callers can stop early.
        /// </summary>
        public bool StartRoboDK(Options opt) {
            string message = "";
            double status = 0;
            RDK = CommonTools.new_RoboDK(opt, ref status, ref message);
            if (RDK == null) {
                MessageBox.Show(message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stops any running Inventor command only when a document is open. It then empties every
        /// selection list in the same call, which keeps the parallel lists aligned. Finally it
        /// records new_cmd, which defaults to CANCEL.
        /// </summary>
        public void PrepareInteraction(int new_cmd = CANCEL) {

            if(_inventorApplication.ActiveDocument != null) {
                InteractionAccept = false;
                _inventorApplication.CommandManager.StopActiveCommand();
            }
            i_inventorDocument = null;
            OPTS = null;
            list_point.Clear();
            list_face.Clear();
            list_CurveEva.Clear();
            list_CurveObj.Clear();
            list_PointObj.Clear();
            list_curve_Points.Clear();
            list_FaceObj.Clear();
            _formDialog.CleanItem();
            i_SelectEvents = null;
            i_InteractionEvents = null;
            CurrentCMD = new_cmd;
        }

        /// <summary>
        /// Order matters: PrepareInteraction nulls OPTS and the document, PointersStart sets the
        /// document again, and only then can Options be built from it.
        /// </summary>
        private void ctrlAutoSetup_OnExecute(NameValueMap Context) {



            PrepareInteraction(AUTOSETUP); PointersStart();
            OPTS = new Options(CompType.FROM_CURVE, i_inventorDocument);
            OPTS.LoadSettings();
            CreateInteractionEvent(CurrentCMD);
            _inventorApplication.StatusBarText = "Select curves or points and surfaces to extract surface normals";

        }

        private void ctrlLoadCurve_OnExecute(Inventor.NameValueMap Context) {

            // Same set-up as auto setup, recorded as LOADCURVE, so LoadSelected handles only the
            // curve list.
            PrepareInteraction(LOADCURVE); PointersStart();
            OPTS = new Options(CompType.FROM_CURVE, i_inventorDocument);
            OPTS.LoadSettings();
            CreateInteractionEvent(CurrentCMD);
            _inventorApplication.StatusBarText = "Select curves and surfaces to extract surface normals";

        }

        private void ctrlLoadPoint_OnExecute(Inventor.NameValueMap Context) {

            // Uses FROM_POINTS options and the LOADPOINT code, so LoadSelected handles only the
            // point list.
            PrepareInteraction(LOADPOINT); PointersStart();
            OPTS = new Options(CompType.FROM_POINTS, i_inventorDocument);
            OPTS.LoadSettings();
            CreateInteractionEvent(CurrentCMD);
            _inventorApplication.StatusBarText = "Select points and surfaces to extract surface normals";

        }

        /// <summary>
        /// Skips PrepareInteraction, so a selection already in progress keeps its lists. The export
        /// runs in millimetres, and the unit is restored afterwards.
        /// </summary>
        private void ctrlLoadPart_OnExecute(Inventor.NameValueMap Context) {

            PointersStart();
            Options OPTS = new Options(CompType.FROM_CURVE, i_inventorDocument);
            OPTS.LoadSettings();
            RoboDK.Item model_item = LoadModelToRoboDK(OPTS, i_inventorDocument);
            // Writes back the document's unit captured in PointersStart, after the export that ran
            // in millimetres.
            i_inventorDocument.UnitsOfMeasure.LengthUnits = DocumentLengthUnits;
            //==== set 3D view to view all objects and show RoboDK
            if (model_item != null) {
                // Fits the RoboDK view to all objects before bringing RoboDK to the front.
                model_item.RDK().FitAll();
                model_item.RDK().ShowRoboDK();
            }

            i_inventorDocument.UnitsOfMeasure.LengthUnits = DocumentLengthUnits;
        }

        /// <summary>
        /// A null value writes nothing, so a setting that was absent before is not created when it
        /// is restored. If the key does not exist, nothing is written either.
        /// </summary>
        private void SetRegistryPP(string name, object value, RegistryValueKind type = RegistryValueKind.String) {
            if (value != null) {
                // writes the post process settings to the registry 
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Autodesk\\Inventor HSM\\ui\\post process dialog\\", true);
                if (regKey != null) {
                    regKey.SetValue(name, value);
                    regKey.Close();
                }
                
            }
        }

        /// <summary>
        /// Returns null when either the key or the named value is absent; callers use this to
        /// detect a missing setting.
        /// </summary>
        private object GetRegistryPP(string name, RegistryValueKind type = RegistryValueKind.String) {
            // Get a CAM post process settings from the registry
            object value = null;
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Autodesk\\Inventor HSM\\ui\\post process dialog\\", false);
            if (regKey != null) {
                value = regKey.GetValue(name);
                regKey.Close();
            }
            return value;
        }

        /// <summary>
        /// Polls every 100 ms for up to 10000 ms, at most 100 tries. It returns true on the first
        /// exclusive read-write open and false when time runs out.
        /// </summary>
        private static bool WaitFileWritten(string file_path) {
            // Receives file path of file NOT writable (ready) by threads 
            int timeout = 10000;
            int timestep = 100;
            while (timeout > 0) {
                FileStream fs = null;
                try {
                    fs = System.IO.File.Open(file_path, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                    if (fs != null) {
                        fs.Close();
                        return true;
                    }
                }
                catch (Exception) {
                }
                /* when someone is using the file the OS would through Exception */
                {
                    System.Threading.Thread.Sleep(timestep);
                    timeout -= timestep;
                }
            }
            return false;
        }

        /// <summary>
        /// Connects to RoboDK, saves three post-processor registry values and redirects the post
        /// file. It runs the Inventor CAM post-processor and restores the saved values. The fresh
        /// .apt output is then moved to the temp folder, and the model and program are loaded into
        /// RoboDK.
        /// </summary>
        private void ctrlLoadCAM_OnExecute(Inventor.NameValueMap Context) {


            PointersStart();
            Options OPTS = new Options(CompType.UNSET, i_inventorDocument);
            OPTS.LoadSettings();
            if (!StartRoboDK(OPTS)) return;

            string new_post = "camplete.cps";
            //=======
            //This code has to get all path of CAM programs generated in Inventor CAM
            //=================Curent configuration of CAM program in Inventor CAM
            object path_pst = GetRegistryPP("pst path", RegistryValueKind.String);
            object open_editor = GetRegistryPP("open in editor", RegistryValueKind.String);
            object name_prog = GetRegistryPP("program name", RegistryValueKind.String);


            // Without a stored output folder there is nothing to locate afterwards, so it returns
            // before any registry value is changed.
            if (GetRegistryPP("output folder", RegistryValueKind.String) == null) return;



            // Points the post-processor at the camplete.cps post and turns off opening the result
            // in an editor.
            SetRegistryPP("pst path", new_post, RegistryValueKind.String);
            SetRegistryPP("open in editor", 0, RegistryValueKind.String);

            // Taken before the post-processor runs, so the write-time check below can reject an
            // output file left over from an earlier run.
            DateTime programCreatedDateTime = DateTime.Now;
            // Execute2(true) runs the command synchronously, so the registry values read next
            // reflect the finished post-processing.
            _inventorApplication.CommandManager.ControlDefinitions["INVCAM_COMMAND_POSTPROCESS"].Execute2(true);
            //=======
            object inv_output_folder = GetRegistryPP("output folder", RegistryValueKind.String);
            object inv_program_name = GetRegistryPP("program name", RegistryValueKind.String);

            bool completed = GetRegistryPP("pst path", RegistryValueKind.String).ToString() != new_post;
            //==========
            //put everything back the way it was, before any of the returns below
            SetRegistryPP("pst path", path_pst, RegistryValueKind.String);
            SetRegistryPP("open in editor", open_editor, RegistryValueKind.String);
            SetRegistryPP("program name", name_prog, RegistryValueKind.String);
            if (inv_output_folder == null || inv_program_name == null) return;

            // For output folder out and program name 1001, this builds out\1001.apt.
            string filenamepath = inv_output_folder.ToString() + "\\"
                + inv_program_name.ToString() + ".apt";

            if (!System.IO.File.Exists(filenamepath)) {
                return;

            }

            // Gives the writer a moment before waiting for it to release the file.
            System.Threading.Thread.Sleep(20);
            WaitFileWritten(filenamepath);
            // A negative comparison means the file was last written before programCreatedDateTime,
            // so it belongs to an earlier run and is not loaded.
            if (System.IO.File.GetLastWriteTime(filenamepath).CompareTo(programCreatedDateTime) < 0) {
                return;
            }

            // The file is renamed after the document: display name Bracket.ipt gives Bracket.apt
            // in the temp folder.
            string vPath = System.IO.Path.GetFileNameWithoutExtension(i_inventorDocument.DisplayName);
            string newpath = System.IO.Path.GetTempPath() + "\\" + vPath + System.IO.Path.GetExtension(filenamepath);
            //===
            try {
                // Any existing file is deleted first because File.Move fails when the destination
                // exists; File.Delete does not fail when the file is missing.
                System.IO.File.Delete(newpath);
                System.IO.File.Move(filenamepath, newpath);
            }
            catch  {

                // If the move fails, the post-processor's own file is loaded where it lies.
                newpath = filenamepath;
            }

            // The model is loaded before the program file, so RoboDK already has the part when the
            // program arrives.
            LoadModelToRoboDK(OPTS, i_inventorDocument);
            RDK.AddFile(newpath);

        }

        private void ctrlCAMMakeProg_OnExecute(NameValueMap Context) {
            PointersStart();

            Options OPTS = new Options(CompType.UNSET, i_inventorDocument);
            OPTS.LoadSettings();
            if (!StartRoboDK(OPTS)) return;
            // After a successful connection, RoboDK is sent its MakeProgs command.
            RDK.Command("MakeProgs");
        }

        private void ctrlExit_OnExecute(NameValueMap Context) {

            // Unlike Finish, this clears InteractionAccept before stopping the active command.
            InteractionAccept = false;
            _inventorApplication.CommandManager.StopActiveCommand();

        }

        private void ctrlFinish_OnExecute(NameValueMap Context) {

            _inventorApplication.CommandManager.StopActiveCommand();
      
        }

        /// <summary>
        /// Opens the settings form on a fresh Options object. The settings are saved only when the
        /// dialog returns OK; any other result discards the edits.
        /// </summary>
        private void ctrlSetting_OnExecute(NameValueMap Context) {


            PointersStart();
            Options OPTS = new Options(CompType.UNSET, i_inventorDocument);
            OPTS.LoadSettings();
            Forms.FormSettings frmSettings = new Forms.FormSettings(OPTS);
            frmSettings.FormUpdateImages(ExternalResource.splash, ExternalResource.questionmark);
            frmSettings.BlockCommandOptions();
            frmSettings.Text = "Default RoboDK settings for Inventor commands";
            if (frmSettings.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                OPTS.SaveSettings();
            }

        }
        //Process kind of geometry selected 
        private bool isPoint(ObjectTypeEnum objType) {

            // Sketch points (2D and 3D), vertices and their assembly proxies count as points.
            if (objType == ObjectTypeEnum.kSketchPoint3DObject ||
                objType == ObjectTypeEnum.kVertexObject ||
                objType == ObjectTypeEnum.kSketchPointObject ||
                objType == ObjectTypeEnum.kSketchPointProxyObject ||
                objType == ObjectTypeEnum.kVertexProxyObject ||
                objType == ObjectTypeEnum.kSketchPoint3DProxyObject) {
                return true;

            }

            return false;
        }
        private bool isCurve(ObjectTypeEnum objType) {

            // Covers 2D and 3D sketch curves, model edges and their proxies. The sketch-point
            // entries here are never reached from OnSelect, which tests isPoint first.
            if (objType == ObjectTypeEnum.kSketchCircle3DObject ||
                objType == ObjectTypeEnum.kSketchCircle3DProxyObject ||
                objType == ObjectTypeEnum.kSketchCircleObject ||
                objType == ObjectTypeEnum.kSketchCircleProxyObject ||
                objType == ObjectTypeEnum.kSketchControlPointSpline3DObject ||
                objType == ObjectTypeEnum.kSketchControlPointSpline3DProxyObject ||
                objType == ObjectTypeEnum.kSketchEllipseObject ||
                objType == ObjectTypeEnum.kSketchEllipseProxyObject ||
                objType == ObjectTypeEnum.kSketchEllipse3DObject ||
                objType == ObjectTypeEnum.kSketchEllipse3DProxyObject ||
                objType == ObjectTypeEnum.kSketchEllipticalArc3DObject ||
                objType == ObjectTypeEnum.kSketchEllipticalArc3DProxyObject ||
                objType == ObjectTypeEnum.kSketchEquationCurve3DObject ||
                objType == ObjectTypeEnum.kSketchEquationCurve3DProxyObject ||
                objType == ObjectTypeEnum.kSketchArcObject ||
                objType == ObjectTypeEnum.kSketchArcProxyObject ||
                objType == ObjectTypeEnum.kSketchArc3DObject ||
                objType == ObjectTypeEnum.kSketchArc3DProxyObject ||
                objType == ObjectTypeEnum.kSketchSplineObject ||
                objType == ObjectTypeEnum.kSketchSplineProxyObject ||
                objType == ObjectTypeEnum.kSketchSpline3DObject ||
                objType == ObjectTypeEnum.kSketchSpline3DProxyObject ||
                objType == ObjectTypeEnum.kSketchLineObject ||
                objType == ObjectTypeEnum.kSketchLineProxyObject ||
                objType == ObjectTypeEnum.kSketchLine3DObject ||
                objType == ObjectTypeEnum.kSketchLine3DProxyObject ||
                objType == ObjectTypeEnum.kSketchPointObject ||
                objType == ObjectTypeEnum.kSketchPointProxyObject ||
                objType == ObjectTypeEnum.kEdgeProxyObject ||
                objType == ObjectTypeEnum.kEdgeObject ||
                objType == ObjectTypeEnum.kSketchFixedSpline3DObject ||
                objType == ObjectTypeEnum.kSketchFixedSpline3DProxyObject
                ) {
                return true;

            }


            return false;
        }
        private bool isFace(ObjectTypeEnum objType) {
            // Only faces and face proxies qualify; they serve as the surfaces for normals.
            if (objType == ObjectTypeEnum.kFaceObject ||
                objType == ObjectTypeEnum.kFaceProxyObject) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Leaves the lists unchanged and only redraws the highlights from them; removal happens in
        /// OnSelect, where picking a held item toggles it off.
        /// </summary>
        private void SelectEvents_OnUnSelect(ObjectsEnumerator JustSelectedEntities, SelectionDeviceEnum SelectionDevice, Inventor.Point ModelPosition, Inventor.Point2d ViewPosition, Inventor.View View) {
            RebuildHighlightLists();


        }

        /// <summary>
        /// Only the first just-selected entity is handled (COM collections are 1-based). Faces are
        /// tested before points and points before curves, so a sketch point goes to Select_Point.
        /// Each handler toggles its item, and the highlights are then rebuilt.
        /// </summary>
        private void SelectEvents_OnSelect(ObjectsEnumerator JustSelectedEntities, SelectionDeviceEnum SelectionDevice, Inventor.Point ModelPosition, Inventor.Point2d ViewPosition, Inventor.View View) {
            bool unselect = false; //=== NOT used, we always select or unselect element

            if (JustSelectedEntities.Count > 0) {
                object selectedObj = JustSelectedEntities[1];
                ObjectTypeEnum objType = Get_TypeEnum(selectedObj);

                if (isFace(objType)) {
                    Select_Face(objType, selectedObj, unselect);
                }
                else if (isPoint(objType)) {
                    Select_Point(objType, selectedObj, unselect);
                }
                else if (isCurve(objType)) {
                    Select_Curve(objType, selectedObj, unselect);
                }
            }
            RebuildHighlightLists();
        }

        /// <summary>
        /// Expects all three highlight sets to exist. It redraws each set from its object list, so
        /// the highlights always show exactly what is held.
        /// </summary>
        private void RebuildHighlightLists() {
            i_StartHLSet_Point.Clear();
            foreach (var item in list_PointObj) {
                i_StartHLSet_Point.AddItem(item);
            }
            //=====
            i_StartHLSet_Curve.Clear();
            foreach (var item in list_CurveObj) {
                i_StartHLSet_Curve.AddItem(item);
            }
            //=====
            i_StartHLSet_Face.Clear();
            foreach (var item in list_FaceObj) {
                i_StartHLSet_Face.AddItem(item);
            }
        }

        /// <summary>
        /// Toggle: a face already in list_face is removed from both face lists at the same index;
        /// otherwise it is appended to both.
        /// </summary>
        private void Select_Face(ObjectTypeEnum objType, object selectedObj, bool unselect = false) {
            Inventor.Face selectedFace = (Inventor.Face)selectedObj;
            int pos_curve_FaceExit = list_face.IndexOf(selectedFace);    //== Face seleted already ?

            if (pos_curve_FaceExit >= 0) {

                list_face.RemoveAt(pos_curve_FaceExit);
                list_FaceObj.RemoveAt(pos_curve_FaceExit);

            }
            else {
                list_face.Add(selectedFace);
                list_FaceObj.Add(selectedFace);
            }
        }

        /// <summary>
        /// Finds a model-space curve evaluator for the entity. 3D sketch entities use Geometry, 2D
        /// sketch entities use Geometry3d, and edges use their own Evaluator. Edges are sampled
        /// through their vertices, all others along the evaluator. A type with no branch leaves
        /// evaluator and pts_now null.
        /// </summary>
        private void Select_Curve(ObjectTypeEnum objType, object selectedObj, bool unselect = false) {
            Inventor.CurveEvaluator evaluator = null;
            Mat pts_now = null;
            if (objType == ObjectTypeEnum.kEdgeObject || objType == ObjectTypeEnum.kEdgeProxyObject) {
                Inventor.Edge selectedEdge = (Inventor.Edge)selectedObj;
                evaluator = selectedEdge.Evaluator;
                pts_now = CommonTools.Convert_vertex_2_MatPts(OPTS, selectedEdge);

            }
            else if (objType == ObjectTypeEnum.kSketchFixedSpline3DObject ||
                objType == ObjectTypeEnum.kSketchFixedSpline3DProxyObject) {
                evaluator = ((Inventor.SketchFixedSpline3D)selectedObj).Geometry.Evaluator;
                pts_now = CommonTools.Convert_Curve_2_MatPts_CM(OPTS, evaluator);

            }
            else if (objType == ObjectTypeEnum.kSketchLine3DObject ||
                objType == ObjectTypeEnum.kSketchLine3DProxyObject) {
                evaluator = ((Inventor.SketchLine3D)selectedObj).Geometry.Evaluator;
                pts_now = CommonTools.Convert_Curve_2_MatPts_CM(OPTS, evaluator);

            }
            else if (objType == ObjectTypeEnum.kSketchCircle3DObject ||
                objType == ObjectTypeEnum.kSketchCircle3DProxyObject) {
                evaluator = ((Inventor.SketchCircle3D)selectedObj).Geometry.Evaluator;
                pts_now = CommonTools.Convert_Curve_2_MatPts_CM(OPTS, evaluator);

            }
            else if (objType == ObjectTypeEnum.kSketchArcObject ||
                objType == ObjectTypeEnum.kSketchArcProxyObject) {
                evaluator = ((Inventor.SketchArc)selectedObj).Geometry3d.Evaluator;
                pts_now = CommonTools.Convert_Curve_2_MatPts_CM(OPTS, evaluator);

            }
            else if (objType == ObjectTypeEnum.kSketchSpline3DObject ||
                objType == ObjectTypeEnum.kSketchSpline3DProxyObject) {
                evaluator = ((Inventor.SketchSpline3D)selectedObj).Geometry.Evaluator;
                pts_now = CommonTools.Convert_Curve_2_MatPts_CM(OPTS, evaluator);

            }
            else if (objType == ObjectTypeEnum.kSketchArc3DObject ||
                objType == ObjectTypeEnum.kSketchArc3DProxyObject) {
                evaluator = ((Inventor.SketchArc3D)selectedObj).Geometry.Evaluator;
                pts_now = CommonTools.Convert_Curve_2_MatPts_CM(OPTS, evaluator);

            }
            else if (objType == ObjectTypeEnum.kSketchCircleObject ||
                objType == ObjectTypeEnum.kSketchCircleProxyObject) {
                evaluator = ((Inventor.SketchCircle)selectedObj).Geometry3d.Evaluator;
                pts_now = CommonTools.Convert_Curve_2_MatPts_CM(OPTS, evaluator);

            }
            else if (objType == ObjectTypeEnum.kSketchEllipse3DObject ||
                objType == ObjectTypeEnum.kSketchEllipse3DProxyObject) {
                evaluator = ((Inventor.SketchEllipse3D)selectedObj).Geometry.Evaluator;
                pts_now = CommonTools.Convert_Curve_2_MatPts_CM(OPTS, evaluator);

            }
            else if (objType == ObjectTypeEnum.kSketchLineObject ||
                objType == ObjectTypeEnum.kSketchLineProxyObject) {
                evaluator = ((Inventor.SketchLine)selectedObj).Geometry3d.Evaluator;
                pts_now = CommonTools.Convert_Curve_2_MatPts_CM(OPTS, evaluator);

            }
            else if (objType == ObjectTypeEnum.kSketchControlPointSpline3DObject ||
                objType == ObjectTypeEnum.kSketchControlPointSpline3DProxyObject) {
                evaluator = ((Inventor.SketchControlPointSpline3D)selectedObj).Geometry.Evaluator;
                pts_now = CommonTools.Convert_Curve_2_MatPts_CM(OPTS, evaluator);

            }
            else if (objType == ObjectTypeEnum.kSketchEllipseObject ||
                objType == ObjectTypeEnum.kSketchEllipseProxyObject) {

                evaluator = ((Inventor.SketchEllipse)selectedObj).Geometry3d.Evaluator;
                pts_now = CommonTools.Convert_Curve_2_MatPts_CM(OPTS, evaluator);

            }
            else if (objType == ObjectTypeEnum.kSketchSplineObject ||
                objType == ObjectTypeEnum.kSketchSplineProxyObject) {
                evaluator = ((Inventor.SketchSpline)selectedObj).Geometry3d.Evaluator;
                pts_now = CommonTools.Convert_Curve_2_MatPts_CM(OPTS, evaluator);

            }
            else if (objType == ObjectTypeEnum.kSketchEllipticalArc3DObject ||
                objType == ObjectTypeEnum.kSketchEllipticalArc3DProxyObject) {
                evaluator = ((Inventor.SketchEllipticalArc3D)selectedObj).Geometry.Evaluator;
                pts_now = CommonTools.Convert_Curve_2_MatPts_CM(OPTS, evaluator);

            }
            else if (objType == ObjectTypeEnum.kSketchEquationCurve3DObject ||
                objType == ObjectTypeEnum.kSketchEquationCurve3DProxyObject) {
                evaluator = ((Inventor.SketchEquationCurve3D)selectedObj).Geometry.Evaluator;
                pts_now = CommonTools.Convert_Curve_2_MatPts_CM(OPTS, evaluator);

            }





            // Duplicates are matched by evaluator, not by selected object. On a match, the three
            // curve lists lose the same index and the points just sampled are discarded.
            int selec_indx = list_CurveEva.IndexOf(evaluator);    //== Curve seleted already ?

            if (selec_indx >= 0) {
                list_CurveEva.RemoveAt(selec_indx);
                list_CurveObj.RemoveAt(selec_indx);
                list_curve_Points.RemoveAt(selec_indx);

            }
            else {
                list_curve_Points.Add(pts_now);
                list_CurveEva.Add(evaluator);
                list_CurveObj.Add(selectedObj);
            }
        }

        /// <summary>
        /// A 2D sketch point gives its model-space position through Geometry3d. Duplicates are
        /// matched by the selected object, and both point lists are changed at the same index.
        /// </summary>
        private void Select_Point(ObjectTypeEnum objType, object selectedObj, bool unselect = false) {
            Inventor.Point ip_pt_now = null;

            if (objType == ObjectTypeEnum.kSketchPoint3DObject || //== SketchPoint3D
                objType == ObjectTypeEnum.kSketchPoint3DProxyObject) {
                ip_pt_now = ((SketchPoint3D)selectedObj).Geometry;
            }
            else if (objType == ObjectTypeEnum.kVertexObject || //== VertexPoint
                     objType == ObjectTypeEnum.kVertexProxyObject) {
                ip_pt_now = ((Inventor.Vertex)selectedObj).Point;
            }
            else if (objType == ObjectTypeEnum.kSketchPointObject ||    // == SketchPoint2D
                     objType == ObjectTypeEnum.kSketchPointProxyObject) {
                ip_pt_now = ((Inventor.SketchPoint)selectedObj).Geometry3d;
            }

            int pos_curve_PointExit = list_PointObj.IndexOf(selectedObj);    //== Point seleted already ?

            if (pos_curve_PointExit >= 0) {
                list_point.RemoveAt(pos_curve_PointExit);
                list_PointObj.RemoveAt(pos_curve_PointExit);
            }
            else {
                list_point.Add(ip_pt_now);
                list_PointObj.Add(selectedObj);
            }
        }

        private void SelectEvents_OnPreSelect(ref object PreSelectEntity, out bool DoHighlight, ref ObjectCollection MorePreSelectEntities, SelectionDeviceEnum SelectionDevice, Inventor.Point ModelPosition, Inventor.Point2d ViewPosition, Inventor.View View) {
            // Every entity under the cursor is pre-highlighted; no filtering is done here.
            DoHighlight = true;
        }

        /// <summary>
        /// Each call registers a window under a new GUID. The form's window handle becomes its
        /// child, and it is docked on the left with bottom docking disabled. If a later step throws
        /// after the window exists, the catch adds the form again and shows it.
        /// </summary>
        public void CreateDockableWindow(Inventor.Application app) {
            try {
                // Get the UserInterfaceManager object.
                uiMan = app.UserInterfaceManager;

                // Create the dockable window.
                dockableWin = uiMan.DockableWindows.Add(System.Guid.NewGuid().ToString(), "KB_DockableWindow1", "KB - DockableWindow #1");

                // Add a child control to it.
                dockableWin.AddChild(CreateForm());

                // The window can't be docked at the bottom.
                dockableWin.DisabledDockingStates = DockingStateEnum.kDockBottom;

                // Dock the window on the left.
                dockableWin.DockingState = DockingStateEnum.kDockLeft;

                // Since an internal visibility check box exists, set it to visible.
                dockableWin.ShowVisibilityCheckBox = true;

                // Show the title bar.
                dockableWin.ShowTitleBar = true;

                // Set minimum size so that the window can't be dragged smallert than the contained objects
                dockableWin.SetMinimumSize(100, 100);
                dockableWin.Visible = true;
            }
            catch (Exception) {
                dockableWin.AddChild(CreateForm());
                dockableWin.Visible = true;
            }
        }

        /// <summary>
        /// Shows the form before returning its handle, which is what AddChild on the dockable
        /// window receives.
        /// </summary>
        private object CreateForm() {

            // Create the form.
            _formDialog.AutoSize = true;
            _formDialog.Show();
            return _formDialog.Handle;
        }

        /// <summary>
        /// Hides the selection window and acts on CurrentCMD. LOADPOINT and LOADCURVE send their
        /// lists, while AUTOSETUP first exports the model and then sends curves, or points when no
        /// curve was picked. A helper result other than 1 is reported on the status bar, and
        /// PrepareInteraction then resets everything to CANCEL.
        /// </summary>
        public void LoadSelected() {
            if (dockableWin != null) {
                dockableWin.Visible = false;
            }
            RoboDK.Item in_out_model_item = null;
            string msj = "UnKnown Problem";
            // The helpers update status and msj by reference; if they leave msj alone, the status
            // bar shows the default text.
            double status = CANCEL;
            if (CurrentCMD == LOADPOINT) {
                if (list_point.Count > 0) {
                    if (LoadSelectedPoints(OPTS, list_point, list_face, ref status, ref msj, ref in_out_model_item) != 1) {
                        _inventorApplication.StatusBarText = "Setting up 'Point follow project' not completed: " + msj;
                    }
                }
                else {
                    _inventorApplication.StatusBarText = "No points selected";

                }
            }
            else if (CurrentCMD == LOADCURVE ) {
                if (list_curve_Points.Count > 0) {

                    if (LoadSelectedCurves(OPTS, list_curve_Points, list_face, ref status, ref msj, ref in_out_model_item) != 1) {
                        _inventorApplication.StatusBarText = "Setting up 'Curve follow project' not completed: " + msj;
                    }
                }
                else {
                    _inventorApplication.StatusBarText = "No curves selected";
                }
            }
            else if (CurrentCMD == AUTOSETUP ) {
                // The model goes to RoboDK first, and the returned item is passed to the curve or
                // point load that follows.
                in_out_model_item = LoadModelToRoboDK(OPTS, i_inventorDocument);
                //==== set 3D view to view all objects and show RoboDK
                if (in_out_model_item != null) {
                    in_out_model_item.RDK().FitAll();
                    in_out_model_item.RDK().ShowRoboDK();
                }
                i_inventorDocument.UnitsOfMeasure.LengthUnits = DocumentLengthUnits;
                // Curves take priority: with both curves and points selected, only the curves are
                // sent.
                if (list_CurveEva.Count > 0) {
                    if (LoadSelectedCurves(OPTS, list_curve_Points, list_face, ref status, ref msj, ref in_out_model_item) != 1) {
                        _inventorApplication.StatusBarText = "Setting up 'Curve follow project' not completed: " + msj;
                    }
                    // After a curve load, this sets UpdateLevel on the shared options to
                    // StatusUpdate.NO_UPDATE.
                    OPTS.UpdateLevel = StatusUpdate.NO_UPDATE;

                }
                else if (list_point.Count > 0) {
                    if (LoadSelectedPoints(OPTS, list_point, list_face, ref status, ref msj, ref in_out_model_item) != 1) {
                        _inventorApplication.StatusBarText = "Setting up 'Point follow project' not completed: " + msj;
                    }

                }
            }

            PrepareInteraction();
        }

        /// <summary>
        /// Reads the Type property late-bound through reflection, so any selected Inventor object
        /// exposing Type works without casting to its interface. An object without that property
        /// makes InvokeMember throw.
        /// </summary>
        private ObjectTypeEnum Get_TypeEnum(object selectedObj) {

            return (ObjectTypeEnum)selectedObj.GetType().InvokeMember(
                name: "Type", invokeAttr: System.Reflection.BindingFlags.GetProperty, binder: null, target: selectedObj, args: new object[] { });
        }

        /// <summary>
        /// Setting CreatePoints to false puts the shared options in curve mode. Curves_2_Mat fills
        /// out_Lst_Mat from the sampled curves and faces, and Mat_2_RoboDK's return value is what
        /// LoadSelected compares against 1.
        /// </summary>
        private int LoadSelectedCurves(Options OPTS, List<Mat> list_curves_Points, List<Inventor.Face> in_face_list, ref double status, ref string message, ref RoboDK.Item inout_object_join) {
            OPTS.CreatePoints = false; //========
            TransientGeometry oTG = _inventorApplication.TransientGeometry;

            List<Mat> out_Lst_Mat = new List<Mat>();
            CommonTools.Curves_2_Mat(OPTS, list_curves_Points, in_face_list, oTG, out_Lst_Mat);
            return CommonTools.Mat_2_RoboDK(OPTS, out_Lst_Mat, ref status, ref message, ref inout_object_join);
        }

        /// <summary>
        /// The point counterpart: CreatePoints is true, and Points_2_Mat builds the matrices from
        /// the points and faces.
        /// </summary>
        private int LoadSelectedPoints(Options OPTS, List<Inventor.Point> in_point_list, List<Inventor.Face> in_face_list, ref double status, ref string message, ref RoboDK.Item inout_object_join) {
            OPTS.CreatePoints = true; //========Mode select point normals 
            TransientGeometry oTG = _inventorApplication.TransientGeometry;

            List<Mat> out_Lst_Mat = new List<Mat>();
            CommonTools.Points_2_Mat(OPTS, in_point_list, in_face_list, oTG, out_Lst_Mat);
            return CommonTools.Mat_2_RoboDK(OPTS, out_Lst_Mat, ref status, ref message, ref inout_object_join);

        }

        /// <summary>
        /// "Default" is turned into "step" on the options object itself. The temp file is named
        /// after the display name plus the format, so Bracket.ipt with step gives Bracket.step in
        /// the temp folder. STL goes through the translator; other formats use SaveAs with the copy
        /// flag true.
        /// </summary>
        public RoboDK.Item LoadModelToRoboDK(Options OPTS, Inventor.Document model_doc) {
            if (OPTS.ExportFormat == "Default") {
                OPTS.ExportFormat = "step";
            }

            string InFileName = model_doc.FullFileName;
            var vPath = System.IO.Path.GetFileNameWithoutExtension(model_doc.DisplayName);
            vPath = vPath + "." + OPTS.ExportFormat;
            var temPath = System.IO.Path.GetTempPath();
            temPath = System.IO.Path.Combine(temPath, vPath);
            if (OPTS.ExportFormat == "stl") {

                SaveAs_stl(temPath);
            }
            else {
                model_doc.SaveAs(temPath, true);
            }

            double status = CANCEL;
            string message = "Unknown Problem";

            // The exported file is loaded into RoboDK; the item it returns is what callers fit and
            // show.
            return CommonTools.Part_2_RoboDK(OPTS, temPath, ref status, ref message, true);

        }

        /// <summary>
        /// Exports the ActiveDocument, not a document passed in, through the translator add-in
        /// fetched by its id. The export option and file name are passed in a NameValueMap and a
        /// DataMedium.
        /// </summary>
        private void SaveAs_stl(String strFileName) {
            String fileName = strFileName;
            Inventor.TranslatorAddIn oAddIn = (TranslatorAddIn)
                _inventorApplication.ApplicationAddIns.get_ItemById("{533E9A98-FC3B-11D4-8E7E-0010B541CD80}");

            TranslationContext oContext = _inventorApplication.TransientObjects.CreateTranslationContext();
            Inventor.NameValueMap Options = _inventorApplication.TransientObjects.CreateNameValueMap();
            Options.Value["ExportUnits"] = 5;

            oContext.Type = Inventor.IOMechanismEnum.kFileBrowseIOMechanism;
            Inventor.DataMedium oData;
            oData = _inventorApplication.TransientObjects.CreateDataMedium();
            oData.FileName = fileName;
            oAddIn.SaveCopyAs(_inventorApplication.ActiveDocument, oContext, Options, oData);
        }




        /// <summary>
        /// No automation object is exposed to other add-ins.
        /// </summary>
        public object Automation => null;

        /// <summary>
        /// Command dispatch goes through the button events, so this entry point does nothing.
        /// </summary>
        public void ExecuteCommand(int commandID) {

        }

        /// <summary>
        /// Helper class that converts Image object into StdPicture to
        /// be able to use it as the button image
        /// </summary>
        [System.ComponentModel.DesignerCategory("")]
        internal class PictureConverter : AxHost {
            /// <summary>
            /// AxHost needs a CLSID string; the subclass exists only to reach AxHost's protected
            /// static GetIPictureDispFromPicture, so it is never instantiated.
            /// </summary>
            private PictureConverter() : base(string.Empty) {
            }

            // Converts image to IPicture
            public static stdole.IPictureDisp ImageToPictureDisp(System.Drawing.Image image) {
                try {
                    // Converts the image to an OLE picture. Only NotImplementedException is
                    // caught; any other exception passes to the caller.
                    return (IPictureDisp)GetIPictureDispFromPicture(image);
                }
                catch (NotImplementedException) {
                    // Mono has no OLE pictures: the image is handed on as a bitmap picture of our own.
                    return new BitmapPicture(image);
                }
            }

            /// <summary>
            /// A bitmap picture (PICTYPE_BITMAP) over a GDI bitmap of the image; sizes in HIMETRIC.
            /// </summary>
            private class BitmapPicture : IPictureDisp {
                private readonly System.Drawing.Image _image;
                private readonly IntPtr _hBitmap;

                public BitmapPicture(System.Drawing.Image image) {
                    _image = image;
                    // A GDI bitmap is made from a copy of the image, and its handle is kept for
                    // the life of the picture object.
                    _hBitmap = new Bitmap(image).GetHbitmap();
                }

                /// <summary>
                /// The handle is reported as a 32-bit value through ToInt32.
                /// </summary>
                public int Handle => _hBitmap.ToInt32();
                public int hPal { get => 0; set { } }
                public short Type => 1;
                /// <summary>
                /// Converts pixels at 96 DPI to HIMETRIC (2540 per inch) with integer division: 32
                /// px gives 81280 / 96 = 846.
                /// </summary>
                public int Width => _image.Width * 2540 / 96;
                public int Height => _image.Height * 2540 / 96;
                /// <summary>
                /// Drawing through Render is not supported; only the handle, type and sizes are
                /// provided.
                /// </summary>
                public void Render(int hdc, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, IntPtr prcWBounds) => throw new NotSupportedException();
            }
        }
    }
}
