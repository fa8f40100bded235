/*
 * Solid Edge add-in that hooks into the host's events, ribbons, EdgeBar and mouse. OnConnection
 * stores the application and advises the application and feature-library event sinks. Solid Edge
 * then calls OnCreateRibbon and OnCreateEdgeBarPage to add a ribbon per environment and an EdgeBar
 * page per document. When a Part environment connects, ConnectMouse creates a command and advises
 * this class as the sink for its mouse. Static fields hold the application, the mouse command and
 * the latest ribbon arguments, all shared across these calls. OnDisconnection releases every sink,
 * and the COM register and unregister functions add and remove the add-in's registration.
 */
using System;
using System.Globalization;
using System.Net.Http;
using System.Runtime.InteropServices;
using SolidEdgeAssembly;
using SolidEdgeCommunity;
using SolidEdgeCommunity.AddIn;
using SolidEdgeCommunity.Extensions;
using SolidEdgeFramework;
using SolidEdgeFrameworkSupport;
using SolidEdgePart;
using SolidEdgeSDK;

namespace RensaRo
{
    /// <summary>
    /// The Guid is the COM class identity and the ProgId its registered name; OnRegister passes
    /// this type to RegistrationSettings, so both feed the registration.
    /// </summary>
    [Guid("BF1C1BB8-75EE-444A-8DCE-0F1521D0764B"), ProgId("AltaVo AddIn for Solid Edge")]
    [ComVisible(true)]
    public class RensaRo :

        SolidEdgeAddIn,

