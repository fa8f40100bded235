using System.Windows.Forms;
using SolidEdgeFramework;

namespace TelraZo
{
    public partial class MyAddIn : ISEMouseEvents, DISECommandEvents
    {
        /// <summary>
        /// Starts the add-in's own command for picking: its mouse locates what the mode picks and
        /// its clicks, keys and end come back through the sinks below.
        /// </summary>
        private void ConnectMouse()
        {
            _cmd = Application.CreateCommand(2);
            _mouse = _cmd.Mouse;
            _cmd.Start();
            if (curUIMode == UIMode.PickPoints)
            {
                _mouse.AddToLocateFilter(seLocateFilterConstants.seLocateVertex);
            }
            else
            {
                _mouse.AddToLocateFilter(seLocateFilterConstants.seLocateEdge);
                _mouse.AddToLocateFilter(seLocateFilterConstants.seLocateAll);
            }
            _mouse.AddToLocateFilter(seLocateFilterConstants.seLocateFace);
            ComEventsManager.Attach<ISEMouseEvents>(_mouse);
            ComEventsManager.Attach<DISECommandEvents>(_cmd);
        }

        /// <summary>Back to the normal ribbon and no picks, after Finish or Cancel.</summary>
        private void RoboDKPostOperationDoneCleanup()
        {
            SEUI_normal();
            curEdges.Clear();
            curFaces.Clear();
            curPoints.Clear();
            curFacesPoses.Clear();
        }

        void ISEMouseEvents.MouseClick(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch) =>
            MouseClickHanlder(sButton, sShift, dX, dY, dZ, pWindowDispatch, lKeyPointType, pGraphicDispatch);

        void ISEMouseEvents.MouseDown(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch) { }
        void ISEMouseEvents.MouseUp(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch) { }
        void ISEMouseEvents.MouseMove(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch) { }
        void ISEMouseEvents.MouseDblClick(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, int lKeyPointType, object pGraphicDispatch) { }
        void ISEMouseEvents.MouseDrag(short sButton, short sShift, double dX, double dY, double dZ, object pWindowDispatch, short DragState, int lKeyPointType, object pGraphicDispatch) { }

        /// <summary>Solid Edge ended the pick command (Esc, or another command): the picks are dropped.</summary>
        void DISECommandEvents.Terminate()
        {
            _cmd = null;
            RoboDK_Cancel();
        }

        /// <summary>Enter finishes the picking, as the Finish button does.</summary>
        void DISECommandEvents.KeyDown(ref short KeyCode, short Shift)
        {
            if (KeyCode == (short)Keys.Enter)
            {
                RoboDK_Done();
            }
        }

        void DISECommandEvents.Activate() { }
        void DISECommandEvents.Deactivate() { }
        void DISECommandEvents.Idle(int lCount, ref bool pbMore) { }
        void DISECommandEvents.KeyPress(ref short KeyAscii) { }
        void DISECommandEvents.KeyUp(ref short KeyCode, short Shift) { }
    }
}
