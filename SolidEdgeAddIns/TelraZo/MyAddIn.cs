/*
 * A Solid Edge add-in that puts a ribbon of RoboDK commands into a fixed set of environments and
 * runs a pick-then-send workflow. Solid Edge calls OnConnection to hook events and create the
 * overlay, then OnConnectToEnvironment once per environment to register commands.
 * ISEAddInEventsEx2.OnCommand routes each button to a RoboDK_* method. Load Points and Load Curves
 * enter a pick mode: every button except Finish and Cancel is disabled, highlight sets are
 * created, and each picked object goes through HandleMouseEvent, which highlights it and appends
 * converted data to the cur* lists. Finish hands those lists to CommonTools for RoboDK, and both
 * Finish and Cancel end in RoboDKPostOperationDoneCleanup.
 */
using SolidEdgeFramework;
using SolidEdgeSDK.AddIn;
using SolidEdgeSDK.InteropServices;
using SolidEdgeConstants;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

using RoboDk;
using Mat = RoboDk.Mat;

using BriroLin;

using SolidEdgeSDK.Extensions;



namespace TelraZo
{
    [Guid("2b31ad16-918e-4cdb-81cc-4aa4ad947c4f")]
    [ProgId("SolidEdgeCommunity.TelraZo")]
    [ComVisible(true)]
    [AddInImplementedCategory("26B1D2D1-2B03-11d2-B589-080036E8B802")]
    [AddInEnvironmentCategory("26618394-09D6-11d1-BA07-080036230602")]
    [AddInEnvironmentCategory("BAD41B8D-18FF-42c9-9611-8A00E6921AE8")]
    [AddInCulture("en-US")]
    public partial class MyAddIn : SolidEdgeAddIn, ISEAddInEventsEx2, ISEAddInEdgeBarEventsEx, ISEApplicationEvents, ISEApplicationEventsEx, ISEApplicationEventsEx2
    {
        /// <summary>
        /// Created in OnConnection and detached and released in OnDisconnection, so every COM event
        /// subscription made by the add-in lives between those two calls.
        /// </summary>
        public ComEventsManager ComEventsManager { get; private set; }

        /// <summary>
        /// Maps an environment category GUID to that environment's commands, keyed by command id.
        /// It is filled by OnConnectToEnvironment and read by OnCommand and OnCommandUpdateUI
        /// through the active environment's CATID. Environments outside the supported list are
        /// stored with an empty inner dictionary.
        /// </summary>
        public Dictionary<Guid, Dictionary<MyCommandIds, MyCommand>> EnvironmentCommands { get; private set; } = new Dictionary<Guid, Dictionary<MyCommandIds, MyCommand>>();


        /// <summary>
        /// Given the newly active window in AfterWindowActivate and disposed in OnDisconnection.
        /// </summary>
        public MyViewOverlay3D MyViewOverlay3D { get; private set; }

        /// <summary>
        /// Holds every command from every connected environment. The pick modes and SEUI_normal
        /// enable and disable buttons by walking this list.
        /// </summary>
        private List<MyCommand> buttons = new List<MyCommand>();
        /// <summary>
        /// Holds one point matrix per picked edge or 2D sketch element, in pick order. RoboDK_Done
        /// passes it to Curves_2_Mat.
        /// </summary>
        private List<Mat> curEdges = new List<Mat>();
        /// <summary>
        /// Picked faces in pick order. Both Points_2_Mat and Curves_2_Mat receive this list.
        /// </summary>
        private List<SolidEdgeGeometry.Face> curFaces = new List<SolidEdgeGeometry.Face>();
        /// <summary>
        /// Holds one coordinate array per picked vertex, used by Points_2_Mat.
        /// </summary>
        private List<double[]> curPoints = new List<double[]>();
        /// <summary>
        /// Holds a pose only for faces that arrived wrapped in a Reference, so it can be shorter
        /// than curFaces.
        /// </summary>
        private List<Mat> curFacesPoses = new List<Mat>();

        /// <summary>
        /// These three lists record the bodies already seen in each pick category. A body's index
        /// here is the index of its highlight set in the matching listHighlighted* list, so each
        /// body has one set.
        /// </summary>
        private List<object> UniqueAssemblyIdentifersEdges = new List<object>();
        private List<object> UniqueAssemblyIdentifersFaces = new List<object>();
        private List<object> UniqueAssemblyIdentifersPoints = new List<object>();

        /// <summary>
        /// Each highlight set here belongs to the body at the same index in the matching
        /// UniqueAssemblyIdentifers* list. SEUI_normal empties them.
        /// </summary>
        private List<HighlightSet> listHighlightedEdges = new List<HighlightSet>();
        private List<HighlightSet> listHighlightedFaces = new List<HighlightSet>();
        private List<HighlightSet> listHighlightedPoints = new List<HighlightSet>();

        /// <summary>
        /// The four fields below are assigned in OnConnectToEnvironment. When several supported
        /// environments connect, each field ends up pointing at the command created for the last
        /// one.
        /// </summary>
        private MyCommand _buttonFinish;
        private MyCommand _buttonCancel;
        private MyCommand _buttonLoadPoints;
        private MyCommand _buttonLoadCurves;
        /// <summary>
        /// SEUI_normal marks this command done and clears it when leaving a pick mode.
        /// </summary>
        private Command _cmd;
        private Mouse _mouse;

        
        /// <summary>
        /// Passed to the RoboDK.Item constructor in RoboDK_Done.
        /// </summary>
        private RoboDK RDK;
        /// <summary>
        /// Created lazily, together with its stored settings, by the first command that needs it.
        /// Each command then overwrites Type to say which kind of data it is about to produce.
        /// </summary>
        private Options OPTS;

        /// <summary>
        /// Normal is the default value of curUIMode. SEUI_choose_points and SEUI_choose_curve
        /// switch to the pick modes, and RoboDK_Done reads the mode to choose a conversion.
        /// </summary>
        private enum UIMode { Normal, PickPoints, PickCurve };
        private UIMode curUIMode;

        /// <summary>
        /// These are the sets that new picks are added to. The per-body lists above keep all the
        /// sets created so far.
        /// </summary>
        private HighlightSet curHighlightedEdges;
        private HighlightSet curHighlightedFaces;
        private HighlightSet curHighlightedPoints;
        /// <summary>
        /// Only SEUI_choose_curve creates this set, and only the 2D sketch branches of
        /// HandleMouseEvent add to it.
        /// </summary>
        private HighlightSet curHighlightedSketch;

