/*
 * Sends Solid Edge geometry to RoboDK, either as the whole active part or as vertices, edges,
 * faces and sketch curves the user picks with the mouse. Ribbon clicks arrive in OnControlClick by
 * command ID. The pick handlers switch the ribbon into a mode where just Done and Cancel stay
 * enabled, then ConnectMouse starts a Solid Edge command and advises this object as its mouse and
 * command event sink. Each click goes to HandleMouseEvent, which highlights the pick per body and
 * adds converted data to the cur* lists. Done turns those lists into Mat lists for the BriroLin
 * RoboDK helpers; Done, Cancel and command termination all end in RoboDKPostOperationDoneCleanup,
 * which returns the ribbon to normal mode.
 */
using SolidEdgeCommunity.Extensions;
using LicenseManager = SolidEdgeCommunity.SolidEdgeLicensing.LicenseManager;
using SolidEdgeFramework;
using SolidEdgeFrameworkSupport;
using SolidEdgeGeometry;
using SolidEdgeConstants;
using SolidEdgePart;
using SolidEdgeAssembly;
using SolidEdgeDraft;
using System;
using RoboDk;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;

namespace RensaRo
{
    /// <summary>
    /// Implements ISEMouseEvents and DISECommandEvents so ConnectMouse can register this instance
    /// as the sink for the active command's clicks, keys and termination.
    /// </summary>
    internal class Ribbon3d : SolidEdgeCommunity.AddIn.Ribbon, ISEMouseEvents, DISECommandEvents
    {
		private const string _embeddedResourceName = "RensaRo.Ribbon3d.xml";
        private const string _embeddedResourceNameMenu = "RensaRo.Ribbon3d-Menu.xml";

        /// <summary>
        /// These filters are combined per mode in ConnectMouse and the key handlers.
        /// Changing one changes what the user can pick in that mode.
        /// </summary>
        private const seLocateFilterConstants LocateFilterCurves = seLocateFilterConstants.seLocateEdge;
        /// <summary>
        /// ConnectMouse adds this alongside the mode-specific filter; KeyDown drops it while Ctrl
        /// is held and KeyUp adds it back.
        /// </summary>
        private const seLocateFilterConstants LocateFilterAll = seLocateFilterConstants.seLocateAll;
        private const seLocateFilterConstants LocateFilterFaces = seLocateFilterConstants.seLocateFace;
        private const seLocateFilterConstants LocateFilterVertexes = seLocateFilterConstants.seLocateVertex;

        static readonly System.Net.Http.HttpClient _client = new HttpClient();
        static Boolean _getting_suggestions = false;
        /// <summary>
        /// Created by ConnectMouse and ended and nulled by SEUI_normal, so a non-null value means a
        /// pick session is running.
        /// </summary>
        static Command _cmd = null;
        /// <summary>
        /// Mouse of the latest command; SEUI_normal does not null it, and
        /// RoboDKPostOperationDoneCleanup and the key handlers use it.
        /// </summary>
        static Mouse _mouse = null;
        static ISEApplicationEvents _docEvents = null;
        /// <summary>
        /// Set in the constructor from the add-in instance and shared by every Ribbon3d.
        /// </summary>
        static SolidEdgeFramework.Application _application = null;
        static SolidEdgeGeometry.Plane _plane = null;

        /// <summary>
        /// Decides which conversion Done runs and which locate filters ConnectMouse and KeyDown
        /// apply; the SEUI_* methods set it.
        /// </summary>
        enum UIMode
        {
            Normal = 0,
            PickPoints,
            PickCurve
        }

        private SolidEdgeCommunity.AddIn.RibbonButton _buttonBoundingBox;
        private SolidEdgeCommunity.AddIn.RibbonButton _buttonOpenGlBoxes;
        private SolidEdgeCommunity.AddIn.RibbonButton _buttonGdiPlus;
        private SolidEdgeCommunity.AddIn.RibbonButton _buttonHole;
        private SolidEdgeCommunity.AddIn.RibbonButton _buttonCutout;
        private SolidEdgeCommunity.AddIn.RibbonButton _buttonSlot;
        private SolidEdgeCommunity.AddIn.RibbonButton _buttonAutoSetup;
        private SolidEdgeCommunity.AddIn.RibbonButton _buttonLoadPart;
        private SolidEdgeCommunity.AddIn.RibbonButton _buttonLoadPoints;
        private SolidEdgeCommunity.AddIn.RibbonButton _buttonLoadCurves;
        private SolidEdgeCommunity.AddIn.RibbonButton _buttonLoadSettings;
        private SolidEdgeCommunity.AddIn.RibbonButton _buttonLoadCAM;
        private SolidEdgeCommunity.AddIn.RibbonButton _buttonLoadPostProcessor;
        private SolidEdgeCommunity.AddIn.RibbonButton _buttonDone;
        private SolidEdgeCommunity.AddIn.RibbonButton _buttonCancel;

