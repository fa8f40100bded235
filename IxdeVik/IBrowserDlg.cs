/*
 * Declares the COM interface of the tool browser dialog object returned by
 * IApplication.CreateBrowserDlg. Several properties are write-only and two, DatabaseID and Handle,
 * are read-only, so configuration flows one way into the server. Open takes the Database, and
 * CanClose and Close end the dialog. As in IApplication, every member is an InternalCall whose
 * order must match the server's vtable.
 */
namespace IxdeVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("0168DED7-1D39-4537-869B-AB19A9A6BF0D")]
    public interface IBrowserDlg
    {
        /// <summary>
        /// Only a setter exists: the caller hands an IDialogClosedEvent implementation to the
        /// server and cannot read it back.
        /// </summary>
        [DispId(1)]
        IDialogClosedEvent DialogClosedEvent { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(2)]
        bool CloseButtons { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [param: In, Optional] set; }
        [DispId(3)]
        System.Guid DatabaseID { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(4)]
        int Handle { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Settings is the only property with both a getter and a setter, and both exchange BSTRs.
        /// </summary>
        [DispId(5)]
        string Settings { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(6)]
        string Material { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(7)]
        string Adaptor { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(8)]
        uint Flags { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// pInitialObj has IUnknownConstant, so omitting it passes a null IUnknown; bReadOnly
        /// defaults to false.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void Open([In, MarshalAs(UnmanagedType.Interface)] Database pDb, [In, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant, Optional] object pInitialObj, [In] bool bReadOnly=false, [In] int parent=0);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        bool CanClose();
        /// <summary>
        /// force defaults to false when omitted.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void Close([In] bool force=false);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void EnableSelectGeometry([In, MarshalAs(UnmanagedType.Interface)] ISelectGeometryEvent pSelectGeometryEvent, [In, MarshalAs(UnmanagedType.BStr)] string pToolTip, [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem=MeasurementSystem.kMeasurementSystemUnknown);
        /// <summary>
        /// mmSystem takes its default through DefaultParameterValue; pDocumentDB has no default, so
        /// omitting it passes null.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void EnableSelectNCTool([In, MarshalAs(UnmanagedType.Interface)] ISelectionObserver pObserver, [In, Optional, DefaultParameterValue(MeasurementSystem.kMeasurementSystemUnknown), ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem, [In, Optional, MarshalAs(UnmanagedType.Interface)] Database pDocumentDB);
    }
}