        /// <summary>
        /// Hooks the base events first, then the extended ones on newer hosts, and builds the
        /// overlay last.
        /// </summary>
        public override void OnConnection(SeConnectMode ConnectMode)
        {
            ComEventsManager = new ComEventsManager(this);
            // Each connection prefixes the description with one more line feed.
            AddInInstance.Description = "\n" + AddInInstance.Description; // Required hack for Solid Edge
            AddInInstance.GuiVersion = 2;

            ComEventsManager.Attach<ISEAddInEdgeBarEventsEx>(AddInInstance);
            ComEventsManager.Attach<ISEApplicationEvents>(Application);

            // The command, update-UI and before-open interfaces are only subscribed when the
            // host's major version is at least 220. Older hosts get only the EdgeBar and base
            // application events.
            if (SolidEdgeVersion.Major >= 220)
            {
                ComEventsManager.Attach<ISEAddInEventsEx2>(AddInInstance);
                ComEventsManager.Attach<ISEApplicationEventsEx>(Application);
                ComEventsManager.Attach<ISEApplicationEventsEx2>(Application);
            }

            
            // AfterWindowActivate dereferences this overlay, so it must exist before windows
            // activate.
            MyViewOverlay3D = new MyViewOverlay3D(this);
        }

        /// <summary>
        /// Solid Edge calls this once per environment the add-in is connected to, with firstTime
        /// telling AddCommand whether to build command bar buttons.
        /// </summary>
        public override void OnConnectToEnvironment(Guid EnvCatID, SolidEdgeFramework.Environment environment, bool firstTime)
        {
            MyCommand[] commands = new MyCommand[] { };

            // Only these five environment categories receive the seven commands. Any other
            // environment keeps the empty array, registers no buttons and gets an empty dictionary
            // entry.
            if (EnvCatID == new Guid("26618395-09D6-11d1-BA07-080036230602") || EnvCatID == new Guid("26618396-09D6-11d1-BA07-080036230602") || EnvCatID == new Guid("D9B0BB85-3A6C-4086-A0BB-88A1AAD57A58") || EnvCatID == new Guid("26618398-09D6-11D1-BA07-080036230602") || EnvCatID == new Guid("9CBF2809-FF80-4dbc-98F2-B82DABF3530F"))
            {
                commands = new MyCommand[]
                {
                    new MyCommand(MyCommandIds.AutoSetup, Properties.Resources.RibbonCaption, Properties.Resources.RibbonGroup2, Properties.Resources.AutoSetupCommand, 6018, SeButtonStyle.seButtonIconAndCaptionBelow),
                    new MyCommand(MyCommandIds.LoadPart, Properties.Resources.RibbonCaption, Properties.Resources.RibbonGroup2, Properties.Resources.LoadPartCommand, 6019, SeButtonStyle.seButtonIconAndCaptionBelow),
                    new MyCommand(MyCommandIds.LoadPoints, Properties.Resources.RibbonCaption, Properties.Resources.RibbonGroup2, Properties.Resources.LoadPointsCommand, 6020, SeButtonStyle.seButtonIconAndCaptionBelow),
                    new MyCommand(MyCommandIds.LoadCurves, Properties.Resources.RibbonCaption, Properties.Resources.RibbonGroup2, Properties.Resources.LoadCurvesCommand, 6021, SeButtonStyle.seButtonIconAndCaptionBelow),
                    new MyCommand(MyCommandIds.Settings, Properties.Resources.RibbonCaption, Properties.Resources.RibbonGroup2, Properties.Resources.SettingsCommand, 6022, SeButtonStyle.seButtonIconAndCaptionBelow),
                    new MyCommand(MyCommandIds.Finish, Properties.Resources.RibbonCaption, Properties.Resources.RibbonGroup4, Properties.Resources.FinishCommand, 6023, SeButtonStyle.seButtonIconAndCaptionBelow),
                    new MyCommand(MyCommandIds.Cancel, Properties.Resources.RibbonCaption, Properties.Resources.RibbonGroup4, Properties.Resources.CancelCommand, 6024, SeButtonStyle.seButtonIconAndCaptionBelow),
                };
            }

            // Finish and Cancel start disabled and only become usable in a pick mode. The Load
            // Points and Load Curves commands are kept so SEUI_normal can uncheck them.
            foreach (var command in commands)
            {
                buttons.Add(command);
                if (command.CommandId == MyCommandIds.Finish)
                {
                    _buttonFinish = command;
                    _buttonFinish.Enabled = false;
                }
                else if (command.CommandId == MyCommandIds.Cancel)
                {
                    _buttonCancel = command;
                    _buttonCancel.Enabled = false;
                }
                else if (command.CommandId == MyCommandIds.LoadPoints)
                {
                    _buttonLoadPoints = command;
                }
                else if (command.CommandId == MyCommandIds.LoadCurves)
                {
                    _buttonLoadCurves = command;
                }

                // Registration happens per environment, so the same command id is registered once
                // for each supported environment.
                AddCommand(command, EnvCatID, firstTime);
            }

            // ToDictionary throws if two commands share an id. Add throws if the same environment
            // GUID connects a second time.
            EnvironmentCommands.Add(EnvCatID, commands.ToDictionary(x => x.CommandId));
        }

        /// <summary>
        /// Disposes the overlay before detaching events, then drops both objects so nothing refers
        /// to them after disconnection.
        /// </summary>
        public override void OnDisconnection(SeDisconnectMode DisconnectMode)
        {
            if (MyViewOverlay3D != null)
                MyViewOverlay3D.Dispose();

            //Cleanup Event Handlers.
            MyViewOverlay3D = null;
            ComEventsManager.DetachAll();
            ComEventsManager = null;
        }

        /// <summary>
        /// Resolves the command through the active environment's CATID and the numeric id. For
        /// example, an id equal to (int)MyCommandIds.Finish calls RoboDK_Done. The dictionary
        /// indexers throw KeyNotFoundException when the environment or the id is not registered.
        /// </summary>
        void ISEAddInEventsEx2.OnCommand(int CommandID, ShortCutMenuContextConstants Context, DocumentTypeConstants ActiveDocumentType, object pActiveDocument, object pActiveWindow, object pActiveSelectSet)
        {
            var environment = Application.GetActiveEnvironment();
            Guid guid = new Guid(environment.CATID);

            MyCommandIds commandId = (MyCommandIds)CommandID;
            MyCommand command = EnvironmentCommands[guid][commandId];

            switch (commandId)
            {
                default:
                    break;
                case MyCommandIds.AutoSetup:
                    using (SaveFileDialog fd = new SaveFileDialog())
                    {
                        RoboDK_AutoSetup();
                    }
                    break;
                case MyCommandIds.LoadPart:
                    using (SaveFileDialog fd = new SaveFileDialog())
                    {
                         RoboDK_LoadPart();
                    }
                    break;
                case MyCommandIds.LoadPoints:
                    using (SaveFileDialog fd = new SaveFileDialog())
                    {
                        RoboDK_LoadPoints();
                    }
                    break;
                case MyCommandIds.LoadCurves:
                    using (SaveFileDialog fd = new SaveFileDialog())
                    {
                        RoboDK_LoadCurves();
                    }
                    break;
                case MyCommandIds.Settings:
                    using (SaveFileDialog fd = new SaveFileDialog())
                    {
                        RoboDK_Settings();
                    }
                    break;
                case MyCommandIds.Finish:
                    RoboDK_Done();
                    break;
                case MyCommandIds.Cancel:
                    RoboDK_Cancel();
                    break;
            }
        }

