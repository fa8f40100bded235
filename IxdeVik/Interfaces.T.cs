/*
 * Declares managed views of three existing COM dual interfaces, so .NET code can call into a
 * native tool-management component either through the vtable or by dispatch id. IToolHolder
 * exposes editable holder attributes and four read-only geometry properties, each with a matching
 * Create and Reset method. IToolManagementSystem offers database methods and two tool requests,
 * GetNCTools and SelectNCTools, which both take an IToolManagementSelectionObserver whose
 * OnSelected takes string arguments. No member has a body here, because the COM object supplies
 * every implementation; the Guids, member order and marshaling attributes form a binary contract
 * that must stay in step with the native type library.
 */
using System;
using System.Runtime.InteropServices;

namespace IxdeVik
{
    /// <summary>
    /// The Guid must equal the native interface IID. Because the interface is dual, the declaration
    /// order of members fixes their vtable slots, so inserting or reordering members would send
    /// early-bound calls to the wrong native function even though lookups by DispId would still
    /// resolve.
    /// </summary>
    [ComImport]
    [Guid("6234318E-82AE-469C-859B-9105576655C4")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IToolHolder
    {
        /// <summary>
        /// ComAliasName only records the type-library alias name; the enum is still marshaled as
        /// its underlying integer type.
        /// </summary>
        [DispId(1)]
        [ComAliasName("IxdeVik.ToolHolderType")]
        ToolHolderType Type
        {
            [return: ComAliasName("IxdeVik.ToolHolderType")]
            get;
            [param: In]
            [param: ComAliasName("IxdeVik.ToolHolderType")]
            set;
        }

        [DispId(2)]
        string Name
        {
            // The returned BSTR is copied into a managed string, and the marshaler then frees the
            // native buffer; setters do the reverse and allocate a BSTR for the call.
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(3)]
        string Comment
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// With no MarshalAs, the Guid crosses as the 16-byte GUID structure by value.
        /// </summary>
        [DispId(4)]
        Guid ObjGuid
        {
            get;
            [param: In]
            set;
        }

        [DispId(5)]
        IFolder Folder
        {
            // The interface pointer is wrapped in a runtime callable wrapper on the way out, so
            // the managed reference keeps the native object alive until the wrapper is released.
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(6)]
        [ComAliasName("IxdeVik.MeasurementSystem")]
        MeasurementSystem MeasurementSystem
        {
            [return: ComAliasName("IxdeVik.MeasurementSystem")]
            get;
        }

        [DispId(7)]
        IGeometry FullRevolvedGeometry
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(8)]
        IGeometry HalfRevolvedGeometry
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(9)]
        IGeometry ExtrudedGeometry
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(10)]
        double ExtrusionThickness
        {
            get;
            [param: In]
            set;
        }

        /// <summary>
        /// A bool in a COM interface with no MarshalAs crosses as VARIANT_BOOL, so the native side
        /// sees -1 for true and 0 for false.
        /// </summary>
        [DispId(11)]
        bool UsePolyeder
        {
            get;
            [param: In]
            set;
        }

        [DispId(12)]
        IGeometry PolyederGeometry
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(13)]
        [ComAliasName("IxdeVik.SideOfInsert")]
        SideOfInsert SideOfInsert
        {
            [return: ComAliasName("IxdeVik.SideOfInsert")]
            get;
            [param: In]
            [param: ComAliasName("IxdeVik.SideOfInsert")]
            set;
        }

        [DispId(14)]
        string IsoCode
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Dispatch ids need not be contiguous, but late-bound callers look members up by these
        /// numbers, so each value must match the type library exactly.
        /// </summary>
        [DispId(17)]
        double YOffset
        {
            get;
            [param: In]
            set;
        }

        [DispId(18)]
        double InsertInclinedAxisDistance
        {
            get;
            [param: In]
            set;
        }

        [DispId(19)]
        double InsertInclinedShankDistance
        {
            get;
            [param: In]
            set;
        }

        [DispId(20)]
        double InsertInclinedYDistance
        {
            get;
            [param: In]
            set;
        }

        [DispId(21)]
        double InsertRakeAngle
        {
            get;
            [param: In]
            set;
        }

        [DispId(22)]
        double InsertInclinationAngle
        {
            get;
            [param: In]
            set;
        }

        [DispId(23)]
        double ApproachAngle
        {
            get;
            [param: In]
            set;
        }

        [DispId(24)]
        [ComAliasName("IxdeVik.InsertMountingDirection")]
        InsertMountingDirection MountingDirection
        {
            [return: ComAliasName("IxdeVik.InsertMountingDirection")]
            get;
            [param: In]
            [param: ComAliasName("IxdeVik.InsertMountingDirection")]
            set;
        }

        [DispId(25)]
        double MountingDirectionAngle
        {
            get;
            [param: In]
            set;
        }

        [DispId(26)]
        double CuttingEdgeOrientation
        {
            get;
            [param: In]
            set;
        }

        [DispId(27)]
        [ComAliasName("IxdeVik.SpindleDirection")]
        SpindleDirection SpindleDirection
        {
            [return: ComAliasName("IxdeVik.SpindleDirection")]
            get;
            [param: In]
            [param: ComAliasName("IxdeVik.SpindleDirection")]
            set;
        }

        [DispId(28)]
        bool InsertReversed
        {
            get;
            [param: In]
            set;
        }

        [DispId(30)]
        ICustomData CustomData
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The Create/Reset pairs at DispIds 100 to 107 line up one-for-one with the read-only
        /// geometry getters at DispIds 7, 8, 9 and 12.
        /// </summary>
        [DispId(100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeometry CreateFullRevolvedGeometry();

        [DispId(101)]
        void ResetFullRevolvedGeometry();

        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeometry CreateHalfRevolvedGeometry();

        [DispId(103)]
        void ResetHalfRevolvedGeometry();

        [DispId(104)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeometry CreateExtrudedGeometry();

        [DispId(105)]
        void ResetExtrudedGeometry();

        [DispId(106)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeometry CreatePolyederGeometry();

        [DispId(107)]
        void ResetPolyederGeometry();
    }

    [ComImport]
    [Guid("95C94CFE-F40C-4BFA-88B2-20ABE528A86E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IToolManagementSelectionObserver
    {
        /// <summary>
        /// A managed class implements this method when its instance is passed to GetNCTools or
        /// SelectNCTools. Because pMsgObserver is Optional without a default, a C# caller that
        /// omits it passes null.
        /// </summary>
        [DispId(1)]
        void OnSelected(
            [In] [MarshalAs(UnmanagedType.BStr)] string nctoolId,
            [In] [MarshalAs(UnmanagedType.BStr)] string ntlNCTool,
            [In] [Optional] [MarshalAs(UnmanagedType.Interface)] IMessageObserver pMsgObserver);
    }

    [ComImport]
    [Guid("4B94AB08-7AC9-497B-B05D-A242E45C3E0D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IToolManagementSystem
    {
        [DispId(1)]
        Guid ID
        {
            get;
        }

        [DispId(2)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(3)]
        string URL
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(4)]
        int GenericLicense
        {
            get;
        }

        [DispId(5)]
        int License
        {
            get;
        }

        [DispId(6)]
        bool SupportsMultipleDatabases
        {
            get;
        }

        [DispId(7)]
        bool IsAvailable
        {
            get;
        }

        /// <summary>
        /// The property is set-only, so the language value cannot be read back through this
        /// interface.
        /// </summary>
        [DispId(8)]
        string Language
        {
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SelectDatabase();

        [DispId(21)]
        void OpenDatabase([In] [MarshalAs(UnmanagedType.BStr)] string pbstrURL);

        [DispId(22)]
        void GetNCTools(
            [In] [MarshalAs(UnmanagedType.Interface)] IToolManagementSelectionObserver pObserver,
            [In] [MarshalAs(UnmanagedType.Interface)] IQueryCondition pCondition);

        /// <summary>
        /// pSettings is In/Out, so whatever string the callee leaves replaces the caller's variable
        /// after the call. vtAllowedToolTypes crosses as a VARIANT; a C# caller that omits it
        /// passes Type.Missing, which arrives as VT_ERROR with DISP_E_PARAMNOTFOUND. The defaults
        /// for singleNCTool, bstrMaterial and bstrAdaptor are compiled into each calling site, so
        /// changing them here affects only callers that are recompiled.
        /// </summary>
        [DispId(23)]
        void SelectNCTools(
            [In] [MarshalAs(UnmanagedType.Interface)] IToolManagementSelectionObserver pObserver,
            [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string pSettings,
            [In] [Optional] [DefaultParameterValue(true)] bool singleNCTool,
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vtAllowedToolTypes,
            [In] [MarshalAs(UnmanagedType.BStr)] string bstrMaterial = "",
            [In] [MarshalAs(UnmanagedType.BStr)] string bstrAdaptor = "");

        /// <summary>
        /// When overwriteExisting is omitted, the C# compiler passes false at the call site.
        /// </summary>
        [DispId(24)]
        void CreateToolList(
            [In] [MarshalAs(UnmanagedType.Interface)] INCToolList pToolList,
            [In] bool overwriteExisting = false);
    }
}
