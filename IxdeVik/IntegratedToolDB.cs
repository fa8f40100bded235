/*
 * Declares the managed side of a COM server's dual interfaces, so .NET code can call the server
 * and receive its callbacks. For geometry selection, ISelectGeometryEvent hands an
 * ISelectGeometryController to the handler, which can read the steps and fill indexed points,
 * vectors or polylines before reporting a SelectionResult through Finish. Query conditions are
 * read by passing an IQueryConditionParserObserver to Parse, whose three callbacks take brackets,
 * connectors and relations. Collections such as INCTools and IReferencePoints are exposed as a
 * Count plus an indexed GetItem.
 */
using System;
using System.Runtime.InteropServices;

namespace IxdeVik
{
    /// <summary>
    /// With no InterfaceType attribute, the runtime treats a ComImport interface as dual and makes
    /// early-bound calls through vtable slots in declaration order, so members must not be
    /// reordered or inserted between others; DispId values matter only for late-bound IDispatch
    /// calls.
    /// </summary>
    [ComImport]
    [Guid("6D0AEC9F-4A76-45D5-A667-CEFA54776F65")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IReferencePoints
    {
        [DispId(1)]
        uint Count { get; }
        /// <summary>
        /// All results come back through out parameters; the marshaller turns each returned BSTR
        /// into a managed string and releases the native one.
        /// </summary>
        [DispId(2)]
        void GetItem([In] uint item, [MarshalAs(UnmanagedType.BStr)] out string ppstrId, [MarshalAs(UnmanagedType.BStr)] out string ppstrName, out double pfPosition, out double pfDiameter, out int pnCRegister);
        [DispId(3)]
        void SetItem([In, MarshalAs(UnmanagedType.BStr)] string pstrName, [In] double fPosition, [In] double fDiameter, [In] int nCRegister);
        /// <summary>
        /// The item is marshalled as a VARIANT, so the runtime type of the boxed argument sets the
        /// variant type the server receives, for example a boxed int becomes VT_I4 and a string
        /// becomes VT_BSTR.
        /// </summary>
        [DispId(4)]
        void DeleteItem([In, MarshalAs(UnmanagedType.Struct)] object item);
    }

    [ComImport]
    [Guid("9A5F83B8-7A5B-4A41-AB08-CB1B71D6338F")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface INCTools
    {
        [DispId(1)]
        uint Count { get; }
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        INCTool GetItem([In] uint item);
    }

    [ComImport]
    [Guid("54E11EF0-55C6-4F91-828D-1C5C2BAAC9DE")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IQueryCondition
    {
        [DispId(1)]
        void Parse([In, MarshalAs(UnmanagedType.Interface)] IQueryConditionParserObserver pObserver);
    }

    [ComImport]
    [Guid("F37E770A-6710-46ED-A2B4-4557F24DA30F")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IQueryConditionParserObserver
    {
        [DispId(1)]
        void OnBracket([In, ComAliasName("IxdeVik.QueryConditionBracket")] QueryConditionBracket bracket);
        [DispId(2)]
        void OnConnector([In, ComAliasName("IxdeVik.QueryConditionConnector")] QueryConditionConnector connector);
        /// <summary>
        /// vtValue arrives as a VARIANT converted to a boxed managed value, for example a VT_R8
        /// becomes a double, so the handler must check its runtime type before casting.
        /// </summary>
        [DispId(3)]
        void OnRelation([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, ComAliasName("IxdeVik.QueryConditionOperator")] QueryConditionOperator op, [In, MarshalAs(UnmanagedType.Struct)] object vtValue);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of what is exposed to COM, so they serve only
    /// managed event subscription. C# requires a handler to assign all three outputs; the two
    /// string arrays go back as SAFEARRAYs of BSTR.
    /// </summary>
    [ComVisible(false)]
    public delegate void INCToolListCtrlEvents_EditStartingEventHandler([In, MarshalAs(UnmanagedType.Interface)] INCTool pNCTool, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppHiddenCuttingProfileProps, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppUsedMaterials, [MarshalAs(UnmanagedType.BStr)] out string ppDefaultMaterial);
    [ComVisible(false)]
    public delegate void INCToolListCtrlEvents_StartExternalDbBrowserEventHandler(out bool pHandled);
    [ComVisible(false)]
    public delegate void INCToolListCtrlEvents_SelectionChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] INCTool pTool);

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("61EC619D-2A0B-452D-AB43-A5CA6682E7D5")]
    public interface ISelectGeometryController
    {
        [DispId(1)]
        uint StepCount { get; }
        /// <summary>
        /// The DispIds in this interface are not contiguous (1, 10–14, 20–22, 30), so late-bound
        /// callers must use these exact numbers and not positions.
        /// </summary>
        [DispId(10)]
        [return: ComAliasName("IxdeVik.SelectionStep")]
        SelectionStep StepAt([In] uint lIndex);
        [DispId(11)]
        bool HasStep([In, ComAliasName("IxdeVik.SelectionStep")] SelectionStep eStep);
        [DispId(12)]
        uint StepIndex([In, ComAliasName("IxdeVik.SelectionStep")] SelectionStep eStep);
        [DispId(13)]
        void Finish([In, ComAliasName("IxdeVik.SelectionResult")] SelectionResult res);
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPolyline CreatePolyline();
        [DispId(20)]
        void SetPoint([In] uint lIndex, [In] double x, [In] double y);
        [DispId(21)]
        void SetVector([In] uint lIndex, [In] double dx, [In] double dy);
        [DispId(22)]
        void SetPolyline([In] uint lIndex, [In, MarshalAs(UnmanagedType.Interface)] IPolyline pGeom);
        [DispId(30)]
        void HideUI();
    }

    [ComImport]
    [Guid("7E3F9B36-5AF7-40B6-B142-398A522DB553")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IPolyline
    {
        [DispId(1)]
        uint Count { get; }
        [DispId(2)]
        bool IsClosed { get; }
        [DispId(100)]
        void GetPoint([In] uint item, [ComAliasName("IxdeVik.PolylinePointType")] out PolylinePointType plPntType, out double x, out double y, out uint pFlags);
        /// <summary>
        /// nFlags defaults to 0, and C# compiles that default into each call site, so callers that
        /// omit it still send 0 to the server explicitly.
        /// </summary>
        [DispId(101)]
        void InsertPoint([In] uint item, [In, ComAliasName("IxdeVik.PolylinePointType")] PolylinePointType plPntType, [In] double x, [In] double y, [In] uint nFlags = 0);
        [DispId(102)]
        void ApendPoint([In, ComAliasName("IxdeVik.PolylinePointType")] PolylinePointType plPntType, [In] double x, [In] double y, [In] uint nFlags = 0);
        [DispId(103)]
        void DeletePoint([In] uint item);
        [DispId(104)]
        void DeleteAllPoints();
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("28F7FA43-9E3C-45BB-A8E3-5504AB536AE1")]
    public interface ISelectGeometryEvent
    {
        [DispId(1)]
        void OnSelectGeometry([In, MarshalAs(UnmanagedType.Interface)] ISelectGeometryController controller);
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("101A350D-2935-45C3-93AA-BE946EC97D35")]
    public interface ISelectionObserver
    {
        [DispId(1)]
        void OnSelected([In, MarshalAs(UnmanagedType.Interface)] INCTools pNCTools);
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("AC35D6CE-61FB-4CD7-8260-0116784EF229")]
    public interface ITool
    {
        [DispId(1)]
        [ComAliasName("IxdeVik.ToolType")]
        ToolType Type { [DispId(1)] [return: ComAliasName("IxdeVik.ToolType")] get; }
        [DispId(2)]
        string Name { [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        string Comment { [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// The Guid travels by value as the 16-byte GUID structure, with no string conversion.
        /// </summary>
        [DispId(4)]
        Guid ObjGuid { [DispId(4)] get; [DispId(4)] [param: In] set; }
        [DispId(5)]
        IFolder Folder { [DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(5)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(6)]
        string CuttingMaterial { [DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(7)]
        [ComAliasName("IxdeVik.MeasurementSystem")]
        MeasurementSystem MeasurementSystem { [DispId(7)] [return: ComAliasName("IxdeVik.MeasurementSystem")] get; }
        [DispId(8)]
        [ComAliasName("IxdeVik.SpindleDirection")]
        SpindleDirection SpindleDirection { [DispId(8)] [return: ComAliasName("IxdeVik.SpindleDirection")] get; [DispId(8)] [param: In, ComAliasName("IxdeVik.SpindleDirection")] set; }
        [DispId(9)]
        double Length { [DispId(9)] get; [DispId(9)] [param: In] set; }
        [DispId(10)]
        ICustomData CustomData { [DispId(10)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(11)]
        string ToolClass { [DispId(11)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(50)]
        void Update();
    }

    /// <summary>
    /// Server objects that the declarations above pass through only as types.
    /// </summary>
    public interface IMessageObserver { }
    public interface IMenu { }
    public interface IMaterial { }
    public interface ITurningSetups { }
}