        /// <summary>
        /// Clicks that hit no graphic object arrive with a null dispatch and are dropped. Anything
        /// else goes through the same path as objects taken from the selection.
        /// </summary>
        private async void MouseClickHanlder(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch)
        {
            if (pGraphicDispatch == null)
            {
                return;
            }
            HandleMouseEvent(pGraphicDispatch);
        }

        /// <summary>
        /// Lets curves that were already selected when Load Curves started count as picks.
        /// SelectSet is 1-based, so the loop runs from 1 to Count inclusive. Only ProjectCurve
        /// items are used; each edge they report for igQueryAll is fed to HandleMouseEvent as a
        /// bare edge, without a Reference or matrix.
        /// </summary>
        private void RoboDK_HandleTreeSelection()
        {
            SelectSet ss = Application.ActiveSelectSet;

            for (int i = 1; i <= ss.Count; i++)
            {
                SolidEdgePart.ProjectCurve pc = ss.Item(i) as SolidEdgePart.ProjectCurve;
                if (pc != null)
                {
                    SolidEdgeGeometry.Edges curves = (SolidEdgeGeometry.Edges)pc[SolidEdgeGeometry.FeatureTopologyQueryTypeConstants.igQueryAll];
                    foreach(SolidEdgeGeometry.Edge ed in curves)
                    {
                        HandleMouseEvent(ed);
                    }
                }
            }
        }

        /// <summary>
        /// Function to create the 'SolidEdgeFramework.Reference' of a selected entity within an Assembly
        /// When you select a part, a custom sketch or a feature within an assembly the returned entity is a 
        /// 'SolidEdgeAssembly.Occurrence', 'SolidEdgeFramework.SketchLine', 'SolidEdgeFramework.SketchEllipse' etc,
        /// but we need an entity that has the transformation information inside the assembly.
        /// Therefore we need to make an 'SolidEdgeFramework.Reference' from the Occurrence parent.
        /// 
        /// <param name="pGraphicDispatch">SolidEdgeFramework.Reference (Entity) in the Assembly</param>
        /// <returns>SolidEdgeFramework.Reference</returns>
        /// 
        public SolidEdgeFramework.Reference createReferenceInASM(object pGraphicDispatch)
        {
            SolidEdgeFramework.Reference reference = pGraphicDispatch as SolidEdgeFramework.Reference;
            if (reference == null)
            {
                /// Reference is null
                return null;
            }

            // Occurence or SubOccurence
            SolidEdgeAssembly.Occurrence occurrence = reference.Parent as SolidEdgeAssembly.Occurrence;
            // The selection is expected to sit under either a SubOccurrence or an Occurrence. The
            // else branch dereferences occurrence without a null check.
            SolidEdgeAssembly.SubOccurrence Suboccurrence = reference.Parent as SolidEdgeAssembly.SubOccurrence;

            SolidEdgeFramework.Reference newreference = null;

            // Edges, Faces etc that are selected in a Suboccurence as the parent
            if (Suboccurrence != null)
            {
                /// Call the function to generate the relative Reference -> TopLevelDocument
                newreference = createTopASMRef(Suboccurrence, reference.Object);
            } 
            // Edges, Faces etc that are selected in a Occurence as the parent
            else
            {
                // A single level of nesting needs only one wrap: the part-level object is
                // re-expressed through its occurrence in the top-level document.
                newreference = occurrence.TopLevelDocument.CreateReference(occurrence, reference.Object) as SolidEdgeFramework.Reference;
            }
                
            return newreference;
        }

        /// <summary>
        /// Function to create the 'SolidEdgeFramework.Reference' of a selected entity within an Assembly that
        /// is somewhere deep inside the Assembly -> Subassembly
        /// A double or n-tuple Suboccurences are also possible.
        /// 
        /// <param name="pSubOcc">SubOccurence SolidEdgeAssembly.SubOccurrence</param>
        /// <param name="obj">Edge/Point/Face etc SolidEdgeFramework.Reference</param>
        /// <returns>SolidEdgeFramework.Reference</returns>
        /// 
        public SolidEdgeFramework.Reference createTopASMRef(SolidEdgeAssembly.SubOccurrence pSubOcc, object obj)
        {
            /// Creates the Reference of the Occurence that is currently selected
            SolidEdgeFramework.Reference reference = pSubOcc.TopLevelDocument.CreateReference(pSubOcc.ThisAsOccurrence, obj) as SolidEdgeFramework.Reference;
            // Loop up to the Topmost Occurence (lowest subassembly)

            while (true)
            {
                // Each pass wraps the current reference in one more occurrence level. Trace: with
                // a SubOccurrence S2 whose parent is SubOccurrence S1, whose parent is Occurrence
                // O, the first call wraps obj with S2, the loop wraps that with S1, then wraps
                // with O and breaks. That is three CreateReference calls for a chain of two
                // suboccurrences.
                SolidEdgeAssembly.SubOccurrence pParentSubOcc = pSubOcc.Parent as SolidEdgeAssembly.SubOccurrence;
                if (pParentSubOcc == null)
                {
                    /// We are at the topmost Occurence
                    SolidEdgeAssembly.Occurrence occurrence = pSubOcc.Parent as SolidEdgeAssembly.Occurrence;

                    /// Creats the Reference at the top level.
                    reference = occurrence.TopLevelDocument.CreateReference(occurrence, reference) as SolidEdgeFramework.Reference;
                    break;
                }
                // Moves up one level, so the next test looks at this suboccurrence's parent.
                pSubOcc = pParentSubOcc;

                /// Creates the next higher Reference of the Occurence that is currently selected
                reference = pSubOcc.TopLevelDocument.CreateReference(pSubOcc.ThisAsOccurrence, reference) as SolidEdgeFramework.Reference;
            }
            
            /// Return the reference
            return reference;
        }