        ISEApplicationEvents,
        ISEApplicationWindowEvents,
        ISEFeatureLibraryEvents,
        ISEFileUIEvents,
        ISENewFileUIEvents,
        ISEECEvents,
        ISEShortCutMenuEvents,
        ISEMouseEvents
    {
        /// <summary>
        /// Created in OnConnection and used by every advise call here, including ConnectMouse;
        /// OnDisconnection releases all sinks through it.
        /// </summary>
        private ConnectionPointController _connectionPointController;
        /// <summary>
        /// controller, environmentCategory and firstTime are overwritten on each OnCreateRibbon
        /// call, so they hold only the arguments of the most recent ribbon creation.
        /// </summary>
        public static RibbonController controller;
        private static readonly HttpClient _client = new HttpClient();
        private static bool _getting_suggestions = false;
        /// <summary>
        /// Holds the command created in ConnectMouse, so it stays referenced by this class after
        /// that method returns.
        /// </summary>
        private static Command _cmd = null;

        /// <summary>
        /// Taken from _cmd.Mouse; its events arrive at the ISEMouseEvents members below.
        /// </summary>
        private static Mouse _mouse = null;
        /// <summary>
        /// ConnectMouse dereferences this, so OnConnection must set it before any Part environment
        /// connects.
        /// </summary>
        private static Application _application = null;
        /// <summary>
        /// Set by AfterActiveDocumentChange and AfterDocumentOpen; the as cast leaves it null when
        /// the object is not a SolidEdgeDocument.
        /// </summary>
        private static SolidEdgeDocument curDocument = null;

        public static Guid environmentCategory;
        public static bool firstTime;
        public static string globalXMLName = "RensaRo.Ribbon3d.xml";

        #region functions necessary for basic add-ins
        /// <summary>
        /// When the addin is first loaded, in this case when the user starts Solid Edge, this function is called
        /// </summary>
        /// <param name="application"></param>
        /// <param name="ConnectMode"></param>
        /// <param name="AddInInstance"></param>
        public override void OnConnection(Application application, SeConnectMode ConnectMode, SolidEdgeFramework.AddIn AddInInstance)
        {
            // Save a reference to the Solid Edge application.
            _application = application;

            // Specify a minimum GUI version
            AddInEx.GuiVersion = 26;

            // Create the connection point controller.
            _connectionPointController = new ConnectionPointController(this);

            // Advise event sinks.
            _connectionPointController.AdviseSink<ISEApplicationEvents>(base.Application);
            // Only these two sinks are advised at connection time; the mouse sink is added later
            // by ConnectMouse.
            _connectionPointController.AdviseSink<ISEFeatureLibraryEvents>(base.Application);

        }

        /// <summary>
        /// Called once the add-in connects to a SE environment
        /// </summary>
        /// <param name="environment"></param>
        /// <param name="firstTime"></param>
		public override void OnConnectToEnvironment(SolidEdgeFramework.Environment environment, bool firstTime)
		{
			// Only the Part category hooks the mouse; Assembly, Draft and other environments get
			// no mouse command. Each Part connection calls ConnectMouse again, replacing _cmd and
			// _mouse and advising another sink.
			if(environment.GetCategoryId().Equals(EnvironmentCategories.Part))
            {
                ConnectMouse();
            }
            
        }

        #region EdgeBar settings
        /// <summary>
		/// When Solid Edge disconnects from the add-in, this function is called
		/// </summary>
		public override void OnDisconnection(SeDisconnectMode DisconnectMode)
        {
            // Releases every sink advised through the controller, including mouse sinks added by
            // ConnectMouse.
            _connectionPointController.UnadviseAllSinks();
        }
        /// <summary>
		/// Called only to create the Windows Form control when the page gets visible
		/// </summary>
		/// <param name="controller"></param>
		/// <param name="document"></param>
		public override void OnCreateEdgeBarPage(EdgeBarController controller, SolidEdgeFramework.SolidEdgeDocument document)
        {
            DocumentTypeConstants documentType = document.Type;
            // The same page index is passed for all four handled document types.
            int pageIndex = 1;

            // Part, draft, assembly and sheet metal documents get a MyEdgeBarControl page; any
            // other type matches no case and gets no page.
            switch (documentType)
            {
                case DocumentTypeConstants.igPartDocument:
                case DocumentTypeConstants.igDraftDocument:
                case DocumentTypeConstants.igAssemblyDocument:
                case DocumentTypeConstants.igSheetMetalDocument:
                    controller.Add<MyEdgeBarControl>(document, pageIndex);
                    break;
            }
        }
        #endregion
        #region Ribbon settings
        /// <summary>
        /// Called only to create the Ribbon UI when a document or environment is opened
        /// (i.e. one of the multitude of modules)
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="environmentCategory"></param>
        /// <param name="firstTime"></param>
        public override void OnCreateRibbon(RibbonController in_controller, Guid in_environmentCategory, bool in_firstTime)
        {

            // The arguments are stored in the static fields before the ribbon is chosen, so other
            // code can read the latest environment.
            controller = in_controller;
            environmentCategory = in_environmentCategory;
            firstTime = in_firstTime;
            // Draft gets Ribbon2d; Assembly, Part, DMPart, SheetMetal, DMSheetMetal and Sketch get
            // Ribbon3d. Any other category, such as the Application category listed in OnRegister,
            // falls through every branch and adds no ribbon.
            if (environmentCategory.Equals(EnvironmentCategories.Assembly))
                controller.Add<Ribbon3d>(environmentCategory, firstTime);
            else if (environmentCategory.Equals(EnvironmentCategories.Draft))
                controller.Add<Ribbon2d>(environmentCategory, firstTime);
            else if (environmentCategory.Equals(EnvironmentCategories.Part))
                controller.Add<Ribbon3d>(environmentCategory, firstTime);
            else if (environmentCategory.Equals(EnvironmentCategories.DMPart))
                controller.Add<Ribbon3d>(environmentCategory, firstTime);
            else if (environmentCategory.Equals(EnvironmentCategories.SheetMetal))
                controller.Add<Ribbon3d>(environmentCategory, firstTime);
            else if (environmentCategory.Equals(EnvironmentCategories.DMSheetMetal))
                controller.Add<Ribbon3d>(environmentCategory, firstTime);
            else if (environmentCategory.Equals(EnvironmentCategories.Sketch))
                controller.Add<Ribbon3d>(environmentCategory, firstTime);
       }

		#endregion
		
		#endregion


		#region ISEApplicationWindowEvents Members

		#region Document Events

		public void AfterActiveDocumentChange(object theDocument)
		{
            curDocument = theDocument as SolidEdgeFramework.SolidEdgeDocument;
        }

		/// <summary>
		/// Empty bodies satisfy the implemented interface so the class can be advised as a sink;
		/// the matching events run no code.
		/// </summary>
		public void AfterCommandRun(int theCommandID)
		{
		}
        public void AfterDocumentOpen(object theDocument)
        {
            curDocument = theDocument as SolidEdgeFramework.SolidEdgeDocument;
        }
        public void AfterDocumentPrint(object theDocument, int hDC, ref double ModelToDC, ref int Rect)
		{
		}

		public void AfterDocumentSave(object theDocument)
		{
        }

        #endregion


        public void AfterEnvironmentActivate(object theEnvironment)
		{
		}

		public void AfterNewDocumentOpen(object theDocument)
		{
		}

		public void AfterNewWindow(object theWindow)
		{
		}

		public void AfterWindowActivate(object theWindow)
		{
		}

		public async void BeforeCommandRun(int theCommandID)
		{
		}

		public void BeforeDocumentClose(object theDocument)
		{
		}

		public void BeforeDocumentPrint(object theDocument, int hDC, ref double ModelToDC, ref int Rect)
		{
		}

		public void BeforeDocumentSave(object theDocument)
		{
		}

		public void BeforeEnvironmentDeactivate(object theEnvironment)
		{
		}

		public void BeforeQuit()
		{
		}

		public void BeforeWindowDeactivate(object theWindow)
		{
		}

		public void WindowProc(int hWnd, int nMsg, int wParam, int lParam)
		{
		}

		#endregion

		#region ISEFeatureLibraryEvents Members

		public void AfterFeatureLibraryDocumentCreated(string Name)
		{
		}

		public void AfterFeatureLibraryDocumentDeleted(string Name)
		{
		}

		public void AfterFeatureLibraryDocumentRenamed(string NewName, string OldName)
		{
		}

		#endregion

		#region ISEFileUIEvents Members

		public void OnCreateInPlacePartUI(out string Filename, out string AppendToTitle, out string Template)
		{
			// The file UI members throw if called; OnConnection and ConnectMouse advise no sink
			// for ISEFileUIEvents or ISENewFileUIEvents.
			throw new NotImplementedException();
		}

		public void OnFileNewUI(out string Filename, out string AppendToTitle)
		{
			throw new NotImplementedException();
		}

		public void OnFileOpenUI(out string Filename, out string AppendToTitle)
		{
			throw new NotImplementedException();
		}

		public void OnFileSaveAsImageUI(out string Filename, out string AppendToTitle, ref int Width, ref int Height, ref SeImageQualityType ImageQuality)
		{
			throw new NotImplementedException();
		}

		public void OnFileSaveAsUI(out string Filename, out string AppendToTitle)
		{
			throw new NotImplementedException();
		}

		public void OnPlacePartUI(out string Filename, out string AppendToTitle)
		{
			throw new NotImplementedException();
		}

		#endregion

		#region ISENewFileUIEvents Members

		public void OnNewFileUI(DocumentTypeConstants DocumentType, out string Filename, out string AppendToTitle)
		{
			throw new NotImplementedException();
		}

		public void PDM_OnFileOpenUI(out string bstrFilename)
		{
			throw new NotImplementedException();
		}

		#endregion

		#region ISEECEvents Members

		public void SEEC_BeforeCPDDisplay(object pCPDInitializer, eCPDMode eCPDMode)
		{
		}

		public void SEEC_IsPreCPDEventSupported(out bool pvbPreCPDEventSupported)
		{
			// Throws if called, leaving the out flag unset.
			throw new NotImplementedException();
		}

		#endregion

		#region ISEShortCutMenuEvents Members

		public void BuildMenu(string EnvCatID, ShortCutMenuContextConstants Context, object pGraphicDispatch, out Array MenuStrings, out Array CommandIDs)
		{
			// Create new arrays based on the type and size you want.  In this
			// simple case we're creating an empty array.  Just because an 
			// empty array is returned doesn't mean the short cut menu isn't
			// replaced.  The last BuildMenu replaces the previous one.

			MenuStrings  = Array.CreateInstance(typeof(string), 0);
			// Both out parameters are assigned before the switch, as C# requires for out
			// arguments, and no case reassigns them, so every context returns zero entries.
			CommandIDs  = Array.CreateInstance(typeof(Int32), 0);

			// Each listed context breaks without action; unlisted contexts also return the empty
			// arrays.
			switch (Context)
			{
				case ShortCutMenuContextConstants.igContextEnvNoSelection:
					break;

				case ShortCutMenuContextConstants.igContextOnVertex:
					break;

				case ShortCutMenuContextConstants.igContextOnEdge:
					break;

				case ShortCutMenuContextConstants.igContextMultiSelection:
					break;
			}
		}
        #endregion

        #region ISEMouseEvents Members
        void ISEMouseEvents.MouseDblClick(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch)
        {
        }

        /// <summary>
        /// The mouse handlers are declared async void but have empty bodies, so each event
        /// completes at once.
        /// </summary>
        async void ISEMouseEvents.MouseDown(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch)
        {
        }

        void ISEMouseEvents.MouseDrag(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, short DragState, int lKeyPointType, object pGraphicDispatch)
        {
        }

        async void ISEMouseEvents.MouseMove(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch)
        {
        }

        async void ISEMouseEvents.MouseUp(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch)
        {
        }

        async void ISEMouseEvents.MouseClick(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch)
        {
        }
        #endregion
        private void ConnectMouse()
        {
            // The command supplies the Mouse object configured below; Start is called before any
            // mouse property is set.
            _cmd = _application.CreateCommand(2);

            // Get the mouse object
            _mouse = _cmd.Mouse;

            _cmd.Start();

            // Move events are enabled and the locate filter is set to seLocateAll before the sink
            // is advised, so all of it is configured when the first event can arrive.
            _mouse.EnabledMove = true;
            _mouse.LocateMode = 1;
            _mouse.ScaleMode = 1;
            _mouse.WindowTypes = 1;
            _mouse.AddToLocateFilter(seLocateFilterConstants.seLocateAll);

            // Advising through the shared controller lets UnadviseAllSinks in OnDisconnection
            // release this sink too.
            _connectionPointController.AdviseSink<ISEMouseEvents>(_mouse);

        }

        /// <summary>
        /// The ComRegisterFunction attribute makes COM registration of the assembly call this
        /// method with the class type.
        /// </summary>
        [ComRegisterFunction]
        private static void OnRegister(Type t)
        {
            try
            {
                // The add-in is registered as enabled for the Application environment and all
                // document environments.
                RegistrationSettings settings = new RegistrationSettings(t)
                {
                    Enabled = true,
                    Environments = { EnvironmentCategories.Application, EnvironmentCategories.AllDocumentEnvrionments }
                };

                // LCID 1033 is English (United States); titles and summaries are added only for
                // this culture.
                CultureInfo culture = CultureInfo.GetCultureInfo(1033);
                settings.Titles.Add(culture, "AltaVo plugin for Solid Edge");
                settings.Summaries.Add(culture, "Solid Edge Addin for altaVo Built in .NET 4.6.2. Version 1.0.1");

                SolidEdgeAddIn.Register(settings);
            }
            catch (Exception ex)
            {
                // Any exception is caught and shown with the stack trace as text and the message
                // as caption, so it is not rethrown to the registration caller.
                System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }

        [ComUnregisterFunction]
        private static void OnUnregister(Type t)
        {
            // Removes the registration that OnRegister added for this type; there is no catch
            // here, so an exception goes to the caller.
            SolidEdgeAddIn.Unregister(t);
        }
    }
}
