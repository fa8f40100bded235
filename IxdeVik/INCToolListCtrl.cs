/*
 * Declares the COM contract of a tool list control together with the event sink it raises and the
 * .NET event view over that sink. A host calls Init first, passing two tool databases, a settings
 * string, a read-only flag and a geometry selection callback; then it reads or sets the selection
 * and can swap the master database. The control calls back through the sink methods, some of which
 * expect the host to fill out parameters before returning.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IxdeVik
{
    [ComImport]
    [Guid("480F2657-642C-496A-8E69-9A246B77A2E5")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface INCToolListCtrl
    {
        /// <summary>
        /// The measurement system parameter is optional and falls back to the unknown value when a
        /// C# caller omits it.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Init(
            [In, MarshalAs(UnmanagedType.Interface)] Database pDocumentDB,
            [In, MarshalAs(UnmanagedType.Interface)] Database pMasterDb,
            [In, MarshalAs(UnmanagedType.BStr)] string pSettings,
            [In] bool readOnly,
            [In, MarshalAs(UnmanagedType.Interface)] ISelectGeometryEvent selectGeometryEvent,
            [In, MarshalAs(UnmanagedType.BStr)] string toolTip,
            [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem = MeasurementSystem.kMeasurementSystemUnknown);

        /// <summary>
        /// The selection comes back through an out parameter rather than a return value, for the
        /// single tool and the list alike.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSelectedNCTool([MarshalAs(UnmanagedType.Interface)] out INCTool ppTool);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSelectedNCTools([MarshalAs(UnmanagedType.Interface)] out INCTools ppNCTools);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SelectNCTool(
            [In, MarshalAs(UnmanagedType.Interface)] INCTool pTool);

        /// <summary>
        /// The master database passed to Init can be replaced later through SetMasterToolDb without
        /// calling Init again.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMasterToolDb(
            [In, MarshalAs(UnmanagedType.Interface)] Database pMasterDb);

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CloseDialogs();
    }

    /// <summary>
    /// The sink is dispatch-only, so the control calls each method through IDispatch by its DispId,
    /// and those ids must match what the control sends.
    /// </summary>
    [ComImport]
    [Guid("214E0872-FC76-451B-9BAF-D9742C6A8D76")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface INCToolListCtrlEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ContextMenuCreating(
            [In, MarshalAs(UnmanagedType.Interface)] IMenu pMenu,
            [In] bool multiSelection);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ContextMenuCmd([In] uint cmdId);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SelectionChanged(
            [In, MarshalAs(UnmanagedType.Interface)] INCTool pTool);

        /// <summary>
        /// A handler must assign all three out values before returning; the two lists cross as
        /// SAFEARRAYs of BSTRs.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EditStarting(
            [In, MarshalAs(UnmanagedType.Interface)] INCTool pNCTool,
            [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] ppHiddenCuttingProfileProps,
            [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] ppUsedMaterials,
            [Out, MarshalAs(UnmanagedType.BStr)] out string ppDefaultMaterial);

        /// <summary>
        /// pHandled is the only result passed back to the control from this call.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartExternalDbBrowser(out bool pHandled);
    }

    /// <summary>
    /// Each delegate repeats the signature of the sink method with the same name, so the provider
    /// can forward the arguments unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void INCToolListCtrlEvents_ContextMenuCreatingEventHandler(
        [In, MarshalAs(UnmanagedType.Interface)] IMenu pMenu,
        [In] bool multiSelection);

    [ComVisible(false)]
    public delegate void INCToolListCtrlEvents_ContextMenuCmdEventHandler(
        [In] uint cmdId);

    /// <summary>
    /// The .NET events of the tool list control, raised through INCToolListCtrlEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(INCToolListCtrlEvents), typeof(INCToolListCtrlEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface INCToolListCtrlEvents_Event
    {
        /// <summary>
        /// Adding a handler goes through the event provider, which connects to the control's
        /// connection point for the sink interface.
        /// </summary>
        event INCToolListCtrlEvents_ContextMenuCreatingEventHandler ContextMenuCreating;
        event INCToolListCtrlEvents_ContextMenuCmdEventHandler ContextMenuCmd;
        event INCToolListCtrlEvents_SelectionChangedEventHandler SelectionChanged;
        event INCToolListCtrlEvents_EditStartingEventHandler EditStarting;
        event INCToolListCtrlEvents_StartExternalDbBrowserEventHandler StartExternalDbBrowser;
    }
}