        /// <summary>
        /// Sorts a picked object by type. Edges, faces and vertices each get a highlight set per
        /// body and converted data in their cur* list, and the first matching branch returns. 2D
        /// sketch elements all share curHighlightedSketch and feed curEdges. An object that matches
        /// no type leaves all state unchanged.
        /// </summary>
        private void HandleMouseEvent(object pGraphicDispatch)
        {
            Reference reference = pGraphicDispatch as Reference;

            Array matrix = null;
            SolidEdgeGeometry.Edge edge = pGraphicDispatch as SolidEdgeGeometry.Edge;
            SolidEdgeGeometry.Face face = pGraphicDispatch as SolidEdgeGeometry.Face;
            SolidEdgeGeometry.Vertex point = pGraphicDispatch as SolidEdgeGeometry.Vertex;
            SolidEdgeFrameworkSupport.Line2d line = pGraphicDispatch as SolidEdgeFrameworkSupport.Line2d;
            SolidEdgeFrameworkSupport.Circle2d circle = pGraphicDispatch as SolidEdgeFrameworkSupport.Circle2d;
            SolidEdgeFrameworkSupport.BSplineCurve2d spline = pGraphicDispatch as SolidEdgeFrameworkSupport.BSplineCurve2d;
            SolidEdgeFrameworkSupport.Ellipse2d ellipse = pGraphicDispatch as SolidEdgeFrameworkSupport.Ellipse2d;
            SolidEdgeFrameworkSupport.Arc2d arc = pGraphicDispatch as SolidEdgeFrameworkSupport.Arc2d;
            // pDoc is null whenever the active document is not a part document.
            SolidEdgePart.PartDocument pDoc = Application.ActiveDocument as SolidEdgePart.PartDocument;
            // Any other document (assembly or sheet metal) holds the highlight sets when pDoc is null.
            SolidEdgeFramework.SolidEdgeDocument aDoc = Application.ActiveDocument as SolidEdgeFramework.SolidEdgeDocument;

            // A Reference, as picked in an assembly, is unwrapped to its underlying object. Only
            // edge, face, vertex and line are re-cast from that object, so circle, spline, ellipse
            // and arc still come from the raw dispatch.
            if (reference != null)
            {
                edge = reference.Object as SolidEdgeGeometry.Edge;
                face = reference.Object as SolidEdgeGeometry.Face;
                point = reference.Object as SolidEdgeGeometry.Vertex;
                line = reference.Object as SolidEdgeFrameworkSupport.Line2d;
                // GetMatrix fills the array through ref, so an empty double array is passed in
                // first.
                matrix = Array.CreateInstance(typeof(double), 0);
                reference.GetMatrix(ref matrix);
            }

            if (edge != null)
            {
                object body = edge.Body;

                // The first edge picked on a body creates a new set for it and registers the body.
                // A later edge of an already registered body is added to curHighlightedEdges,
                // which is whichever edge set was assigned most recently.
                if (!UniqueAssemblyIdentifersEdges.Contains(body))
                {
                    // In an assembly or sheet metal document pDoc is null, so the highlight set is
                    // created on that document instead.
                    if(pDoc == null)
                    {
                        curHighlightedEdges = aDoc.HighlightSets.Add();
                    } 
                    else
                    {
                        curHighlightedEdges = pDoc.HighlightSets.Add();
                    }

                    UniqueAssemblyIdentifersEdges.Add(body);
                    listHighlightedEdges.Add(curHighlightedEdges);
                }

                /// Get 'point' for a point in Assembly otherwise only point from the Part are shown.
                /// https://supportcenter.plm.automation.siemens.com/content/documents/130134/SW%20SE%20-%20How%20to%20reference%20deeply%20nested%20curves.docx
                /// 
                SolidEdgeFramework.Reference referenceASM = createReferenceInASM(pGraphicDispatch);
                // The assembly-level reference lets the highlight appear at the occurrence's
                // position. Bare edges, including those from RoboDK_HandleTreeSelection, give null
                // here and are highlighted directly.
                if (referenceASM != null)
                {
                    curHighlightedEdges.AddItem(referenceASM);
                }
                else
                {
                    curHighlightedEdges.AddItem(edge);
                }
                
                // Opaque cyan, given in ARGB order.
                System.Drawing.Color highlightColor = System.Drawing.Color.FromArgb(255, 0, 255, 255); //ARGB
                curHighlightedEdges.Color = highlightColor.ToArgb();
                curHighlightedEdges.Draw();

                // reference is null for a bare edge, so the conversion gets the edge without any
                // assembly context.
                Mat m = CommonTools.Convert_Curve_2_MatPts_CM(OPTS, edge, reference);
                curEdges.Add(m);

                return;
            }
            
            // Faces differ from edges: picking another face on a body that already has a set
            // throws that set away and rebuilds it. The rebuilt set holds the body's earlier faces
            // plus the new one.
            if (face != null)
            {
                object body = face.Body;
                // Reassigned below by IndexOf, which always finds the body at that point because
                // it is registered in one of the two branches.
                int i = -1;

                if (!UniqueAssemblyIdentifersFaces.Contains(body))
                {
                    if(pDoc == null)
                    {
                        curHighlightedFaces = aDoc.HighlightSets.Add();
                    }
                    else
                    {
                        curHighlightedFaces = pDoc.HighlightSets.Add();
                    }
                    
                    UniqueAssemblyIdentifersFaces.Add(body);
                    listHighlightedFaces.Add(curHighlightedFaces);
                }
                /// We create a new 'curHighlightedFaces' for the new Assembly ID to highlight the faces separately
                /// Otherwise the previous highlighted faces are not displayed anymore, what seems to be a bug in this API.
                else
                {
                    // The clicked body's old set is taken off the display and deleted before a
                    // replacement is made.
                    curHighlightedFaces = listHighlightedFaces[UniqueAssemblyIdentifersFaces.IndexOf(body)];
                    curHighlightedFaces.ClearTransform();
                    curHighlightedFaces.RemoveAll();
                    curHighlightedFaces.Delete();
                    curHighlightedFaces = null;

                    if(pDoc == null)
                    {
                         // The replacement set is created on the same document that would hold a
                         // first-time set.
                         curHighlightedFaces = aDoc.HighlightSets.Add();
                    }
                    else
                    {
                        curHighlightedFaces = pDoc.HighlightSets.Add();
                    }

                    // This repopulates the new set from the faces picked so far on the clicked body.
                    foreach (var f in curFaces)
                    {
                        // Bodies are compared with Equals because the same body can come back as a
                        // different wrapper object. Only faces already in curFaces are re-added
                        // here; the face being picked now is added below, after this loop.
                        if (Equals(f.Body, body))
                        {
                            curHighlightedFaces.AddItem(f);
                        }
                    }
                }

                /// Search for the Body in the List
                i = UniqueAssemblyIdentifersFaces.IndexOf(body);
                /// We only store the base Body and not the 'HighlightedSet' with all other Bodies, otherwise we get twice the same Highlightset within on document
                /// This leads to a double HighlightSet just within one Highlightset
                // The body's slot keeps its current highlight set, so index i lines up between
                // UniqueAssemblyIdentifersFaces and listHighlightedFaces.
                listHighlightedFaces[i] = curHighlightedFaces;

                /// Get 'reference' for a face in Assembly. Otherwise no Frame direction are shown.
                SolidEdgeFramework.Reference referenceASM = createReferenceInASM(pGraphicDispatch);
                // As with edges, the assembly-level reference places the highlight correctly in an
                // assembly. A part-level face falls back to the bare face.
                if (referenceASM != null)
                {
                    curHighlightedFaces.AddItem(referenceASM);
                }
                else
                {
                    curHighlightedFaces.AddItem(face);
                }

                /// Highlight the face
                System.Drawing.Color highlightColor = System.Drawing.Color.FromArgb(0, 160, 0, 0); //ARGB
                // Alpha 0 with red 160, packed by ToArgb.
                curHighlightedFaces.Color = highlightColor.ToArgb();
                curHighlightedFaces.Draw();

                // Redraws every current set so the replacement face set does not hide the others.
                if (curHighlightedEdges != null)
                {
                    curHighlightedEdges.Draw();
                }

                if (curHighlightedFaces != null)
                {
                    curHighlightedFaces.Draw();
                }

                if (curHighlightedPoints != null)
                {
                    curHighlightedPoints.Draw();
                }

                if (curHighlightedSketch != null)
                {
                    curHighlightedSketch.Draw();
                }

                /// Draw all lists of Faces and Edges on top before adding the current one again to the list of all -> this ensures correct drawings of curves on top of faces
                foreach (HighlightSet hs in listHighlightedEdges)
                {
                    // Point sets are redrawn after the edge sets, so points are drawn last.
                    hs.Draw();
                }
                foreach (HighlightSet hs in listHighlightedPoints)
                {
                    hs.Draw();
                }


                /// Adding the chosen Face Face.Faceet
                curFaces.Add(face);
                // matrix is non-null only when the pick came as a Reference. Only those faces add
                // a pose, so curFaces and curFacesPoses line up only when every face was picked
                // through a Reference.
                if (matrix != null)
                {
                    // Fills the same array a second time, then copies it into a RoboDK matrix.
                    reference.GetMatrix(ref matrix);
                    Mat positionNumpy = new Mat(matrix as double[], true);
                    curFacesPoses.Add(positionNumpy);
                }

                return;
            }
            
            if (point != null)
            {
                // Vertices follow the same pattern as edges: one set per body, with an already
                // registered body going to the current point set.
                object body = point.Body;

                if (!UniqueAssemblyIdentifersPoints.Contains(body))
                {
                    if (pDoc == null)
                    {
                        curHighlightedPoints = aDoc.HighlightSets.Add();
                    }
                    else
                    {
                        curHighlightedPoints = pDoc.HighlightSets.Add();
                    }

                    UniqueAssemblyIdentifersPoints.Add(body);
                    listHighlightedPoints.Add(curHighlightedPoints);
                }


                /// Get 'point' for a point in Assembly otherwise only point from the Part are shown.
                /// https://supportcenter.plm.automation.siemens.com/content/documents/130134/SW%20SE%20-%20How%20to%20reference%20deeply%20nested%20curves.docx
                /// 
                SolidEdgeFramework.Reference referenceASM = createReferenceInASM(pGraphicDispatch);
                // The assembly-level reference makes the point show at its position in the
                // assembly.
                if (referenceASM != null)
                {
                    curHighlightedPoints.AddItem(referenceASM);
                }
                else
                {
                    curHighlightedPoints.AddItem(point);
                }

                // Opaque blue, given in ARGB order.
                System.Drawing.Color highlightColor = System.Drawing.Color.FromArgb(255, 0, 0, 255); //ARGB
                curHighlightedPoints.Color = highlightColor.ToArgb();
                curHighlightedPoints.Draw();

                /// AddItem works only for Reference Object and not for array of [Double, Double, Double]
                double[] k = CommonTools.Convert_vertex_2_MatPts(OPTS, point, (Reference)reference);
                // Each vertex adds one coordinate array, in pick order.
                curPoints.Add(k);

                return;
            }


            // Sketch elements have no body and no assembly wrapping: they are highlighted as they
            // are and converted by the same overload name for every sketch type.
            if (line != null)
            {
                curHighlightedSketch.AddItem(line);
                curHighlightedSketch.Draw();

                Mat m = CommonTools.Convert_SketchLine_2_MatPts_CM(OPTS, line);
                curEdges.Add(m);
                return;
            }

            // Circles, splines, ellipses and arcs repeat the line steps: highlight, then add one
            // point matrix to curEdges.
            if (circle != null)
            {
                curHighlightedSketch.AddItem(circle);
                curHighlightedSketch.Draw();

                Mat m = CommonTools.Convert_SketchLine_2_MatPts_CM(OPTS, circle);
                curEdges.Add(m);

                return;
            }

            if (spline != null)
            {
                curHighlightedSketch.AddItem(spline);
                curHighlightedSketch.Draw();

                Mat m = CommonTools.Convert_SketchLine_2_MatPts_CM(OPTS, spline);
                curEdges.Add(m);
                return;
            }

            if (ellipse != null)
            {
                curHighlightedSketch.AddItem(ellipse);
                curHighlightedSketch.Draw();

                Mat m = CommonTools.Convert_SketchLine_2_MatPts_CM(OPTS, ellipse);
                curEdges.Add(m);
                return;
            }

            if (arc != null)
            {
                curHighlightedSketch.AddItem(arc);
                curHighlightedSketch.Draw();

                Mat m = CommonTools.Convert_SketchLine_2_MatPts_CM(OPTS, arc);
                curEdges.Add(m);
                return;
            }
        }

        
        /// <summary>
        /// Runs in this order so the part import happens with Type set to FROM_FILE before
        /// LoadCurves switches Type to FROM_CURVE and enters curve pick mode.
        /// </summary>
        private void RoboDK_AutoSetup()
        {
            RoboDK_LoadPart();

            RoboDK_LoadCurves();
        }

