using System;
using Inventor;
using DalvoVan.Forms;

namespace DalvoVan {
    public partial class StandardAddInServer {

        /// <summary>
        /// Called by Inventor when it loads the add-in: the buttons with their icons, the ribbon
        /// panels (Finish hidden until a selection starts), the dockable list of picked items.
        /// </summary>
        public void Activate(ApplicationAddInSite addInSiteObject, bool firstTime) {
            _inventorApplication = addInSiteObject.Application;

            _btnAutoSetup = AddButtonDefinition("Auto Setup", "id_RoboDKAutoSetup");
            _btnLoadPart = AddButtonDefinition("Load Part", "id_RoboDKLoadPart");
            _btnLoadPoint = AddButtonDefinition("Load Points", "id_RoboDKLoadPoints");
            _btnLoadCurve = AddButtonDefinition("Load Curves", "id_RoboDKLoadCurves");
            _btnSetting = AddButtonDefinition("Settings", "id_RoboDKSettings");
            _btnLoadNcProgram = AddButtonDefinition("Load NC program", "id_RoboDKLoadNC");
            _btnGenerateProgram = AddButtonDefinition("Generate program", "id_RoboDKGenerateProgram");
            _btnDone = AddButtonDefinition("Done", "id_RoboDKDone");
            _btnCancel = AddButtonDefinition("Cancel", "id_RoboDKCancel");
            RefreshToolBarIcons();
            CreateRibbonPanels();

            _btnAutoSetup.OnExecute += ctrlAutoSetup_OnExecute;
            _btnLoadPart.OnExecute += ctrlLoadPart_OnExecute;
            _btnLoadPoint.OnExecute += ctrlLoadPoint_OnExecute;
            _btnLoadCurve.OnExecute += ctrlLoadCurve_OnExecute;
            _btnSetting.OnExecute += ctrlSetting_OnExecute;
            _btnLoadNcProgram.OnExecute += ctrlLoadCAM_OnExecute;
            _btnGenerateProgram.OnExecute += ctrlCAMMakeProg_OnExecute;
            _btnDone.OnExecute += ctrlFinish_OnExecute;
            _btnCancel.OnExecute += ctrlExit_OnExecute;
            _inventorApplication.UserInterfaceManager.UserInterfaceEvents.OnResetRibbonInterface += UserInterfaceEvents_OnResetRibbonInterface;

            _formDialog = new SelectedItems(this);
            CreateDockableWindow(_inventorApplication);
            dockableWin.Visible = false;
            HideFinishPanel();
        }

        /// <summary>
        /// Called by Inventor when it unloads the add-in: every handler is detached and the
        /// objects are released.
        /// </summary>
        public void Deactivate() {
            _btnAutoSetup.OnExecute -= ctrlAutoSetup_OnExecute;
            _btnLoadPart.OnExecute -= ctrlLoadPart_OnExecute;
            _btnLoadPoint.OnExecute -= ctrlLoadPoint_OnExecute;
            _btnLoadCurve.OnExecute -= ctrlLoadCurve_OnExecute;
            _btnSetting.OnExecute -= ctrlSetting_OnExecute;
            _btnLoadNcProgram.OnExecute -= ctrlLoadCAM_OnExecute;
            _btnGenerateProgram.OnExecute -= ctrlCAMMakeProg_OnExecute;
            _btnDone.OnExecute -= ctrlFinish_OnExecute;
            _btnCancel.OnExecute -= ctrlExit_OnExecute;
            _inventorApplication.UserInterfaceManager.UserInterfaceEvents.OnResetRibbonInterface -= UserInterfaceEvents_OnResetRibbonInterface;
            _formDialog.Close();
            _formDialog = null;
            dockableWin = null;
            _inventorApplication = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Starts picking for a command (Auto Setup, Load Curves, Load Points): the select
        /// handlers, the highlight sets, the Finish panel and the dockable list. The selection is
        /// accepted unless Cancel ends it.
        /// </summary>
        private void CreateInteractionEvent(int command) {
            i_InteractionEvents = _inventorApplication.CommandManager.CreateInteractionEvents();
            i_SelectEvents = i_InteractionEvents.SelectEvents;
            i_SelectEvents.OnPreSelect += SelectEvents_OnPreSelect;
            i_SelectEvents.OnSelect += SelectEvents_OnSelect;
            i_SelectEvents.OnSelect += SelectEvents_OnSelectShowItems;
            i_SelectEvents.OnUnSelect += SelectEvents_OnUnSelect;
            i_InteractionEvents.OnTerminate += InteractionEvents_OnTerminate;
            CreatHighlightFeature();
            i_InteractionEvents.Start();
            InteractionAccept = true;
            DisplayFinishPanel();
            dockableWin.Visible = true;
        }

        private void SelectEvents_OnSelectShowItems(ObjectsEnumerator JustSelectedEntities, SelectionDeviceEnum SelectionDevice, Inventor.Point ModelPosition, Point2d ViewPosition, View View) {
            _formDialog.ShowItems(list_PointObj.Count, list_CurveObj.Count, list_FaceObj.Count);
        }

        /// <summary>
        /// The interaction ended (Done, Cancel or another command): an accepted selection is sent,
        /// otherwise it is dropped.
        /// </summary>
        private void InteractionEvents_OnTerminate() {
            HideFinishPanel();
            HighlightCleanup();
            if (InteractionAccept) {
                LoadSelected();
            }
            else {
                // The dropped picks' list is hidden as Done's LoadSelected hides it.
                dockableWin.Visible = false;
                PrepareInteraction();
            }
        }
    }
}