        private SolidEdgeCommunity.ConnectionPointController _connectionPointController;

        private MatchCollection matchCollection;
        private int count;
        private static double[] Match;
        private bool checkhole;
        private bool checkcutout;
        private bool checkslot;
        public double[] new_match;

        private RoboDK RDK;
        /// <summary>
        /// One options object passed to every BriroLin call; the load handlers and Settings
        /// overwrite its Type before use, and the settings form edits it in place.
        /// </summary>
        private BriroLin.Options OPTS;

        UIMode curUIMode;
        /// <summary>
        /// One Mat per picked edge or sketch curve, in click order, consumed by Curves_2_Mat in
        /// Done.
        /// </summary>
        List<Mat> curEdges = new List<Mat>();
        /// <summary>
        /// Picked faces in click order; HandleMouseEvent also reads it to rebuild a body's face
        /// highlight.
        /// </summary>
        List<SolidEdgeGeometry.Face> curFaces = new List<SolidEdgeGeometry.Face>();
        List<double[]> curPoints = new List<double[]>();
        /// <summary>
        /// Receives a pose only for faces picked through a Reference, so it can hold fewer entries
        /// than curFaces.
        /// </summary>
        List<Mat> curFacesPoses = new List<Mat>();
        /// <summary>
        /// Body objects seen so far in the pick session; index i here matches index i in the
        /// matching listHighlighted* list, so both lists must grow and clear together.
        /// </summary>
        List<Object> UniqueAssemblyIdentifersEdges = new List<Object>();
        List<Object> UniqueAssemblyIdentifersFaces = new List<Object>();
        List<Object> UniqueAssemblyIdentifersPoints = new List<Object>();
        /// <summary>
        /// The set the next pick of that kind is added to, normally the one last created or
        /// rebuilt.
        /// </summary>
        HighlightSet curHighlightedEdges;
        HighlightSet curHighlightedFaces;
        HighlightSet curHighlightedPoints;
        HighlightSet curHighlightedSketch;

        List<HighlightSet> listHighlightedEdges = new List<HighlightSet>();
        List<HighlightSet> listHighlightedFaces = new List<HighlightSet>();
        List<HighlightSet> listHighlightedPoints = new List<HighlightSet>();

        /// <summary>
        /// Loads the ribbon layout, binds the buttons, puts the ribbon in normal mode and loads
        /// saved options.
        /// </summary>
        public Ribbon3d()
        {
            var currentAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            LoadXml(currentAssembly, RensaRo.globalXMLName);
            // These IDs must match the cases in OnControlClick; 100 and 101 are Done and Cancel.
            _buttonAutoSetup = GetButton(0);
            _buttonLoadPart = GetButton(1);
            _buttonLoadPoints = GetButton(2);
            _buttonLoadCurves = GetButton(3);
            _buttonLoadSettings = GetButton(4);
            _buttonLoadCAM = GetButton(5);
            _buttonLoadPostProcessor = GetButton(6);
            _buttonDone = GetButton(100);
            _buttonCancel = GetButton(101);

            // Runs before _connectionPointController exists, which is why SEUI_normal uses ?. on
            // it; GetActiveOverlay reads the application from the add-in instance, so the
            // still-null _application does not matter here.
            SEUI_normal();

            var version = SolidEdgeCommunity.AddIn.SolidEdgeAddIn.Instance.SolidEdgeVersion;
            _application = SolidEdgeCommunity.AddIn.SolidEdgeAddIn.Instance.Application;
            _connectionPointController = new SolidEdgeCommunity.ConnectionPointController(this);

            if (version.Major < 106 && _buttonBoundingBox != null)
            {
                _buttonBoundingBox.Enabled = false;
            }
            // Options start as FROM_FILE for the active document and are filled from saved
            // settings.
            if (OPTS == null)
            {
                OPTS = new BriroLin.Options(BriroLin.CompType.FROM_FILE, _application.GetActiveDocument());
                OPTS.LoadSettings();
            }
        }