        /// <summary>
        /// Sends the whole active document to RoboDK with show_robodk false. pitch and progname are
        /// passed by reference to Part_2_RoboDK.
        /// </summary>
        private void RoboDK_LoadPart()
        {
            double pitch = 0;
            string progname = "";

            // This cast throws InvalidCastException if the active document is not a
            // SolidEdgeDocument.
            SolidEdgeFramework.SolidEdgeDocument document = (SolidEdgeFramework.SolidEdgeDocument)Application.GetActiveDocument();

            if (OPTS == null)
            {
                OPTS = new Options(CompType.FROM_FILE, document);
                OPTS.LoadSettings();
            }
            // Set on every call, because the other commands leave Type at their own value.
            OPTS.Type = CompType.FROM_FILE;
            RoboDK.Item item = CommonTools.Part_2_RoboDK(OPTS, document, ref pitch, ref progname, show_robodk: false);
        }
        /// <summary>
        /// Sets up options, switches the UI into point picking, then connects mouse input. After
        /// this, picks collect until Finish or Cancel.
        /// </summary>
        private void RoboDK_LoadPoints()
        {
            SolidEdgeFramework.SolidEdgeDocument document = (SolidEdgeFramework.SolidEdgeDocument)Application.GetActiveDocument();

            if (OPTS == null)
            {
                OPTS = new Options(CompType.FROM_FILE, document);
                OPTS.LoadSettings();
            }
            // A freshly created Options starts as FROM_FILE, so Type is overwritten here.
            OPTS.Type = CompType.FROM_POINTS;
            SEUI_choose_points();

            ConnectMouse();
        }
        
