/*
 * Declares the COM surface of the tool database server for managed callers. IApplication lists the
 * server's dual-interface methods. Each one is an InternalCall with no managed body, so every call
 * goes through the runtime callable wrapper to the server, and a failing HRESULT surfaces as an
 * exception. Application carries the same GUID and names ApplicationClass as its coclass, so `new
 * Application()` creates the server object and yields this interface. Databases returned by
 * OpenDatabase or CreateDatabase are then passed back into the dialog, tool, import and export
 * methods.
 */
namespace IxdeVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The interface is dual and is called through its vtable, so the order of the members below
    /// has to match the server's interface. Inserting, removing or reordering a member shifts every
    /// later call into the wrong slot. The DispId values serve late-bound IDispatch callers and
    /// must equal the server's numbers.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("7BBB4F65-92FC-4C75-AF27-39821CB74002")]
    public interface IApplication
    {
        /// <summary>
        /// The colour travels as an unsigned 32-bit value and is not altered by marshalling.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void SetEnvironmentColor([In, ComAliasName("IxdeVik.EnvironmentElement")] EnvironmentElement element, [In] uint col);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void SetMeasurementSystem([In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem);
        /// <summary>
        /// Both managed strings are copied into BSTRs for the duration of the call.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void SetEnvironmentValue([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue);
        /// <summary>
        /// When omitted, bSilent is true; the bool travels as a VARIANT_BOOL and the result comes
        /// back through the method's retval.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsLicensed([In] bool bSilent=true);
        /// <summary>
        /// Returns the server's Database interface wrapped in a runtime callable wrapper; nFlags
        /// defaults to 0.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Database OpenDatabase([In, MarshalAs(UnmanagedType.BStr)] string bstrUrlOrPathName, [In] uint nFlags=0);
        /// <summary>
        /// nFlags gets its default from DefaultParameterValue(3u) rather than C# default syntax,
        /// but a caller that omits it gets 3 either way. An omitted pMasterDb passes null, because
        /// an optional interface parameter without a default takes default(T).
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Database CreateDatabase([In, MarshalAs(UnmanagedType.BStr)] string urlOrPathName, [In, Optional, DefaultParameterValue(3u)] uint nFlags, [In, Optional, MarshalAs(UnmanagedType.Interface)] Database pMasterDb);
        /// <summary>
        /// String defaults here and in later methods are the literal text "0", not null or empty.
        /// An omitted bstrStopQuestionMsg therefore reaches the server as a one-character BSTR.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateDatabase([In, MarshalAs(UnmanagedType.BStr)] string bstrUrlOrPathName, [In] uint nFlags=3, [In, MarshalAs(UnmanagedType.BStr)] string bstrStopQuestionMsg="0", [In] int parent=0);
        /// <summary>
        /// Both results come back as BSTRs, which the marshaller converts to managed strings and
        /// frees; parent is the only input.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void SelectDatabase([MarshalAs(UnmanagedType.BStr)] out string pbstrURL, [MarshalAs(UnmanagedType.BStr)] out string dbName, [In] int parent=0);
        /// <summary>
        /// pbstrSettings is in/out: the server receives the current text, and whatever it writes
        /// back replaces the caller's variable. pInitialObj carries IUnknownConstant, so when it is
        /// omitted the compiler passes a null IUnknown instead of Type.Missing.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IxdeVik.DialogReturnCode")]
        DialogReturnCode ShowDatabase([In, MarshalAs(UnmanagedType.Interface)] Database pDb, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrSettings, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object pInitialObj, [In, Optional, MarshalAs(UnmanagedType.Interface)] ISelectionObserver pObserver, [In, Optional, MarshalAs(UnmanagedType.Interface)] Database pDocumentDB, [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem=MeasurementSystem.kMeasurementSystemUnknown, [In] int lParent=0, [In] uint nFlags=12, [In, MarshalAs(UnmanagedType.BStr)] string bstrMaterial="0", [In, MarshalAs(UnmanagedType.BStr)] string bstrAdaptor="0");
        /// <summary>
        /// Returns a new IBrowserDlg wrapper; its database, settings and callbacks are supplied
        /// through that interface rather than through parameters here.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBrowserDlg CreateBrowserDlg();
        /// <summary>
        /// ppTool is out-only, so any value in the caller's variable before the call is ignored and
        /// replaced by what the server returns. vtAllowedToolTypes travels as a VARIANT; when it is
        /// omitted, C# passes Type.Missing, which marshals as a missing-parameter VARIANT.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void SelectNCTool([In, MarshalAs(UnmanagedType.Interface)] Database pDb, [MarshalAs(UnmanagedType.Interface), Out] out INCTool ppTool, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrSettings, [In, Optional, MarshalAs(UnmanagedType.Interface)] Database pDocumentDB, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vtAllowedToolTypes, [In, MarshalAs(UnmanagedType.BStr)] string bstrMaterial="0", [In, MarshalAs(UnmanagedType.BStr)] string bstrAdaptor="0", [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem=MeasurementSystem.kMeasurementSystemUnknown, [In] int lParent=0, [In] uint nFlags=3);
        /// <summary>
        /// Takes a required ISelectionObserver in place of SelectNCTool's out tool. The remaining
        /// parameters and defaults, including nFlags of 3, mirror SelectNCTool.
        /// </summary>
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall)]
        void SelectNCTools([In, MarshalAs(UnmanagedType.Interface)] Database pDb, [In, MarshalAs(UnmanagedType.Interface)] ISelectionObserver pObserver, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrSettings, [In, Optional, MarshalAs(UnmanagedType.Interface)] Database pDocumentDB, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vtAllowedToolTypes, [In, MarshalAs(UnmanagedType.BStr)] string bstrMaterial="0", [In, MarshalAs(UnmanagedType.BStr)] string bstrAdaptor="0", [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem=MeasurementSystem.kMeasurementSystemUnknown, [In] int lParent=0, [In] uint nFlags=3);
        /// <summary>
        /// Both string arrays are marshalled as SAFEARRAYs of BSTR. nParent uses C# default syntax
        /// while the other optional parameters rely on Optional with DefaultParameterValue; both
        /// forms supply the same defaults to callers that omit them.
        /// </summary>
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall)]
        void EditNCTool([In, MarshalAs(UnmanagedType.Interface)] INCTool pNCTool, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=(VarEnum.VT_BSTR))] string[] pHiddenCuttingProfileProps, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=(VarEnum.VT_BSTR))] string[] pUsedMaterials, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("0")] string pDefaultMaterial, [In, Optional, DefaultParameterValue(0u)] uint nFlags, [In, MarshalAs(UnmanagedType.Interface), Optional] Database pMasterDb, [In] int nParent=0);
        /// <summary>
        /// Returns a new IEditNCToolDlg wrapper.
        /// </summary>
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEditNCToolDlg CreateEditNCToolDlg();
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowMaterials([In, MarshalAs(UnmanagedType.Interface)] Database db, [In] int parent=0);
        /// <summary>
        /// The returned BSTR becomes a managed string; both coolant string parameters default to
        /// the literal "0".
        /// </summary>
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ShowCoolants([In, MarshalAs(UnmanagedType.Interface)] Database db, [In] uint nFlags=0, [In, MarshalAs(UnmanagedType.BStr)] string bstrInitialSelectedCoolants="0", [In, MarshalAs(UnmanagedType.BStr)] string bstrAdditionalCoolants="0", [In] int parent=0);
        /// <summary>
        /// path is in/out, so the caller's string is replaced by what the server writes back;
        /// leafsOnly defaults to true.
        /// </summary>
        [DispId(26), MethodImpl(MethodImplOptions.InternalCall)]
        void SelectDepot([In, MarshalAs(UnmanagedType.Interface)] Database db, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string path, [In] bool leafsOnly=true, [In] int parent=0);
        /// <summary>
        /// ObjGuid is passed by value as a 16-byte GUID struct; pSettings is in/out like the
        /// settings strings of the dialog methods.
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        void SetDefaultSelection([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pSettings, [In] System.Guid ObjGuid, [In, MarshalAs(UnmanagedType.Interface)] Database db);
        /// <summary>
        /// The DispIds switch to hex here but continue the sequence: 0x1f is 31, following the 30
        /// above. imageWidth and imageHeight default to 0, and pbstrColorTable defaults to the
        /// literal "0".
        /// </summary>
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        void CreateObjectImage([In, MarshalAs(UnmanagedType.Interface)] Database db, [In] System.Guid objId, [In, MarshalAs(UnmanagedType.BStr)] string pathName, [In, ComAliasName("IxdeVik.ImageType")] ImageType ImageType, [In] uint imageWidth=0, [In] uint imageHeight=0, [In, ComAliasName("IxdeVik.AxisOrientation")] AxisOrientation AxisOrientation=IxdeVik.AxisOrientation.kAxisOrientationVertical, [In, ComAliasName("IxdeVik.RenderStyle")] RenderStyle RenderStyle=IxdeVik.RenderStyle.kRenderStyle2D, [In] uint nFlags=1, [In, ComAliasName("IxdeVik.ObjectType")] ObjectType objTypeHint=ObjectType.kObjectTypeUnknown, [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem=MeasurementSystem.kMeasurementSystemUnknown, [In, MarshalAs(UnmanagedType.BStr)] string pbstrColorTable="0");
        /// <summary>
        /// src is marshalled as a VARIANT. The result is a SAFEARRAY of IUnknown turned into
        /// object[], with each element a runtime callable wrapper or null.
        /// </summary>
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=(VarEnum.VT_UNKNOWN))]
        object[] Import([In, MarshalAs(UnmanagedType.Interface)] Database db, [In, MarshalAs(UnmanagedType.Struct)] object src, [In] uint nFlags=0, [In] int parent=0);
        /// <summary>
        /// Returns results of the same shape as Import, but the source is a file path BSTR and a
        /// measurement system can be given.
        /// </summary>
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=(VarEnum.VT_UNKNOWN))]
        object[] ImportFromFile([In, MarshalAs(UnmanagedType.Interface)] Database db, [In, MarshalAs(UnmanagedType.BStr)] string path, [In] uint nFlags=0, [In] int parent=0, [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem=MeasurementSystem.kMeasurementSystemUnknown);
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)]
        void ImportCacheDatabase([In, MarshalAs(UnmanagedType.Interface)] Database db, [In, MarshalAs(UnmanagedType.BStr)] string path, [In] int parent=0);
        /// <summary>
        /// Export takes no Database: src travels as a VARIANT and path as a BSTR.
        /// </summary>
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall)]
        void Export([In, MarshalAs(UnmanagedType.Struct)] object src, [In, MarshalAs(UnmanagedType.BStr)] string path, [In] uint nFlags=0, [In] int parent=0);
    }

    /// <summary>
    /// Coclass interface of the tool database server, created as ApplicationClass.
    /// </summary>
    [ComImport]
    [Guid("7BBB4F65-92FC-4C75-AF27-39821CB74002")]
    [CoClass(typeof(ApplicationClass))]
    public interface Application : IApplication
    {
    }

    /// <summary>
    /// Version of the tool database server; callers check it against kMajorVersion/kMinorVersion.
    /// </summary>
    public interface IVersion
    {
        /// <summary>
        /// IVersion carries no ComImport or Guid, so the runtime treats it as an ordinary managed
        /// interface rather than a COM one.
        /// </summary>
        int MajorVersion { get; }
        int MinorVersion { get; }
    }
}