        /// <summary>
        /// Feeds ProjectCurve features already in the active selection through the same path as
        /// mouse clicks: every edge from the igQueryAll topology query goes to HandleMouseEvent,
        /// and other selected items are skipped. SelectSet items are indexed from 1 to Count.
        /// </summary>
        private void RoboDK_HandleTreeSelection()
        {
            SelectSet activeSelection = _application.ActiveSelectSet;
            for (int i = 1; i <= activeSelection.Count; i++)
            {
                ProjectCurve pProjectCurve = activeSelection.Item(i) as ProjectCurve;
                if (pProjectCurve != null)
                {
                    foreach (SolidEdgeGeometry.Edge pObject in pProjectCurve[FeatureTopologyQueryTypeConstants.igQueryAll] as SolidEdgeGeometry.Edges)
                    {
                        HandleMouseEvent(pObject);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the whole part, then enters curve pick mode, which stays open until Done or
        /// Cancel.
        /// </summary>
        private void RoboDK_AutoSetup(SolidEdgeCommunity.AddIn.RibbonControl control)
        {
            RoboDK_LoadPart(control);
            RoboDK_LoadCurves(control);
        }

        /// <summary>
        /// Converts the whole active document in one call, with no pick session.
        /// </summary>
        private void RoboDK_LoadPart(SolidEdgeCommunity.AddIn.RibbonControl control)
        {
            OPTS.Type = BriroLin.CompType.FROM_FILE;

            double ang = 0.0; string infoOut = "";

            SolidEdgeFramework.SolidEdgeDocument doc = _application.GetActiveDocument();

            if (OPTS == null)
                OPTS = new BriroLin.Options(BriroLin.CompType.FROM_FILE, doc);

            BriroLin.CommonTools.Part_2_RoboDK(OPTS, doc, ref ang, ref infoOut, false);
        }

        /// <summary>
        /// SEUI_choose_points must run first so curUIMode is PickPoints when ConnectMouse picks the
        /// vertex filter.
        /// </summary>
        private void RoboDK_LoadPoints(SolidEdgeCommunity.AddIn.RibbonControl control)
        {
            OPTS.Type = BriroLin.CompType.FROM_POINTS;
            SEUI_choose_points();
            ConnectMouse();
        }

        /// <summary>
        /// Same order as points: the mode is set before ConnectMouse, and the tree selection is
        /// read after the sink is connected.
        /// </summary>
        private void RoboDK_LoadCurves(SolidEdgeCommunity.AddIn.RibbonControl control)
        {
            OPTS.Type = BriroLin.CompType.FROM_CURVE;
            SEUI_choose_curve();
            SolidEdgeDocument doc = _application.GetActiveDocument();
            MyViewOverlay uiContext = GetActiveOverlay();
            ConnectMouse();
            // Shows or hides the overlay's cutout depending on the Curves button's checked state.
            uiContext.Showcutout = !_buttonLoadCurves.Checked;
            RoboDK_HandleTreeSelection();
        }

        /// <summary>
        /// Opens the modal settings form on OPTS, with Type set to UNSET while the form is open.
        /// </summary>
        private void RoboDK_Settings(SolidEdgeCommunity.AddIn.RibbonControl control)
        {
            if (OPTS == null)
                OPTS = new BriroLin.Options(BriroLin.CompType.FROM_FILE, _application.GetActiveDocument());

            OPTS.Type = BriroLin.CompType.UNSET;
            var Options = new Forms.FormSettings(OPTS);
            Options.ShowDialog();
            // Saved once the dialog is closed, so the edits kept with OK are stored.
            OPTS.SaveSettings();
        }

        private void RoboDK_LoadCAM(SolidEdgeCommunity.AddIn.RibbonControl control)
        {
            MessageBox.Show("Load CAM");
        }

        private void RoboDK_GenerateRobotProgram(SolidEdgeCommunity.AddIn.RibbonControl control)
        {
            MessageBox.Show("Load robot program");
        }

        /// <summary>
        /// Converts the picks of the current mode into Mat poses and sends them to RoboDK. In
        /// Normal mode neither branch runs and an empty list goes on.
        /// </summary>
        private void RoboDK_Done(SolidEdgeCommunity.AddIn.RibbonControl control)
        {
            double ang = 0.0; string infoOut = "";
            new RoboDK.Item(RDK, 0, -1);
            List<Mat> matList = new List<Mat>();
            if (curUIMode == UIMode.PickPoints)
            {
                BriroLin.CommonTools.Points_2_Mat(OPTS, curPoints, curFaces, matList, _application.ActiveDocument, curFacesPoses);
                // Set after conversion and before Mat_2_RoboDK, which receives OPTS.
                OPTS.CreatePoints = true;
            }
            else if (curUIMode == UIMode.PickCurve)
            {
                BriroLin.CommonTools.Curves_2_Mat(OPTS, curEdges, curFaces, matList, _application.ActiveDocument, curFacesPoses);
                OPTS.CreatePoints = false;
            }

            RoboDK.Item part = null;
            BriroLin.CommonTools.Mat_2_RoboDK(OPTS, matList, ref ang, ref infoOut, ref part, false);

            // Runs after the transfer so the pick lists are still full while Mat_2_RoboDK runs.
            RoboDKPostOperationDoneCleanup();
        }

        private void RoboDK_Cancel(SolidEdgeCommunity.AddIn.RibbonControl control)
        {
            RoboDKPostOperationDoneCleanup();
        }

        /// <summary>
        /// Resets the mouse filter, clears the sketch highlight and the pick lists, then
        /// SEUI_normal ends the command and deletes the per-body highlight sets.
        /// </summary>
        private void RoboDKPostOperationDoneCleanup()
        {
            _mouse.ClearLocateFilter();
            _mouse.LocateMode = 3;

            if (curHighlightedSketch != null)
            {
                curHighlightedSketch.RemoveAll();
                curHighlightedSketch.Draw();
            }
            curEdges.Clear();
            curFaces.Clear();
            curPoints.Clear();
            curFacesPoses.Clear();

            SEUI_normal();
        }

        /// <summary>
        /// Creates fresh edge, face and sketch highlight sets in the active document.
        /// HandleMouseEvent adds 2D sketch elements to the sketch set without creating it, so it
        /// must exist before any pick. The loop disables every button, then Done and Cancel are
        /// enabled again.
        /// </summary>
        private void SEUI_choose_curve()
        {
            SolidEdgeFramework.SolidEdgeDocument pDoc = SolidEdgeCommunity.Extensions.ApplicationExtensions.GetActiveDocument(_application);
            curHighlightedEdges = pDoc.HighlightSets.Add();
            curHighlightedFaces = pDoc.HighlightSets.Add();
            curHighlightedSketch = pDoc.HighlightSets.Add();
            foreach (var item in Buttons)
            {
                var singleButton = item as SolidEdgeCommunity.AddIn.RibbonButton;
                singleButton.Enabled = false;
            }
            _buttonDone.Enabled = true;
            _buttonCancel.Enabled = true;

            curUIMode = UIMode.PickCurve;
        }

        /// <summary>
        /// Like SEUI_choose_curve, but creates just the point highlight set.
        /// </summary>
        private void SEUI_choose_points()
        {
            SolidEdgeFramework.SolidEdgeDocument pDoc = SolidEdgeCommunity.Extensions.ApplicationExtensions.GetActiveDocument(_application);
            curHighlightedPoints = pDoc.HighlightSets.Add();
            foreach (var item in Buttons)
            {
                var singleButton = item as SolidEdgeCommunity.AddIn.RibbonButton;
                singleButton.Enabled = false;
            }
            _buttonDone.Enabled = true;
            _buttonCancel.Enabled = true;

            curUIMode = UIMode.PickPoints;
        }

        /// <summary>
        /// Re-enables and unchecks every button, disables Done and Cancel, ends any running
        /// command, stops event delivery and drops all per-body highlight state.
        /// </summary>
        private void SEUI_normal()
        {
            foreach (var item in Buttons)
            {
                var singleButton = item as SolidEdgeCommunity.AddIn.RibbonButton;
                singleButton.Enabled = true;
                singleButton.Checked = false;
            }
            _buttonDone.Enabled = false;
            _buttonCancel.Enabled = false;

            _buttonLoadPoints.Checked = false;
            _buttonLoadCurves.Checked = false;

            // Marking the command Done and dropping the reference makes the next ConnectMouse
            // create a new command.
            if (_cmd != null)
            {
                _cmd.Done = true;
                _cmd = null;
            }
            // Unadvising stops mouse and key events from reaching this object once no pick session
            // is active.
            _connectionPointController?.UnadviseAllSinks();

            // Redraws the active window's view through its overlay, creating the overlay if the
            // window has none.
            MyViewOverlay uiContext = GetActiveOverlay();
            uiContext.View.Update();

            curUIMode = UIMode.Normal;

            // Clears the body lists together with the highlight lists below, keeping their indexes
            // aligned for the next session.
            UniqueAssemblyIdentifersFaces.Clear();
            UniqueAssemblyIdentifersEdges.Clear();
            UniqueAssemblyIdentifersPoints.Clear();
            // Each loop ends only once the helper has removed every set from the list.
            while (listHighlightedEdges.Count > 0)
                BriroLin.CommonTools.ClearListOfHighlightSet(listHighlightedEdges);
            while (listHighlightedFaces.Count > 0)
                BriroLin.CommonTools.ClearListOfHighlightSet(listHighlightedFaces);
            while (listHighlightedPoints.Count > 0)
                BriroLin.CommonTools.ClearListOfHighlightSet(listHighlightedPoints);
        }

        /// <summary>
        /// Routes by the command ID bound in the constructor; unknown IDs are ignored.
        /// </summary>
        public override void OnControlClick(SolidEdgeCommunity.AddIn.RibbonControl control)
        {
            switch (control.CommandId)
            {
                case 0:
                    RoboDK_AutoSetup(control);
                    break;

                case 1:
                    RoboDK_LoadPart(control);
                    break;

                case 2:
                    RoboDK_LoadPoints(control);
                    break;

                case 3:
                    RoboDK_LoadCurves(control);
                    break;

                case 4:
                    RoboDK_Settings(control);
                    break;

                case 5:
                    RoboDK_LoadCAM(control);
                    break;

                case 6:
                    RoboDK_GenerateRobotProgram(control);
                    break;

                case 100:
                    RoboDK_Done(control);
                    break;

                case 101:
                    RoboDK_Cancel(control);
                    break;
            }
        }

        /// <summary>
        /// When Solid Edge terminates the command, the picks are discarded as with Cancel.
        /// </summary>
        void DISECommandEvents.Terminate()
        {
            RoboDK_Cancel(null);
        }

        /// <summary>
        /// ASCII 13 is carriage return, so Enter finishes the session like Done.
        /// </summary>
        void DISECommandEvents.KeyPress(ref short KeyAscii)
        {
            if (KeyAscii == 13)
                RoboDK_Done(null);
        }

        /// <summary>
        /// While Ctrl is held the filter is cleared and rebuilt without LocateFilterAll, so just
        /// edges and faces (curve mode) or vertices (point mode) can be located.
        /// </summary>
        void DISECommandEvents.KeyDown(ref Int16 KeyCode, Int16 Shift)
        {
            if (KeyCode == (int)Keys.ControlKey)
            {
                _mouse.ClearLocateFilter();
                if (curUIMode == UIMode.PickCurve)
                {
                    _mouse.AddToLocateFilter(LocateFilterCurves);
                    _mouse.AddToLocateFilter(LocateFilterFaces);
                }
                else if (curUIMode == UIMode.PickPoints)
                {
                    _mouse.AddToLocateFilter(LocateFilterVertexes);
                }
            }
        }

        /// <summary>
        /// Adds LocateFilterAll back without clearing, which restores the filter ConnectMouse set.
        /// </summary>
        void DISECommandEvents.KeyUp(ref Int16 KeyCode, Int16 Shift)
        {
            if (KeyCode == (int)Keys.ControlKey)
            {
                _mouse.AddToLocateFilter(LocateFilterAll);
            }
        }

        /// <summary>
        /// Starts a new command, configures its mouse, sets the locate filter for curUIMode, then
        /// registers this object for mouse and command events. Callers must set curUIMode first.
        /// </summary>
        private void ConnectMouse()
        {
            _cmd = _application.CreateCommand(2);
            _mouse = _cmd.Mouse;
            _cmd.Start();

            _mouse.EnabledMove = true;
            _mouse.LocateMode = 1;
            _mouse.ScaleMode = 1;
            _mouse.WindowTypes = 1;
            // The else branch covers PickPoints, and also Normal if this were called without a
            // pick mode.
            if (curUIMode == UIMode.PickCurve)
            {
                _mouse.AddToLocateFilter(LocateFilterCurves);
                _mouse.AddToLocateFilter(LocateFilterAll);
                _mouse.AddToLocateFilter(LocateFilterFaces);
            }
            else
            {
                _mouse.AddToLocateFilter(LocateFilterVertexes);
                _mouse.AddToLocateFilter(LocateFilterAll);
            }

            // After these calls, clicks reach ISEMouseEvents.MouseClick, and keys and termination
            // reach the DISECommandEvents handlers.
            _connectionPointController.AdviseSink<ISEMouseEvents>(_mouse);
            _connectionPointController.AdviseSink<DISECommandEvents>(_cmd);
        }

        /// <summary>
        /// Returns the MyViewOverlay of the active window, adding one when the window has none yet.
        /// </summary>
        private MyViewOverlay GetActiveOverlay()
        {
            var viewOverlayController = SolidEdgeCommunity.AddIn.SolidEdgeAddIn.Instance.ViewOverlayController;
            var activeWindow = (SolidEdgeFramework.Window)SolidEdgeCommunity.AddIn.SolidEdgeAddIn.Instance.Application.ActiveWindow;
            var overlay = (MyViewOverlay)viewOverlayController.GetOverlay(activeWindow);
            if (overlay == null)
                overlay = viewOverlayController.Add<MyViewOverlay>(activeWindow);
            return overlay;
        }

        /// <summary>
        /// Handles one picked object. It highlights the object in a per-body set, converts it with
        /// the BriroLin helpers and appends the result to curEdges, curFaces/curFacesPoses or
        /// curPoints. Edges, faces and vertices use per-body highlight sets; 2D sketch elements go
        /// to the single sketch set.
        /// </summary>
        private void HandleMouseEvent(object pGraphicDispatch)
        {
            // The pick may be a Reference wrapping geometry inside an assembly occurrence, or the
            // object itself; each as-cast yields null for the types it is not.
            SolidEdgeFramework.Reference refObj = pGraphicDispatch as SolidEdgeFramework.Reference;
            Array PosMat = null;
            SolidEdgeGeometry.Edge edge = pGraphicDispatch as SolidEdgeGeometry.Edge;
            SolidEdgeGeometry.Face face = pGraphicDispatch as SolidEdgeGeometry.Face;
            SolidEdgeGeometry.Vertex vertex = pGraphicDispatch as SolidEdgeGeometry.Vertex;
            Line2d line = pGraphicDispatch as Line2d;
            Circle2d circ = pGraphicDispatch as Circle2d;
            BSplineCurve2d bspline = pGraphicDispatch as BSplineCurve2d;
            Ellipse2d ellipse = pGraphicDispatch as Ellipse2d;
            Arc2d arc = pGraphicDispatch as Arc2d;

            // New highlight sets go into the part document, or into the assembly when the document
            // is not a part.
            SolidEdgePart.PartDocument pPart = _application.ActiveDocument as SolidEdgePart.PartDocument;
            AssemblyDocument pAssembly = _application.ActiveDocument as AssemblyDocument;

            // For a Reference, edge, face, vertex and line are re-read from its Object. PosMat
            // starts as an empty double array that GetMatrix fills with the reference's matrix.
            if (refObj != null)
            {
                edge = refObj.Object as SolidEdgeGeometry.Edge;
                face = refObj.Object as SolidEdgeGeometry.Face;
                vertex = refObj.Object as SolidEdgeGeometry.Vertex;
                line = refObj.Object as Line2d;
                PosMat = Array.CreateInstance(typeof(double), 0);
                refObj.GetMatrix(ref PosMat);
            }

            // The first edge of a body creates a new highlight set and appends it at the same
            // index as the body; later edges add to curHighlightedEdges as it stands.
            if (edge != null)
            {
                Object CurrentBodyId = edge.Body;
                if (!UniqueAssemblyIdentifersEdges.Contains(CurrentBodyId))
                {
                    //add new HighlightSet
                    if (pPart == null)
                    {
                        curHighlightedEdges = pAssembly.HighlightSets.Add();
                    }
                    else
                    {
                        curHighlightedEdges = pPart.HighlightSets.Add();
                    }
                    UniqueAssemblyIdentifersEdges.Add(CurrentBodyId);
                    listHighlightedEdges.Add(curHighlightedEdges);

                }

                // In an assembly, the highlight gets a reference built up to the top-level
                // document; when that is null, the raw edge is used.
                SolidEdgeFramework.Reference newRef = createReferenceInASM(pGraphicDispatch);
                if (newRef != null)
                {
                    curHighlightedEdges.AddItem(newRef);
                }
                else
                {
                    curHighlightedEdges.AddItem(edge);
                }

                // Alpha 255, red 0, green 255, blue 255: opaque cyan, passed to Solid Edge as the
                // packed ARGB int.
                Color color = Color.FromArgb(255, 0, 255, 255);
                curHighlightedEdges.Color = color.ToArgb();
                curHighlightedEdges.Draw();

                // refObj is null when the edge was picked directly, and the helper receives it
                // either way.
                var singleCurvePoints = BriroLin.CommonTools.Convert_Curve_2_MatPts_CM(OPTS, edge, refObj);

                curEdges.Add(singleCurvePoints);

            }
            else if (face != null)
            {
                // Faces keep one highlight set per body, and a repeat pick on a known body
                // rebuilds that set instead of extending it.
                Object CurrentBodyId = face.Body;
                if (!UniqueAssemblyIdentifersFaces.Contains(CurrentBodyId))
                {
                    if (pPart == null)
                    {
                        curHighlightedFaces = pAssembly.HighlightSets.Add();
                    }
                    else
                    {
                        curHighlightedFaces = pPart.HighlightSets.Add();
                    }

                    UniqueAssemblyIdentifersFaces.Add(CurrentBodyId);
                    listHighlightedFaces.Add(curHighlightedFaces);
                }
                else
                {
                    // The clicked body's old set is taken off the display and deleted before a
                    // replacement is made.
                    curHighlightedFaces = listHighlightedFaces[UniqueAssemblyIdentifersFaces.IndexOf(CurrentBodyId)];
                    curHighlightedFaces.ClearTransform();
                    curHighlightedFaces.RemoveAll();
                    curHighlightedFaces.Delete();
                    curHighlightedFaces = null;

                    if (pPart == null)
                    {
                        curHighlightedFaces = pAssembly.HighlightSets.Add();
                    }
                    else
                    {
                        curHighlightedFaces = pPart.HighlightSets.Add();
                    }

                    // This repopulates the new set from the faces picked so far on the clicked body.
                    foreach (SolidEdgeGeometry.Face facef in curFaces)
                    {
                        // Body objects are compared with Equals, and the rebuilt set gets the raw
                        // faces from curFaces, not top-level references.
                        if (Equals(facef.Body, CurrentBodyId))
                        { curHighlightedFaces.AddItem(facef); }
                    }
                }
                // Example: bodies [A, B] and B clicked again gives index 1, so the rebuilt set
                // replaces the deleted one in slot 1 and the two lists stay aligned.
                int idxCurBody = UniqueAssemblyIdentifersFaces.IndexOf(CurrentBodyId);
                listHighlightedFaces[idxCurBody] = curHighlightedFaces;

                SolidEdgeFramework.Reference newRef = createReferenceInASM(pGraphicDispatch);
                if (newRef != null)
                {
                    curHighlightedFaces.AddItem(newRef);
                }
                else
                {
                    curHighlightedFaces.AddItem(face);
                }

                // Alpha 0, red 160, green 0, blue 0.
                Color color = Color.FromArgb(0, 160, 0, 0);
                curHighlightedFaces.Color = color.ToArgb();
                curHighlightedFaces.Draw();

                // Redraws the current sets and the edge and point lists after the face set was
                // deleted and replaced.
                if (curHighlightedEdges != null)
                    curHighlightedEdges.Draw();
                if (curHighlightedFaces != null)
                    curHighlightedFaces.Draw();
                if (curHighlightedPoints != null)
                    curHighlightedPoints.Draw();
                if (curHighlightedSketch != null)
                    curHighlightedSketch.Draw();
                foreach (HighlightSet hs in listHighlightedEdges)
                    hs.Draw();
                foreach (HighlightSet hs in listHighlightedPoints)
                    hs.Draw();

                // Appended after the rebuild loop, so the loop adds earlier faces and the new face
                // comes in through newRef or face above.
                curFaces.Add(face);

                // PosMat is non-null only when the face came through a Reference; the matrix is
                // read again and copied into a Mat pose.
                if (PosMat != null)
                {
                    refObj.GetMatrix(ref PosMat);
                    Mat singlePose = new Mat(PosMat as Double[], true);
                    curFacesPoses.Add(singlePose);
                }
            }
            else if (vertex != null || line!=null || circ != null || bspline != null || arc != null || ellipse != null || bspline != null)
            {

                if (vertex != null)
                {
                    if (vertex == null)
                    {
                        refObj = pGraphicDispatch as SolidEdgeFramework.Reference;
                        vertex = refObj.Object as SolidEdgeGeometry.Vertex;
                        PosMat = Array.CreateInstance(typeof(double), 0);
                        refObj.GetMatrix(ref PosMat);
                    }
                    // Same per-body set pattern as edges, with the body list and highlight list
                    // appended at the same index.
                    Object CurrentBodyId = vertex.Body;
                    if (!UniqueAssemblyIdentifersPoints.Contains(CurrentBodyId))
                    {
                        //add new HighlightSet
                        if (pPart == null)
                        {
                            curHighlightedPoints = pAssembly.HighlightSets.Add();
                        }
                        else
                        {
                            curHighlightedPoints = pPart.HighlightSets.Add();
                        }
                        UniqueAssemblyIdentifersPoints.Add(CurrentBodyId);
                        listHighlightedPoints.Add(curHighlightedPoints);

                    }

                    SolidEdgeFramework.Reference newRef = createReferenceInASM(pGraphicDispatch);
                    if (newRef != null)
                    {
                        curHighlightedPoints.AddItem(newRef);
                    }
                    else
                    {
                        curHighlightedPoints.AddItem(vertex);
                    }

                    // Alpha 255, red 0, green 0, blue 255: opaque blue.
                    Color color = Color.FromArgb(255, 0, 0, 255);
                    curHighlightedPoints.Color = color.ToArgb();
                    curHighlightedPoints.Draw();

                    // refObj passes through unchanged, null for a directly picked vertex.
                    var singlePoint = BriroLin.CommonTools.Convert_vertex_2_MatPts(OPTS, vertex, refObj);

                    curPoints.Add(singlePoint);
                }
                else
                {
                    // 2D sketch elements go into curHighlightedSketch, which SEUI_choose_curve
                    // creates, and into curEdges, so Done converts them with the picked edges.
                    if (line != null)
                    {
                        SolidEdgeGeometry.Face activeFace = line.Parent as SolidEdgeGeometry.Face;
                        curHighlightedSketch.AddItem(line);
                        curHighlightedSketch.Draw();

                        PartDocument pPart2 = line.Document as PartDocument;
                        pAssembly = line.Document as AssemblyDocument;

                        var singleCurveLinePoints = BriroLin.CommonTools.Convert_SketchLine_2_MatPts_CM(OPTS, line);

                        curEdges.Add(singleCurveLinePoints);

                    }
                    else if (circ != null)
                    {
                        curHighlightedSketch.AddItem(circ);
                        curHighlightedSketch.Draw();
                        var singleCurveLinePoints = BriroLin.CommonTools.Convert_SketchLine_2_MatPts_CM(OPTS, circ);
                        curEdges.Add(singleCurveLinePoints);
                    }
                    else if (bspline != null)
                    {
                        curHighlightedSketch.AddItem(bspline);
                        curHighlightedSketch.Draw();
                        var singleCurveLinePoints = BriroLin.CommonTools.Convert_SketchLine_2_MatPts_CM(OPTS, bspline);
                        curEdges.Add(singleCurveLinePoints);
                    }
                    else if (ellipse != null)
                    {
                        curHighlightedSketch.AddItem(ellipse);
                        curHighlightedSketch.Draw();
                        var singleCurveLinePoints = BriroLin.CommonTools.Convert_SketchLine_2_MatPts_CM(OPTS, ellipse);
                        curEdges.Add(singleCurveLinePoints);
                    }
                    else if (arc != null)
                    {
                        curHighlightedSketch.AddItem(arc);
                        curHighlightedSketch.Draw();
                        var singleCurveLinePoints = BriroLin.CommonTools.Convert_SketchLine_2_MatPts_CM(OPTS, arc);
                        curEdges.Add(singleCurveLinePoints);
                    }
                }

            }
        }
        /// <summary>
        /// Returns null when the pick is not a Reference, and callers then highlight the raw
        /// object. A SubOccurrence parent is resolved through createTopASMRef; any other parent is
        /// treated as an Occurrence whose top-level document builds the reference.
        /// </summary>
        public SolidEdgeFramework.Reference createReferenceInASM(object pGraphicDispatch)
        {
            //create the assembly reference:
            SolidEdgeFramework.Reference refObj = (pGraphicDispatch as SolidEdgeFramework.Reference);
            if (refObj == null)
            {
                return null;
            }

            Occurrence pOcc = (refObj.Parent as Occurrence);
            SubOccurrence pSubOcc = (refObj.Parent as SubOccurrence);

            SolidEdgeFramework.Reference ReferenceToTopLevel = null;

            if (pSubOcc != null)
            {
                ReferenceToTopLevel = createTopASMRef(pSubOcc, refObj.Object);
            }
            else
            {
                ReferenceToTopLevel = pOcc.TopLevelDocument.CreateReference(pOcc, refObj.Object) as SolidEdgeFramework.Reference;
            }
            return ReferenceToTopLevel;
        }
        /// <summary>
        /// Builds the reference from the inside out. It first wraps obj in the innermost
        /// SubOccurrence, then at each step wraps the previous reference in the parent
        /// SubOccurrence, until the parent is an Occurrence, which wraps it once more. Example: O
        /// &gt; S1 &gt; S2 with the pick in S2 gives ref(S2, obj), then ref(S1, that), then ref(O,
        /// that).
        /// </summary>
        public SolidEdgeFramework.Reference createTopASMRef(SubOccurrence pSubOcc, object obj)
        {
            SolidEdgeFramework.Reference ResultRef = pSubOcc.TopLevelDocument.CreateReference(pSubOcc.ThisAsOccurrence, obj) as SolidEdgeFramework.Reference;
            while (true)
            {
                SubOccurrence pParentSubOcc = null;
                // An exception while reading Parent is treated the same as a parent that is not a
                // SubOccurrence.
                try
                {
                    pParentSubOcc = pSubOcc.Parent as SubOccurrence;
                }
                catch
                {
                    pParentSubOcc = null;
                }
                if (pParentSubOcc == null)
                {
                    Occurrence pOcc = pSubOcc.Parent as Occurrence;
                    ResultRef = pOcc.TopLevelDocument.CreateReference(pOcc, ResultRef) as SolidEdgeFramework.Reference;
                    break;
                }
                pSubOcc = pParentSubOcc;
                ResultRef = pSubOcc.TopLevelDocument.CreateReference(pSubOcc.ThisAsOccurrence, ResultRef) as SolidEdgeFramework.Reference;
            }
            return ResultRef;
        }

        /// <summary>
        /// No await inside, so the body runs synchronously; a click on empty space gives a null
        /// graphic and is ignored, and the button and shift state are not checked.
        /// </summary>
        async void ISEMouseEvents.MouseClick(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch)
        {
            if (pGraphicDispatch == null)
            {
                return;
            }
            HandleMouseEvent(pGraphicDispatch);

        }

        /// <summary>
        /// Empty; ISEMouseEvents requires every mouse handler to exist.
        /// </summary>
        async void ISEMouseEvents.MouseDown(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch)
        {
        }

        async void ISEMouseEvents.MouseUp(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch)
        {
        }

        void ISEMouseEvents.MouseMove(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch)
        {
        }

        void ISEMouseEvents.MouseDblClick(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch)
        {
        }

        void ISEMouseEvents.MouseDrag(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, short DragState, int lKeyPointType, object pGraphicDispatch)
        {
        }

        /// <summary>
        /// Empty public method; no shown interface or call uses it.
        /// </summary>
        public void Activate()
        {
        }

        public void Deactivate()
        {
        }

        public void Idle(System.Int32 lCount, ref System.Boolean pbMore)
        {
        }

        /// <summary>
        /// Calls made through DISECommandEvents reach the explicit KeyUp above, not this public
        /// method.
        /// </summary>
        public void KeyUp(ref System.Int16 KeyCode, System.Int16 Shift)
        {
        }

        /// <summary>
        /// Calls made through DISECommandEvents reach the explicit KeyDown above, so this method
        /// does no Ctrl filter handling.
        /// </summary>
        public void KeyDown(ref System.Int16 KeyCode, System.Int16 Shift)
        {
        }
    }
}