        /// <summary>
        /// Like RoboDK_LoadPoints, but for curves. It also takes curves already selected in the
        /// tree, after the mouse is connected.
        /// </summary>
        private void RoboDK_LoadCurves()
        {
            SolidEdgeFramework.SolidEdgeDocument document = (SolidEdgeFramework.SolidEdgeDocument)Application.GetActiveDocument();

            if (OPTS == null)
            {
                OPTS = new Options(CompType.FROM_FILE, document);
                OPTS.LoadSettings();
            }
            OPTS.Type = CompType.FROM_CURVE;
            SEUI_choose_curve();

            ConnectMouse();
            // Runs last so that the curve highlight sets from SEUI_choose_curve already exist when
            // the preselected edges are processed.
            RoboDK_HandleTreeSelection();
        }

        /// <summary>
        /// The document is only read when Options must be created. Type is reset to UNSET while
        /// settings are edited.
        /// </summary>
        private void RoboDK_Settings()
        {
            if (OPTS == null)
            {
                SolidEdgeFramework.SolidEdgeDocument document = (SolidEdgeFramework.SolidEdgeDocument)Application.GetActiveDocument();

                OPTS = new Options(CompType.FROM_FILE, document);
                OPTS.LoadSettings();
            }
            OPTS.Type = CompType.UNSET;

            // The form is shown modally and disposed when the using statement ends.
            using (RensaRo.Forms.FormSettings form1 = new RensaRo.Forms.FormSettings(OPTS))
                form1.ShowDialog();
            // Saved once the dialog is closed, so the edits kept with OK are stored.
            OPTS.SaveSettings();
        }

        /// <summary>
        /// Turns the collected picks into matrices according to the current mode, sends them to
        /// RoboDK and leaves the pick mode. In Normal mode neither branch runs, so an empty list is
        /// sent.
        /// </summary>
        private void RoboDK_Done()
        {
            double pitch = 0.0;
            string progname = "";
            RoboDK.Item item = new RoboDK.Item(RDK);

            List<RoboDk.Mat> m = new List<RoboDk.Mat>();

            if (curUIMode == UIMode.PickPoints)
            {
                // Both converters append their results to m and read the face poses alongside the
                // faces.
                CommonTools.Points_2_Mat(OPTS, curPoints, curFaces, m, Application.ActiveDocument, curFacesPoses);
                OPTS.CreatePoints = true;
            }
            else if (curUIMode == UIMode.PickCurve)
            {
                CommonTools.Curves_2_Mat(OPTS, curEdges, curFaces, m, Application.ActiveDocument, curFacesPoses);

                OPTS.CreatePoints = false;
            }

            // item is reset to null before the call, which receives it by reference.
            item = null;
            CommonTools.Mat_2_RoboDK(OPTS, m, ref pitch, ref progname, ref item);

            // Runs after the RoboDK transfer, so cleanup never happens before the collected data
            // is used.
            RoboDKPostOperationDoneCleanup();
        }

        /// <summary>
        /// Leaves the pick mode through the same cleanup as Finish, without converting or sending
        /// anything.
        /// </summary>
        private void RoboDK_Cancel()
        {
            RoboDKPostOperationDoneCleanup();
        }


        /// <summary>
        /// Creates fresh edge, face and sketch sets on the active document, then disables every
        /// button. Finish and Cancel are in that list too, so they must be re-enabled afterwards.
        /// </summary>
        private void SEUI_choose_curve()
        {
            SolidEdgeFramework.SolidEdgeDocument document = (SolidEdgeFramework.SolidEdgeDocument)Application.GetActiveDocument();
            curHighlightedEdges = document.HighlightSets.Add();
            curHighlightedFaces = document.HighlightSets.Add();
            curHighlightedSketch = document.HighlightSets.Add();

            foreach (MyCommand item in buttons)
            {
                item.Enabled = false;
            }
            _buttonFinish.Enabled = true;
            _buttonCancel.Enabled = true;
            // HandleMouseEvent does not check this mode; RoboDK_Done reads it.
            curUIMode = UIMode.PickCurve;
        }

        /// <summary>
        /// Point mode creates only the point set, so curHighlightedEdges, curHighlightedFaces and
        /// curHighlightedSketch keep their earlier values.
        /// </summary>
        private void SEUI_choose_points()
        {
            SolidEdgeFramework.SolidEdgeDocument document = (SolidEdgeFramework.SolidEdgeDocument)Application.GetActiveDocument();

            curHighlightedPoints = document.HighlightSets.Add();

            foreach (MyCommand item in buttons)
            {
                item.Enabled = false;
            }
            _buttonFinish.Enabled = true;
            _buttonCancel.Enabled = true;
            curUIMode = UIMode.PickPoints;
        }

        /// <summary>
        /// Restores the ribbon by enabling and unchecking every button, then disabling Finish and
        /// Cancel again. It ends any running command and forgets all per-body highlight sets.
        /// </summary>
        private void SEUI_normal()
        {
            foreach (MyCommand item in buttons)
            {
                item.Enabled = true;
                item.Checked = false;
            }
            _buttonFinish.Enabled = false;
            _buttonCancel.Enabled = false;
            _buttonLoadPoints.Checked = false;
            _buttonLoadCurves.Checked = false;

            if (_cmd != null)
            {
                _cmd.Done = true;
                _cmd = null;
            }
            curUIMode = UIMode.Normal;

            UniqueAssemblyIdentifersFaces.Clear();
            UniqueAssemblyIdentifersEdges.Clear();
            UniqueAssemblyIdentifersPoints.Clear();
            
            // Each loop runs until the list is empty, so ClearListOfHighlightSet must remove at
            // least one entry per call or the loop never ends.
            while (listHighlightedEdges.Count > 0)
            {
                CommonTools.ClearListOfHighlightSet(listHighlightedEdges);
            }

            while (listHighlightedFaces.Count > 0)
            {
                CommonTools.ClearListOfHighlightSet(listHighlightedFaces);
            }

            while (listHighlightedPoints.Count > 0)
            {
                CommonTools.ClearListOfHighlightSet(listHighlightedPoints);
            }
        }

