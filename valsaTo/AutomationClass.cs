/*
 * Connects to the selsaNix API, waiting and retrying while the license is not yet available. Then,
 * for each job list of the active document, it calculates NC, parses the result file named by the
 * application and passes each .nc path found there to one RoboDK connection. AutomationClass gets
 * its application and document references in the constructor; RunAutomation depends on them, and
 * DestroyObjects drops them and forces collection to release the API objects. Errors are shown in
 * message boxes whose first line comes from sGetMessageFromReturnCode, keyed on the exception's
 * HRESULT. mainForm is a diagnostic window over the same API. Its single button writes project,
 * tool, tool-contour and color information into a list box, runs every job list and generates NC
 * only when no job list or job reports an error.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using JALBETRA;
using RoboDk.API;
using System.IO;
using System.Linq;

namespace valsaTo
{

    /// <summary>
    /// Drives the add-in run: it opens the selsaNix API, recalculates NC for each job list and
    /// passes every resulting .nc file to a RoboDK connection.
    /// </summary>
    public class AutomationClass
    {
        /// <summary>
        /// Identifiers handed over by StartClass.Execute; the property getter returns this same
        /// array instance.
        /// </summary>
        private string[] _UUIDs;
        /// <summary>
        /// Remains null when every creation attempt fails; RunAutomation then fails on its first
        /// use of it and reports that through its own catch.
        /// </summary>
        private JALBETRA.selsaNix.API.Application _hmApp;
        /// <summary>
        /// Taken once at construction; CalculateNC is called through this reference, while loop
        /// bounds and job-list lookups re-read ActiveDocument from _hmApp.
        /// </summary>
        private JALBETRA.selsaNix.API.IDocument _hmDoc;

        /// <summary>
        /// Built with _hmApp even when that is null, which mainForm's constructor accepts by
        /// leaving its document reference unset.
        /// </summary>
        private mainForm _formAddIn;
        public string[] UUIDs
        {
            get { return _UUIDs; }
            set { _UUIDs = value; }
        }

        /// <summary>
        /// The API objects are created before the form so the form can read the active document
        /// from the application reference.
        /// </summary>
        public AutomationClass(object UUIDs)
        {
            CreateAPIObjects();
            // The cast comes after the connection attempt: a null argument gives a null array, and
            // anything that is not a string array throws InvalidCastException from the
            // constructor.
            _UUIDs = (string[])UUIDs;

            _formAddIn = new mainForm(_hmApp);
        }

        /// <summary>
        /// Errors raised by the API calls are reported in a message box and not rethrown, so a
        /// failed connection leaves the fields null instead of ending construction.
        /// </summary>
        private void CreateAPIObjects()
        {

            // With three retries two seconds apart, a missing license delays construction by at
            // most about six seconds of sleep before giving up.
            int iRetry = 3;
            int iRetryIntervalSec = 2;
            Exception t_exc = null;
            try
            {
                _hmApp = new JALBETRA.selsaNix.API.Application();
                _hmDoc = _hmApp.ActiveDocument;
            }
            catch (Exception exc)
            {
                //* license code not found
                if (-1996488702 == Marshal.GetHRForException(exc))
                {
                    // Each retry waits first, then tries again; the loop exits on the first
                    // success or as soon as an error carries a different HRESULT, since only the
                    // license code is retried.
                    for (int i = 0; i < iRetry; i++)
                    {
                        //* attende 2 secondi
                        System.Threading.Thread.Sleep(iRetryIntervalSec * 1000);

                        try
                        {
                            // Creation may already have succeeded with only ActiveDocument
                            // failing, in which case the existing application object is reused
                            // instead of created again.
                            if (_hmApp == null)
                                _hmApp = new JALBETRA.selsaNix.API.Application();

                            _hmDoc = _hmApp.ActiveDocument;

                            break;
                        }
                        catch (Exception exc1)
                        {
                            // Holds the latest failure so the final message shows the error from
                            // the last retry, not from the first attempt.
                            t_exc = exc1;

                            if (-1996488702 != Marshal.GetHRForException(exc1))
                            {
                                break;
                            }
                        }
                    }
                    // A successful retry sets both references, so this message appears only after
                    // all retries failed or a different error broke the loop.
                    if (_hmApp == null || _hmDoc == null)
                    {
                        System.Windows.Forms.MessageBox.Show(sGetMessageFromReturnCode(Marshal.GetHRForException(t_exc)) + "\n" + t_exc.Message + "\nExecution terminated", "AutomationClass", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // Any error other than the license code on the first attempt is reported at
                    // once, without retrying.
                    System.Windows.Forms.MessageBox.Show(sGetMessageFromReturnCode(Marshal.GetHRForException(exc)) + "\n" + exc.Message + "\nExecution terminated", "AutomationClass", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Processes job lists one at a time in document order. Any exception, whether from the
        /// RoboDK connection, the API or reading the result file, ends the whole run at the catch,
        /// so job lists after the failing one are not processed.
        /// </summary>
        public void RunAutomation()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // One connection is opened before the loop and shared by every file added below.
                IRoboDK rdk = new RoboDK();
                rdk.Connect();

                // The count is re-read through _hmApp on every pass instead of being cached.
                for (int i = 0; i < _hmApp.ActiveDocument.JoblistSet.Joblists.Count; ++i)
                {
                    // A one-element array restricts each CalculateNC call to the current job list,
                    // so results can be read per job list.
                    string[] jobsIds = new string[] { _hmApp.ActiveDocument.JoblistSet.Joblists.GetItem(i).UUID };
                    object jobsIdsObj = jobsIds;
                    // The array is held in an object variable because CalculateNC takes its
                    // argument as ref object.
                    _hmDoc.JoblistSet.CalculateNC(ref jobsIdsObj);
                    jobsIdsObj = null;

                    // Fetched right after the calculation, inside the loop, so the file is parsed
                    // before the next job list is calculated.
                    string resultFile = _hmApp.GetProperty("NCResultFile");

                    // The whole file is read into memory; only lines naming ncFile and containing
                    // a quoted path that ends in .nc are used.
                    foreach (string line in File.ReadAllLines(resultFile).ToList())
                    {
                        if (line.Contains("ncFile") && line.Contains(".nc\""))
                        {
                            // Skips the two characters of := plus one more; for the line ncFile :=
                            // "p1.nc" this leaves "p1.nc" with its quotes, which the next step
                            // trims to p1.nc.
                            string ncFile = line.Substring(line.IndexOf(":=") + 3);
                            ncFile = ncFile.Trim('\"');
                            // Each matching path is sent to RoboDK as soon as it is found, so
                            // files from earlier job lists are already added if a later one fails.
                            rdk.AddFile(ncFile, null);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // The cursor is reset before the message box so the dialog does not appear under a
                // wait cursor.
                Cursor.Current = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(sGetMessageFromReturnCode(Marshal.GetHRForException(exc)) + "\n" + exc.Message + "\nExecution terminated", "AutomationClass", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Also runs after the catch, so the cursor is restored on both the success and the
            // failure path.
            Cursor.Current = Cursors.Default;
        }

        private void GoFirst()
        {
        }

        /// <summary>
        /// Call this when the run is finished; dropping the references lets garbage collection
        /// release the API objects.
        /// </summary>
        public void DestroyObjects()
        {
            _hmDoc = null;
            _hmApp = null;

            //Force a Garbage Collector    
            GC.Collect();
            // The first collection queues finalizers, and this wait runs them.
            GC.WaitForPendingFinalizers();
            // A second collect and wait reclaims objects that became unreachable only once the
            // first finalizers had run.
            GC.Collect();
            GC.WaitForPendingFinalizers();

        }
        /// <summary>
        /// Maps selsaNix API result codes to text. Any code not listed gets the generic message.
        /// </summary>
        private string sGetMessageFromReturnCode(int iReturnCode)
        {
            // The codes are consecutive values from -1996488703 to -1996488672, and two of them
            // map to the same milling-area text; -1996488702 is also the code CreateAPIObjects
            // retries on.
            switch (iReturnCode)
            {
                case -1996488703: return "The bridge to DLL is missing.";
                case -1996488702: return "No license Code found.";
                case -1996488701: return "No Active Document found";
                case -1996488700: return "No Job List Set found";
                case -1996488699: return "No Joblists found";
                case -1996488698: return "No Joblist found";
                case -1996488697: return "No Jobs found";
                case -1996488696: return "No Job found";
                case -1996488695: return "No Millin Area Set found";
                case -1996488694: return "No Stock Set found";
                case -1996488693: return "No Milling Area found";
                case -1996488692: return "No Stocks found";
                case -1996488691: return "No Milling Area found";
                case -1996488690: return "No Stock found";
                case -1996488689: return "No Tool Set found";
                case -1996488688: return "No Tools found";
                case -1996488687: return "No Tool found";
                case -1996488686: return "No Featurelist Set found";
                case -1996488685: return "No Featurelists found";
                case -1996488684: return "No Featurelist found";
                case -1996488683: return "No Features found";
                case -1996488682: return "No Feature found";
                case -1996488681: return "No Objects found";
                case -1996488680: return "No Object found";
                case -1996488679: return "Stock cannot be calculated";
                case -1996488678: return "NC cannot be calculated";
                case -1996488677: return "No Frame Set found";
                case -1996488676: return "No Frames found";
                case -1996488675: return "No Frame found";
                case -1996488674: return "No Origins found";
                case -1996488673: return "No Origin found";
                case -1996488672: return "No resurce Manager object found";
                default: return "An error has occurred during the class execution";
            }
        }
    }

    /// <summary>
    /// Diagnostic window over the selsaNix API. All work happens in btnCollectInfo_Click, which
    /// writes most results through AddListMessage so the list keeps scrolling and repainting during
    /// long loops.
    /// </summary>
    public class mainForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnCollectInfo;
        private System.Windows.Forms.ListBox listBoxCollectedInfo;
        /// <summary>
        /// Created in InitializeObjects after the controls exist and set back to null in
        /// DestroyObjects when the form closes.
        /// </summary>
        private System.Collections.Generic.List<string> _listCollectedInfo = null;

        //* selsaNix
        private JALBETRA.selsaNix.API.IApplication hmApp = null;
        /// <summary>
        /// Stays null if no application was passed in; the button handler reads ProjectDir through
        /// it first, so that case shows up as an exception message in the list box.
        /// </summary>
        private JALBETRA.selsaNix.API.IDocument hmDoc = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// hmAppRef may be null, as AutomationClass passes its field even after a failed
        /// connection.
        /// </summary>
        public mainForm(JALBETRA.selsaNix.API.IApplication hmAppRef)
        {
            //* selsaNix
            hmApp = hmAppRef;
            if (hmApp != null)
                hmDoc = hmApp.ActiveDocument;

            // Controls are built before InitializeObjects so every later method can assume the
            // list box exists.
            this.InitializeComponent();

            InitializeObjects();
        }


        private void InitializeObjects()
        {
            _listCollectedInfo = new System.Collections.Generic.List<string>();

        }

        private void DestroyObjects()
        {
            hmApp = null;
            hmDoc = null;
            _listCollectedInfo = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }
        /// <summary>
        /// The order is fixed: project path, tool properties, tool contours and colors are listed
        /// before any job list is run, and NC is generated only when JLRunCalcAndGetStatus finds no
        /// errors. An exception that escapes a step skips the steps after it.
        /// </summary>
        private void btnCollectInfo_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                //* get project path
                string projectDir = hmDoc.GetProperty("ProjectDir");
                this.AddListMessage("projectDir = " + projectDir);

                // Both dump methods catch their own exceptions, so a failure there is listed and
                // the remaining steps still run.
                Dump_NcTools_Properties();

                Dump_NcTools_Profiles();

                //* Current document current color description list
                List_hmDocUn(false);

                //* Run active job list and generate NC if all jobs are fine
                if (this.JLRunCalcAndGetStatus())
                    this.NCGeneration();

            }
            catch (Exception exc)
            {
                // Added straight to the list box, so unlike AddListMessage this does not scroll or
                // pump messages.
                listBoxCollectedInfo.Items.Add(" An exception occurred: " + exc.Message);
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Walks every job of every job list and lists the non-empty values of each named property
        /// for the job's tool; the property name list is built once and reused for every tool.
        /// </summary>
        private void Dump_NcTools_Properties()
        {
            System.Collections.Generic.List<string> PropertyList = CreatePropertyList();
            try
            {
                // Job lists and jobs are looked up again through hmApp.ActiveDocument on each
                // access, not through the stored hmDoc.
                for (int i = 0; i < hmApp.ActiveDocument.JoblistSet.Joblists.Count; i++)
                {
                    AddListMessage("  ---------------------------------------------------------------------- ");
                    AddListMessage(" - JOB LIST = " + hmApp.ActiveDocument.JoblistSet.Joblists.GetItem(i).Name);
                    for (int j = 0; j < hmApp.ActiveDocument.JoblistSet.Joblists.GetItem(i).Jobs.Count; j++)
                    {
                        JALBETRA.selsaNix.API.IJob job = hmApp.ActiveDocument.JoblistSet.Joblists.GetItem(i).Jobs.GetItem(j);
                        if (job != null)
                        {
                            AddListMessage(" --  JOB = " + job.Name);
                            //'* Tools properties
                            if (job.GetTool() != null)
                            {
                                // Jobs without a tool only get their name listed.
                                ListJobToolProperties(PropertyList, job.GetTool());
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                AddListMessage(" Dump_NcTools_Properties Exception: " + exc.Message);
            }
        }

        /// <summary>
        /// Queries every name in PropertyList in order and lists a property only when its value is
        /// not the empty string.
        /// </summary>
        private void ListJobToolProperties(System.Collections.Generic.List<string> PropertyList, JALBETRA.selsaNix.API.ITool jobTool)
        {
            foreach (string propertyName in PropertyList)
            {
                string result = jobTool.GetProperty(propertyName);
                if (string.Empty != result)
                    AddListMessage(" ---   Tool property " + propertyName + " = " + jobTool.GetProperty(propertyName));
            }
        }

        /// <summary>
        /// Returns a new list on each call, holding a fixed set of tool property names; names whose
        /// value comes back empty produce no output in ListJobToolProperties.
        /// </summary>
        private System.Collections.Generic.List<string> CreatePropertyList()
        {
            System.Collections.Generic.List<string> propertyList = new System.Collections.Generic.List<string>();
            propertyList.Add("AxisMaxRadius");
            propertyList.Add("AxisMinRadius");
            propertyList.Add("BarrelHeight");
            propertyList.Add("BarrelRadius");
            propertyList.Add("BarrelTaperAngle");
            propertyList.Add("BaseCornerRadius");
            propertyList.Add("BaseDiameter");
            propertyList.Add("BeadDiameter");
            propertyList.Add("BeadHeight");
            propertyList.Add("ChamferAngle");
            propertyList.Add("Class");
            propertyList.Add("Collar");
            propertyList.Add("Comment");
            propertyList.Add("Comment2");
            propertyList.Add("CoreDiameter");
            propertyList.Add("CoreHeight");
            propertyList.Add("CornerRadius");
            propertyList.Add("CutLength");
            propertyList.Add("CutWidth");
            propertyList.Add("CuttingDiameter");
            propertyList.Add("CuttingEdges");
            propertyList.Add("CuttingLength");
            propertyList.Add("CuttingSpeed");
            propertyList.Add("DepotPath");
            propertyList.Add("DiscHeight");
            propertyList.Add("DistBeadToTop");
            propertyList.Add("DrillingFeedrate");
            propertyList.Add("ExtensionComment");
            propertyList.Add("ExtensionName");
            propertyList.Add("FeedUnit");
            propertyList.Add("Feedrate");
            propertyList.Add("FeedratePerEdge");
            propertyList.Add("FreeToolTipOffset");
            propertyList.Add("FullcutFeedrate");
            propertyList.Add("FusionAreaHeight");
            propertyList.Add("GrindingHeight");
            propertyList.Add("HeadComment");
            propertyList.Add("HeadName");
            propertyList.Add("HolderAdaptor");
            propertyList.Add("HolderAdaptorIsoCode");
            propertyList.Add("HolderComment");
            propertyList.Add("HolderGeomName");
            propertyList.Add("HolderName");
            propertyList.Add("HolderType");
            propertyList.Add("Length");
            propertyList.Add("LensRadius");
            propertyList.Add("LowerChamferAngle");
            propertyList.Add("LowerChamferDefMode");
            propertyList.Add("LowerChamferHeight");
            propertyList.Add("LowerChamferWidth");
            propertyList.Add("LowerCornerRadius");
            propertyList.Add("LowerCornerType");
            propertyList.Add("MaxCuttingDepth");
            propertyList.Add("NCName");
            propertyList.Add("Name");
            propertyList.Add("NominalDiameter");
            propertyList.Add("Number");
            propertyList.Add("PlungeAngle");
            propertyList.Add("RTCuttingHeight");
            propertyList.Add("RTCuttingSide");
            propertyList.Add("RTCuttingWidth");
            propertyList.Add("RTExtrusionLenth");
            propertyList.Add("RTExtrusionthickness");
            propertyList.Add("RTInsertAngle");
            propertyList.Add("RTInsertApproachAngle");
            propertyList.Add("RTInsertAxisDistance");
            propertyList.Add("RTInsertCenterXDistance");
            propertyList.Add("RTInsertCenterZDistance");
            propertyList.Add("RTInsertHeight");
            propertyList.Add("RTInsertInclAxisDistance");
            propertyList.Add("RTInsertInclShaftDistance");
            propertyList.Add("RTInsertInclYDistance");
            propertyList.Add("RTInsertInclinationAngle");
            propertyList.Add("RTInsertInscribedCircleDia");
            propertyList.Add("RTInsertIsoCode");
            propertyList.Add("RTInsertLength");
            propertyList.Add("RTInsertMaxPitch");
            propertyList.Add("RTInsertMinPitch");
            propertyList.Add("RTInsertMountingAngle");
            propertyList.Add("RTInsertPartingPosition");
            propertyList.Add("RTInsertRadius");
            propertyList.Add("RTInsertRakeAngle");
            propertyList.Add("RTInsertReversed");
            propertyList.Add("RTInsertShaftDistance");
            propertyList.Add("RTInsertTipXOffset");
            propertyList.Add("RTInsertTipZOffset");
            propertyList.Add("RTInsertWidth");
            propertyList.Add("RTInsertthickness");
            propertyList.Add("RTMountSideOfInsert");
            propertyList.Add("RTShaftDiameter1");
            propertyList.Add("RTShaftDiameter2");
            propertyList.Add("RTShaftDiameter3");
            propertyList.Add("RTShaftDiameter4");
            propertyList.Add("RTShaftLength1");
            propertyList.Add("RTShaftLength2");
            propertyList.Add("RTShaftLength3");
            propertyList.Add("RTShaftLength4");
            propertyList.Add("RTSideOfInsert");
            propertyList.Add("ReducedFeedrate");
            propertyList.Add("ReducingZAngle");
            propertyList.Add("RetFeedrate");
            propertyList.Add("ShaftChamferAngle");
            propertyList.Add("ShaftChamferDefMode");
            propertyList.Add("ShaftChamferEndPos");
            propertyList.Add("ShaftChamferLength");
            propertyList.Add("ShaftDiameter");
            propertyList.Add("ShaftType");
            propertyList.Add("SpindleRPM");
            propertyList.Add("SpindleUnit");
            propertyList.Add("TExtensionGeomName");
            propertyList.Add("TInsertComment");
            propertyList.Add("TInsertName");
            propertyList.Add("TTClearanceLength");
            propertyList.Add("TTGageLength");
            propertyList.Add("TToolHolderComment");
            propertyList.Add("TToolHolderIsoCode");
            propertyList.Add("TToolHolderName");
            propertyList.Add("TToolHolderType");
            propertyList.Add("TaperAngle");
            propertyList.Add("Tapered");
            propertyList.Add("TipAngle");
            propertyList.Add("ToolBreakThroughLength");
            propertyList.Add("ToolClassId");
            propertyList.Add("ToolCoolantThrough");
            propertyList.Add("ToolCouplingRotation");
            propertyList.Add("ToolCustomData");
            propertyList.Add("ToolDBDataChanged");
            propertyList.Add("ToolDBName");
            propertyList.Add("ToolGUID");
            propertyList.Add("ToolID");
            propertyList.Add("ToolIsoFit");
            propertyList.Add("ToolLowerFitTol");
            propertyList.Add("ToolMaxDiameter");
            propertyList.Add("ToolMinDiameter");
            propertyList.Add("ToolMinorThreadDiameter");
            propertyList.Add("ToolPitch");
            propertyList.Add("ToolRef");
            propertyList.Add("ToolSettingLengthX");
            propertyList.Add("ToolSettingLengthZ");
            propertyList.Add("ToolThreadBackAngle");
            propertyList.Add("ToolThreadSection");
            propertyList.Add("ToolThreadSectionDiameter");
            propertyList.Add("ToolTipDiameter");
            propertyList.Add("ToolTipLength");
            propertyList.Add("ToolTipType");
            propertyList.Add("ToolUpperFitTol");
            propertyList.Add("TurnType");
            propertyList.Add("Type");
            propertyList.Add("UpperChamferAngle");
            propertyList.Add("UpperChamferHeight");
            propertyList.Add("UpperCornerRadius");
            propertyList.Add("UpperCornerType");
            propertyList.Add("UsePolyeder");
            propertyList.Add("YOffset");
            return propertyList;
        }

        private void Test()
        {
        }

        /// <summary>
        /// Works in two passes: first it walks all jobs with a tool and collects each distinct tool
        /// UUID, then it opens the tool database and lists the contour points of each collected
        /// milling tool.
        /// </summary>
        private void Dump_NcTools_Profiles()
        {
            System.Collections.Generic.List<string> NCTools = new System.Collections.Generic.List<string>();
            try
            {
                // jobVisited counts jobs with a tool, nctFound counts every tool reference and
                // nctAdded counts distinct tools. For jobs using tools A, B, A, the third
                // reference is logged as #03 and already present, leaving nctAdded at 02.
                int jobVisited = 0;
                int nctFound = 0;
                int nctAdded = 0;

                for (int i = 0; i < hmApp.ActiveDocument.JoblistSet.Joblists.Count; i++)
                {
                    AddListMessage("  ---------------------------------------------------------------------- ");
                    AddListMessage(" - JOB LIST = " + hmApp.ActiveDocument.JoblistSet.Joblists.GetItem(i).Name);
                    for (int j = 0; j < hmApp.ActiveDocument.JoblistSet.Joblists.GetItem(i).Jobs.Count; j++)
                    {
                        JALBETRA.selsaNix.API.IJob job = hmApp.ActiveDocument.JoblistSet.Joblists.GetItem(i).Jobs.GetItem(j);
                        if (job != null)
                        {
                            //'* Tools properties
                            if (job.GetTool() != null)
                            {
                                jobVisited++;
                                AddListMessage("  + JOB #" + jobVisited.ToString("000"));
                                AddListMessage("  +  Job name = " + job.Name);
                                AddListMessage("  +  Tool name = " + job.GetTool().Name);
                                AddListMessage("  +  Tool ID = " + job.GetTool().UUID);

                                // Braces are stripped so the same tool written with or without
                                // them is treated as one entry and the value can be parsed as a
                                // Guid later.
                                string ncToolUUID = job.GetTool().UUID.Replace("{", string.Empty).Replace("}", string.Empty);

                                nctFound++;

                                // List.Contains compares strings exactly, so the same UUID written
                                // in different letter case counts as two tools.
                                if (!NCTools.Contains(ncToolUUID))
                                {
                                    nctAdded++;
                                    AddListMessage("  ncTool " + ncToolUUID + " [#" + nctFound.ToString("00") + "] added to NCTools list at index [" + nctAdded.ToString("00") + "].");
                                    NCTools.Add(ncToolUUID);
                                }
                                else
                                {
                                    AddListMessage("  ncTool " + ncToolUUID + " [#" + nctFound.ToString("00") + "] already present into NCTools list.");
                                }

                                //  '* End tool properties
                                AddListMessage("  ---------------------------------------------------------------------------------------- ");
                            }
                        }

                    }
                }

                // The tool database is opened only after the job walk, so the job and tool lines
                // are listed even if the database step fails.
                IxdeVik.IApplication app = new IxdeVik.ApplicationClass();
                if (app == null)
                {
                    AddListMessage("Failed to get tool database application.");
                    return;
                }
                IxdeVik.IVersion version = (IxdeVik.IVersion)app;
                if (version == null)
                {
                    AddListMessage("Failed to get version interface from tool database application.");
                    return;
                }
                // Only API version 15.8 proceeds; any other major or minor version stops the
                // method before the database is opened.
                if (version.MajorVersion != 15 || version.MinorVersion != 8)
                {
                    AddListMessage("Invalid tool database API version.");
                    return;
                }

                // The database location comes from the stored hmDoc, not from
                // hmApp.ActiveDocument.
                IxdeVik.IDatabase database = app.OpenDatabase(hmDoc.ToolDatabaseURL, 0);
                if (database == null)
                {
                    AddListMessage("Failed to open database.");
                    return;
                }

                // Each distinct tool is queried separately by its GUID.
                foreach (string ncToolUUID in NCTools)
                {
                    Guid toolGuid;
                    // An entry that does not parse as a Guid is skipped, and the remaining tools
                    // are still processed.
                    if (!Guid.TryParse(ncToolUUID, out toolGuid))
                    {
                        AddListMessage("Did not find NC-Tool with id " + ncToolUUID + ".");
                        continue;
                    }
                    // The D format writes the GUID as hyphen-separated hex digits without braces,
                    // inside the single quotes of the query.
                    string query = String.Format("NCTool.ObjGuid = '{0:s}'", toolGuid.ToString("D"));

                    // Results are requested in metric units with the default flags.
                    database.GetNCTools(out IxdeVik.INCTools NCTools_local, query, Type.Missing, IxdeVik.MeasurementSystem.kMeasurementSystemMetric, (uint)IxdeVik.GetNCToolsFlags.kGetNCToolsFlagsDefault);
                    // A missing result, an empty result, or a missing tool or contour ends the
                    // method, so tools after it are not listed; a non-milling tool or an
                    // unparsable id only skips that tool.
                    if (NCTools_local == null)
                    {
                        AddListMessage("Failed to get NCTools.");
                        return;
                    }

                    if (NCTools_local.Count == 0)
                    {
                        AddListMessage("Did not find NC-Tool with id " + ncToolUUID + ".");
                        return;
                    }

                    // Only the first match is used.
                    IxdeVik.INCTool nctool = NCTools_local.GetItem(0);
                    if (nctool == null)
                    {
                        AddListMessage("Failed to get NCTool at position 0.");
                        return;
                    }

                    IxdeVik.ITool t = nctool.Tool;
                    if (t == null)
                    {
                        AddListMessage("Failed to get tool from NCTool.");
                        return;
                    }

                    IxdeVik.IMillingTool tool = t as IxdeVik.IMillingTool;
                    if (tool == null)
                    {
                        AddListMessage("Given tool is not a milling tool.");
                        continue;
                    }
                    IxdeVik.IPolyline toolContour = tool.GetToolContour(true);
                    if (toolContour == null)
                    {
                        AddListMessage("Failed to get tool contour.");
                        return;
                    }

                    AddListMessage("Tool contour:");
                    // Points are listed numbered from 1, each with its point type, coordinates and
                    // flags.
                    for (uint i = 0; i < toolContour.Count; ++i)
                    {
                        toolContour.GetPoint(i, out IxdeVik.PolylinePointType pointType, out double x, out double y, out uint flags);

                        string pointTypeString = "<unknown>";
                        switch (pointType)
                        {
                            case IxdeVik.PolylinePointType.kPolylinePointTypeMoveTo: pointTypeString = "moveTo"; break;
                            case IxdeVik.PolylinePointType.kPolylinePointTypeLineTo: pointTypeString = "lineTo"; break;
                            case IxdeVik.PolylinePointType.kPolylinePointTypeCenter: pointTypeString = "center"; break;
                            case IxdeVik.PolylinePointType.kPolylinePointTypeArcCW: pointTypeString = "arc-"; break;
                            case IxdeVik.PolylinePointType.kPolylinePointTypeArcCCW: pointTypeString = "arc+"; break;
                        }

                        string flagsString = "";
                        // Bit value 2 is checked before bit value 1 and wins: flags 3 lists
                        // cuttingArea, flags 1 lists reportable and flags 0 lists a dash.
                        if ((flags & 2) != 0)
                        {
                            if (flagsString.Length != 0)
                                flagsString += " | ";
                            flagsString += "cuttingArea";
                        }
                        else if ((flags & 1) != 0)
                        {
                            if (flagsString.Length != 0)
                                flagsString += " | ";
                            flagsString += "reportable";
                        }
                        if (flagsString.Length == 0)
                            flagsString = "-";

                        // String concatenation formats x and y with the current culture's number
                        // format.
                        string message = (i + 1) + ". " + pointTypeString + " - x=" + x + ", y=" + y + " - flags=" + flagsString;
                        AddListMessage(message);
                    }
                }

            }
            catch (Exception exc)
            {
                this.AddListMessage(" An exception occurred: " + exc.Message);
            }
        }

        /// <summary>
        /// Every dump line goes through here; errors while adding are shown in a message box
        /// instead of being propagated to the caller.
        /// </summary>
        public void AddListMessage(string message)
        {
            try
            {
                listBoxCollectedInfo.Items.Add(message);
                if (listBoxCollectedInfo.Items.Count > 0)
                {
                    //* Select and unselect to scroll down the list box
                    listBoxCollectedInfo.SelectedIndex = listBoxCollectedInfo.Items.Count - 1;
                    // Selecting the new last item scrolls it into view, and clearing the selection
                    // right after removes the highlight.
                    listBoxCollectedInfo.SelectedIndex = -1;
                }
                // Processes pending window messages so the list repaints while the long-running
                // loops keep the UI thread busy.
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(" *ERROR* Method AddListMessage raised exception: " + exc.Message);
            }
        }

        /// <summary>
        /// Called with false from the button handler, so colors are appended below the earlier
        /// output.
        /// </summary>
        private void List_hmDocUn(bool clearUIList)
        {
            try
            {
                if (clearUIList)
                    listBoxCollectedInfo.Items.Clear();

                // An empty dictionary, for example when the settings file is absent, adds nothing.
                foreach (var item in LoadColorDictionary())
                {
                    listBoxCollectedInfo.Items.Add(item.Key + " = " + item.Value);
                }
            }
            catch (Exception exc)
            {
                listBoxCollectedInfo.Items.Add(" An exception occurred: " + exc.Message);
            }
        }

        /// <summary>
        /// Reads the per-user color settings and maps each color name to its rgb text; any failure
        /// yields whatever was collected before it, possibly an empty dictionary.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> LoadColorDictionary()
        {
            string mySpace = " ";
            string doubleSpace = mySpace + mySpace;
            System.Collections.Generic.Dictionary<string, string> colorDictionary = new System.Collections.Generic.Dictionary<string, string>();
            try
            {
                ////* Get user settings for color names
                string hmDocUnPath = System.IO.Path.Combine(hmApp.ResourceMgr.GlobalWorkingSpace, "USERS", System.Environment.UserName, "metric.cfg\\hmDocUn.cfg");

                // The file sits under GlobalWorkingSpace\USERS\<Windows user name>\metric.cfg;
                // when it is missing, the empty dictionary is returned.
                if (File.Exists(hmDocUnPath))
                {
                    foreach (string line in File.ReadAllLines(hmDocUnPath).ToList())
                    {
                        if (line.StartsWith("#"))
                        {
                            continue;
                        }
                        // Only lines starting with * and mentioning COLOR in any letter case are
                        // parsed; the check is made before trimming, so indented lines are
                        // ignored.
                        if (!line.StartsWith("*"))
                        {
                            continue;
                        }
                        if (!line.ToUpper().Contains("COLOR"))
                        {
                            continue;
                        }

                        //* Tokenize name, remove initial and last space
                        string colorDef = line.Trim().Replace("\t", mySpace).Substring(1).Trim(); // Remove first char 
                        // Repeated spaces are collapsed so Split yields no empty tokens. For the
                        // line *COLOR_RED<tab>255 the text becomes COLOR_RED 255, giving the name
                        // COLOR_RED and the value 255.
                        while (colorDef.Contains(doubleSpace))
                            colorDef = colorDef.Replace(doubleSpace, mySpace);

                        //* Extract color id
                        char[] separatorChars = mySpace.ToCharArray();
                        string[] tokens = colorDef.Split(separatorChars);

                        // The second token must be an integer; 255 becomes rgb=255,000,000. A
                        // duplicate name throws from Add, and that, a missing token or a
                        // non-numeric value all end parsing through the empty catch below.
                        colorDictionary.Add(tokens[0], intToRGB(System.Convert.ToInt32(tokens[1])));
                    }
                }
            }
            catch
            {
            }
            return colorDictionary;
        }


        /// <summary>
        /// Splits a packed integer into bytes, with the low byte as R. For example, C=65793 gives
        /// R=1, G=(65792/256)%256=1 and B=65792/65536-0=1, so the text is "rgb=001,001,001".
        /// </summary>
        private string intToRGB(int C)
        {
            // Stays empty if the calculation throws.
            string intToRGB = string.Empty;
            try
            {
                int R = C % 256;
                int G = (C - R) / 256 % 256;
                // For C=16711680, which is 255*65536, R=0, G=0 and B=255, giving rgb=000,000,255.
                int B = (C - R) / (int)System.Math.Pow(256, 2) - G / 256;

                intToRGB = "rgb=" + R.ToString("000") + "," + G.ToString("000") + "," + B.ToString("000");
            }
            catch
            {
            }
            return intToRGB;
        }

        private void mainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Drops the API references and forces collection once the window closes.
            DestroyObjects();
        }

        /// <summary>
        /// Runs the same per-job-list NC calculation as AutomationClass.RunAutomation, but echoes
        /// every line of each result file to the list box instead of parsing it; an exception here
        /// is caught by the button handler.
        /// </summary>
        private void NCGeneration()
        {
            for (int i = 0; i < hmApp.ActiveDocument.JoblistSet.Joblists.Count; ++i)
            {
                string[] jobsIds = new string[] { hmApp.ActiveDocument.JoblistSet.Joblists.GetItem(i).UUID };
                object jobsIdsObj = jobsIds;
                hmDoc.JoblistSet.CalculateNC(ref jobsIdsObj);
                jobsIdsObj = null;

                string resultFile = hmApp.GetProperty("NCResultFile");
                AddListMessage("Generated file: " + resultFile);

                // The using block closes the reader before the next job list is calculated.
                using (System.IO.StreamReader sr = new System.IO.StreamReader(resultFile))
                {
                    while (!sr.EndOfStream)
                    {
                        AddListMessage(sr.ReadLine());
                    }
                }
            }

        }

        /// <summary>
        /// Runs each job list, then checks its status and the POF status of each of its jobs. It
        /// returns true only when no job list has errors and every job is up to date, and it also
        /// returns true when there are no job lists.
        /// </summary>
        private bool JLRunCalcAndGetStatus()
        {
            bool bHasErrors = false;
            for (int iCurrJoblist = 0; iCurrJoblist < hmApp.ActiveDocument.JoblistSet.Joblists.Count; ++iCurrJoblist)
            {

                //* Toggle on 'AUTO_RUN' property
                hmApp.SetProperty("*AUTO_RUN", "1");
                // The run is placed between switching the *AUTO_RUN property on and off.
                hmApp.ActiveDocument.JoblistSet.Run(hmApp.ActiveDocument.JoblistSet.Joblists.GetItem(iCurrJoblist).UUID);
                //* Toggle off 'AUTO_RUN' property
                hmApp.SetProperty("*AUTO_RUN", "0");

                JALBETRA.selsaNix.API.IJoblist currJL = hmApp.ActiveDocument.JoblistSet.Joblists.GetItem(iCurrJoblist);
                // A status that is neither OK, warnings nor errors is not listed and does not
                // count as an error.
                if (currJL.JoblistStatus == JALBETRA.selsaNix.API.JoblistStatus.jlStatusOK)
                {
                    AddListMessage(" *INFORMATION* - Job List: " + currJL.Name + "  - Status is = " + currJL.JoblistStatus.ToString() + " ['OK']");
                }
                else
                {
                    // Warnings are listed but do not block NC generation.
                    if (currJL.JoblistStatus == JALBETRA.selsaNix.API.JoblistStatus.jlStatusHasWarnings)
                    {
                        AddListMessage(" *WARNING* - Job List: " + currJL.Name + "  - Status is = " + currJL.JoblistStatus.ToString() + " ['HasWarnings']");
                    }
                    if (currJL.JoblistStatus == JALBETRA.selsaNix.API.JoblistStatus.jlStatusHasErrors)
                    {
                        AddListMessage(" *ERROR* - Job List: " + currJL.Name + "  - Status is = " + currJL.JoblistStatus.ToString() + " ['HasErrors']");
                        bHasErrors = true;
                    }
                }


                // Checked even when the job list already reported errors, so every out-of-date job
                // is listed.
                JALBETRA.selsaNix.API.IJob[] jobList = hmApp.ActiveDocument.JoblistSet.Joblists.GetItem(iCurrJoblist).GetJobs();

                foreach (JALBETRA.selsaNix.API.IJob currJob in jobList)
                {
                    if (currJob.POFStatus != JALBETRA.selsaNix.API.JobPOFStatus.jobPOFStatusUpToDate)
                    {
                        AddListMessage(" *ERROR* - Job: " + currJob.Name + "  - POF status is NOT UpToDate = " + currJob.POFStatus.ToString());
                        bHasErrors = true;
                    }


                }
            }
            // A single error anywhere across the job lists makes the result false.
            return (false == bHasErrors);
        }

        /// <summary>
        /// Frees designer components when disposing; the API references are cleared separately on
        /// FormClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //* Required method for Designer support - do not modify the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.btnCollectInfo = new System.Windows.Forms.Button();
            this.listBoxCollectedInfo = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            //* btnCollectInfo
            this.btnCollectInfo.Location = new System.Drawing.Point(12, 12);
            this.btnCollectInfo.Name = "btnCollectInfo";
            this.btnCollectInfo.Size = new System.Drawing.Size(75, 264);
            this.btnCollectInfo.TabIndex = 0;
            this.btnCollectInfo.Text = "Collect selsaNix INFO";
            this.btnCollectInfo.UseVisualStyleBackColor = true;
            this.btnCollectInfo.Click += new System.EventHandler(this.btnCollectInfo_Click);
            //* listBoxCollectedInfo
            this.listBoxCollectedInfo.FormattingEnabled = true;
            this.listBoxCollectedInfo.HorizontalScrollbar = true;
            this.listBoxCollectedInfo.Location = new System.Drawing.Point(100, 12);
            this.listBoxCollectedInfo.Name = "listBoxCollectedInfo";
            this.listBoxCollectedInfo.Size = new System.Drawing.Size(621, 264);
            this.listBoxCollectedInfo.TabIndex = 1;
            //* mainForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 283);
            this.Controls.Add(this.listBoxCollectedInfo);
            this.Controls.Add(this.btnCollectInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "mainForm";
            this.Text = "Collect information for running selsaNix.";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.mainForm_FormClosed);
            this.ResumeLayout(false);
        }

    }

}