        /// <summary>
        /// No help topic is provided for these commands.
        /// </summary>
        void ISEAddInEventsEx2.OnCommandHelp(int hFrameWnd, int HelpCommandID, int CommandID)
        {
        }

        /// <summary>
        /// A null URL means no online help is offered.
        /// </summary>
        void ISEAddInEventsEx2.OnCommandOnLineHelp(int HelpCommandID, int CommandID, out string HelpURL)
        {
            HelpURL = null;
        }

        /// <summary>
        /// Turns each command's Enabled and Checked properties into host flags, which is how the
        /// SEUI_* changes reach the ribbon. For example, Enabled true and Checked false gives only
        /// seCmdActive_Enabled. The lookup throws the same way as in OnCommand for an unregistered
        /// environment or id.
        /// </summary>
        void ISEAddInEventsEx2.OnCommandUpdateUI(int CommandID, ShortCutMenuContextConstants Context, DocumentTypeConstants ActiveDocumentType, object pActiveDocument, object pActiveWindow, object pActiveSelectSet, ref int CommandFlags, out string MenuItemText, ref int BitmapID)
        {
            MenuItemText = null;

            var environment = Application.GetActiveEnvironment();
            Guid guid = new Guid(environment.CATID);

            MyCommandIds commandId = (MyCommandIds)CommandID;
            MyCommand command = EnvironmentCommands[guid][commandId];

            SECommandActivation flags = 0;

            if (command.Enabled)
            {
                flags |= SECommandActivation.seCmdActive_Enabled;
            }

            if (command.Checked)
            {
                flags |= SECommandActivation.seCmdActive_Checked;
            }

            CommandFlags = (int)flags;
        }

        /// <summary>
        /// Adds two EdgeBar pages for every SolidEdgeDocument: a document page and a native message
        /// page. Any other object passed in is ignored.
        /// </summary>
        void ISEAddInEdgeBarEventsEx.AddPage(object theDocument)
        {
            SolidEdgeFramework.SolidEdgeDocument document = theDocument as SolidEdgeFramework.SolidEdgeDocument;

            if (document != null)
            {
                var page = AddWinFormEdgeBarPage<MyEdgeBarPage, MyDocumentEdgeBarControl>(new EdgeBarPageConfiguration
                {
                    Caption = Properties.Resources.MyDocumentEdgeBarCaption1,
                    Index = 1,
                    NativeImageId = 6005,
                    NativeResourcesDllPath = NativeResourcesDllPath,
                    Title = Properties.Resources.MyDocumentEdgeBarCaption1,
                    Tootip = Properties.Resources.MyDocumentEdgeBarCaption1
                }, document);

                // The control is wired up after the page exists, because it needs a reference to
                // its own page.
                var control = (MyDocumentEdgeBarControl)page.ChildObject;
                control.Application = Application;
                control.Document = document;
                control.EdgeBarPage = page;

                var page2 = AddWinFormEdgeBarPage<MyEdgeBarPage, NativeMessageEdgeBarControl>(new EdgeBarPageConfiguration
                {
                    Caption = "Native Messages",
                    Index = 2,
                    NativeImageId = 6005,
                    NativeResourcesDllPath = NativeResourcesDllPath,
                    Title = "Native Messages",
                    Tootip = "Native Messages"
                }, document);
                ((NativeMessageEdgeBarControl)page2.ChildObject).EdgeBarPage = page2;
            }
        }

        /// <summary>
        /// Removes the pages that AddPage added for this document.
        /// </summary>
        void ISEAddInEdgeBarEventsEx.RemovePage(object theDocument)
        {
            var document = theDocument as SolidEdgeFramework.SolidEdgeDocument;
            RemoveEdgeBarPages(document);
        }

        /// <summary>
        /// The pages are displayable in every document and environment.
        /// </summary>
        void ISEAddInEdgeBarEventsEx.IsPageDisplayable(object theDocument, string EnvironmentCatID, out bool vbIsPageDisplayable)
        {
            vbIsPageDisplayable = true;
        }

        /// <summary>
        /// This and the other base application handlers are empty, except AfterWindowActivate.
        /// </summary>
        void ISEApplicationEvents.AfterActiveDocumentChange(object theDocument)
        {
        }

        void ISEApplicationEvents.AfterCommandRun(int theCommandID)
        {
        }

        void ISEApplicationEvents.AfterDocumentOpen(object theDocument)
        {
        }

        void ISEApplicationEvents.AfterDocumentPrint(object theDocument, int hDC, ref double ModelToDC, ref int Rect)
        {
        }

        void ISEApplicationEvents.AfterDocumentSave(object theDocument)
        {
        }

        void ISEApplicationEvents.AfterEnvironmentActivate(object theEnvironment)
        {
        }

        void ISEApplicationEvents.AfterNewDocumentOpen(object theDocument)
        {
        }

        void ISEApplicationEvents.AfterNewWindow(object theWindow)
        {
        }

        /// <summary>
        /// Points the overlay at the window that just became active. Other objects are ignored.
        /// </summary>
        void ISEApplicationEvents.AfterWindowActivate(object theWindow)
        {
            Window window = theWindow as Window;

            if (window != null)
            {
                MyViewOverlay3D.Window = window;
            }
        }

        void ISEApplicationEvents.BeforeCommandRun(int theCommandID)
        {
        }

        void ISEApplicationEvents.BeforeDocumentClose(object theDocument)
        {
        }

        void ISEApplicationEvents.BeforeDocumentPrint(object theDocument, int hDC, ref double ModelToDC, ref int Rect)
        {
        }

        void ISEApplicationEvents.BeforeEnvironmentDeactivate(object theEnvironment)
        {
        }

        void ISEApplicationEvents.BeforeWindowDeactivate(object theWindow)
        {
        }

        void ISEApplicationEvents.BeforeQuit()
        {
        }

        void ISEApplicationEvents.BeforeDocumentSave(object theDocument)
        {
        }

        /// <summary>
        /// Sets bit 64 in the host's flags for the listed application commands and for two numeric
        /// ids, and leaves every other command unchanged.
        /// </summary>
        void ISEApplicationEventsEx.OnCommandUpdateUI(int CommandID, ref int CommandFlags, out string MenuItemTextD)
        {
            MenuItemTextD = null;

            switch ((ApplicationCommandConstants)CommandID)
            {
                case ApplicationCommandConstants.ApplicationSoldEdgePortal:
                case ApplicationCommandConstants.ApplicationSoldEdgeFacebook:
                case ApplicationCommandConstants.ApplicationSoldEdgeCommunityBlog:
                case ApplicationCommandConstants.ApplicationTeamcenterUserCommunity:
                case ApplicationCommandConstants.ApplicationTeamcenterHomePage:
                case ApplicationCommandConstants.ApplicationCadenasComponents:
                case ApplicationCommandConstants.ApplicationTracePartsComponents:
                case ApplicationCommandConstants.ApplicationHelpAbout:
                    CommandFlags |= 64;
                    break;
            }

            if (CommandID == 11822 || CommandID == 11842)
            {
                CommandFlags |= 64;
            }
        }

        /// <summary>
        /// Never cancels opening a document.
        /// </summary>
        void ISEApplicationEventsEx2.OnBeforeDocumentOpen(ApplicationBeforeDocumentOpenEvent Context, string Filename, out bool CancelOpen)
        {
            CancelOpen = false;
        }

        /// <summary>
        /// Runs at COM registration for this type only. It reads the category and culture
        /// attributes declared on the class and registers the add-in from them. With the attributes
        /// above, CATIDs has two entries, IMPIDs one and ADIDs one, built from
        /// Properties.Resources.
        /// </summary>
        [ComRegisterFunction()]
        private static void OnComRegister(Type t)
        {
            if (object.Equals(t.GUID, typeof(MyAddIn).GUID))
            {
                // Environment Categories
                Guid[] CATIDs = (from a in Attribute.GetCustomAttributes(t, typeof(AddInEnvironmentCategoryAttribute)).Cast<AddInEnvironmentCategoryAttribute>()
                                 select a.Value).ToArray();

                // Implemented Categories
                Guid[] IMPIDs = (from a in Attribute.GetCustomAttributes(t, typeof(AddInImplementedCategoryAttribute)).Cast<AddInImplementedCategoryAttribute>()
                                 select a.Value).ToArray();

                // Descriptors
                AddInDescriptor[] ADIDs = (from a in Attribute.GetCustomAttributes(t, typeof(AddInCultureAttribute)).Cast<AddInCultureAttribute>()
                                           select a.Value into culture
                                           select new AddInDescriptor(culture, typeof(Properties.Resources))).ToArray();

                SolidEdgeAddIn.ComRegisterSolidEdgeAddIn(new ComRegistrationSettings(t)
                {
                    Enabled = true,
                    ImplementedCategories = IMPIDs,
                    EnvironmentCategories = CATIDs,
                    Descriptors = ADIDs
                });
            }
        }

        /// <summary>
        /// Runs at COM unregistration and removes only this type's registration.
        /// </summary>
        [ComUnregisterFunction()]
        private static void OnComUnregister(Type t)
        {
            if (object.Equals(t.GUID, typeof(MyAddIn).GUID))
            {
                SolidEdgeAddIn.ComUnregisterSolidEdgeAddIn(t);
            }
        }

        /// <summary>
        /// Registers one command with the host. Example: Category "X", Group "G" and CommandString
        /// "A" NewLine "B" give the category name "X\nG" and the command name "{guid}_{id}\nA\nB".
        /// An empty Group gives "X\n", which TrimEnd reduces to "X". A blank Category throws before
        /// anything is registered.
        /// </summary>
        private void AddCommand(MyCommand command, Guid environmentCategory, bool firstTime)
        {
            if (string.IsNullOrWhiteSpace(command.Category))
            {
                throw new Exception("'Category' is empty.");
            }

            // Category - must be unique between commands within the add-in.
            char lineFeed = '\n';

            string addInGuid = Guid.ToString();
            int commandId = (int)command.CommandId;

            // Lines in CommandString are separated by the platform's NewLine, but the host expects
            // them joined with a single line feed.
            var commandStringList = command.CommandString.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None).ToList();
            commandStringList.Insert(0, string.Format("{0}_{1}", addInGuid, commandId));

            command.RuntimeCategoryName = string.Join(lineFeed.ToString(), command.Category, command.Group).TrimEnd(lineFeed);
            command.RuntimeCommandName = string.Join(lineFeed.ToString(), commandStringList.ToArray());

            // Assign the command.
            var commandBars = (ISEAddInEx2)AddInInstance;
            // "B" formats the GUID in braces, the form the category id is passed in.
            var catId = environmentCategory.ToString("B");
            Array commands = new string[] { command.RuntimeCommandName };
            Array ids = new int[] { commandId };
            Array styles = new SeButtonStyle[] { command.ButtonStyle };

            // All three arrays hold exactly one entry, and they are passed by reference so the
            // host can write into them.
            commandBars.SetAddInInfoEx2(NativeResourcesDllPath, catId, command.RuntimeCategoryName, command.ImageId, -1, -1, -1, commands.Length, ref commands, ref ids, ref styles);

            // Create command bars.
            if (firstTime)
            {
                int buttonStyle = (int)command.ButtonStyle;
                // Only styles 6 to 8 get a command bar button, and only on the first connection to
                // the environment.
                if (buttonStyle >= 6 && buttonStyle <= 8)
                {
                    var catBlob = catId;
                    string catBlobData = command.RuntimeCategoryName;

                    var commandBar = commandBars.AddCommandBarButton(catBlob, catBlobData, commandId);
                    commandBar.Style = command.ButtonStyle;
                }
            }

            // Reads back the id the host left in the array after SetAddInInfoEx2.
            command.SolidEdgeCommandId = (int)ids.GetValue(0);
        }

        /// <summary>
        /// Each of the dialog helpers below opens its dialog through Application.ShowDialog and
        /// disposes it when it closes.
        /// </summary>
        private void ShowAboutDialog()
        {
            using (AboutDialog aboutDialog = new AboutDialog())
            {
                Application.ShowDialog(aboutDialog);
            }
        }

        private void ShowSaveFileDialogDemo()
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                Application.ShowDialog(saveFileDialog);
            }
        }

        private void ShowFolderBrowserDialogDemo()
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                Application.ShowDialog(folderBrowserDialog);
            }
        }

        private void ShowCustomDialogDemo()
        {
            using (MyCustomDialog customDialog = new MyCustomDialog())
            {
                Application.ShowDialog(customDialog);
            }
        }
    }
}
