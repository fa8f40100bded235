/*
 * Declares the managed face of a COM coclass: writing new ApplicationClass() asks COM for the
 * component registered under the class's GUID, and every method call crosses into that component,
 * since none of them has a managed body. Each method carries a DispId and MarshalAs rules that fix
 * how its arguments travel: strings as BSTRs, interfaces as COM pointers, untyped objects as
 * VARIANTs and arrays as SAFEARRAYs. The Database returned by OpenDatabase or CreateDatabase is
 * the same type that ShowDatabase, the tool selection calls, ShowMaterials, ShowCoolants,
 * SelectDepot, CreateObjectImage and the import calls take as input.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.CompilerServices;
using IxdeVik;
namespace IxdeVik
{
    /// <summary>
    /// ComImport, the Guid and FCanCreate together let new ApplicationClass() create the object
    /// through COM activation; ClassInterfaceType.None means no extra class interface is generated,
    /// so callers reach the object through the three interfaces listed.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("62704818-2820-4779-8590-57EC2C0E7EB9"), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ApplicationClass : IApplication, Application, IVersion
    {
        /// <summary>
        /// The colour is a plain uint handed to the component as it is; nothing is checked on the
        /// managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void SetEnvironmentColor([In, ComAliasName("IxdeVik.EnvironmentElement")] EnvironmentElement element, [In] uint col);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMeasurementSystem([In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void SetEnvironmentValue([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue);
        /// <summary>
        /// The result comes straight back from the component; bSilent is true unless the caller
        /// passes false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern bool IsLicensed([In] bool bSilent = true);
        /// <summary>
        /// The returned Database is a runtime wrapper around the component's object; with nFlags
        /// left out, 0 is sent.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Database OpenDatabase([In, MarshalAs(UnmanagedType.BStr)] string bstrUrlOrPathName, [In] uint nFlags = 0);
        /// <summary>
        /// The default is written as (uint)3 rather than 3 because DefaultParameterValue must hold
        /// a value of the parameter's own type; when pMasterDb is left out C# passes null.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Database CreateDatabase([In, MarshalAs(UnmanagedType.BStr)] string urlOrPathName, [In, Optional, DefaultParameterValue((uint)3)] uint nFlags, [In, MarshalAs(UnmanagedType.Interface), Optional] Database pMasterDb);
        /// <summary>
        /// A path alone is enough, since the other three parameters are optional; the two string
        /// defaults are the literal text "0", not empty strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern void UpdateDatabase([In, MarshalAs(UnmanagedType.BStr)] string bstrUrlOrPathName, [In] uint nFlags = 3, [In, MarshalAs(UnmanagedType.BStr)] string bstrStopQuestionMsg = "0", [In] int parent = 0);
        /// <summary>
        /// Both strings come back only through out parameters, filled when the component returns;
        /// there is no return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern void SelectDatabase([MarshalAs(UnmanagedType.BStr)] out string pbstrURL, [MarshalAs(UnmanagedType.BStr)] out string dbName, [In] int parent = 0);
        /// <summary>
        /// pbstrSettings is sent in and read back, so the caller's variable may hold different text
        /// after the call. Left out, pInitialObj becomes an UnknownWrapper around null because of
        /// IUnknownConstant, and the optional interfaces are null; DialogReturnCode is the only
        /// return value.
        /// </summary>
        [return: ComAliasName("IxdeVik.DialogReturnCode")]
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DialogReturnCode ShowDatabase([In, MarshalAs(UnmanagedType.Interface)] Database pDb, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrSettings, [In, MarshalAs(UnmanagedType.IUnknown), Optional, IUnknownConstant] object pInitialObj, [In, Optional, MarshalAs(UnmanagedType.Interface)] ISelectionObserver pObserver, [In, Optional, MarshalAs(UnmanagedType.Interface)] Database pDocumentDB, [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem = MeasurementSystem.kMeasurementSystemUnknown, [In] int lParent = 0, [In] uint nFlags = 12, [In, MarshalAs(UnmanagedType.BStr)] string bstrMaterial = "0", [In, MarshalAs(UnmanagedType.BStr)] string bstrAdaptor = "0");
        /// <summary>
        /// Takes no arguments; the IBrowserDlg comes back as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IBrowserDlg CreateBrowserDlg();
        /// <summary>
        /// The chosen tool arrives through ppTool while pbstrSettings is updated in place;
        /// vtAllowedToolTypes travels as a VARIANT, and when it is left out C# passes Type.Missing,
        /// which COM receives as a missing argument.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SelectNCTool([In, MarshalAs(UnmanagedType.Interface)] Database pDb, [MarshalAs(UnmanagedType.Interface)] out INCTool ppTool, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrSettings, [In, MarshalAs(UnmanagedType.Interface), Optional] Database pDocumentDB, [In, MarshalAs(UnmanagedType.Struct), Optional] object vtAllowedToolTypes, [In, MarshalAs(UnmanagedType.BStr)] string bstrMaterial = "0", [In, MarshalAs(UnmanagedType.BStr)] string bstrAdaptor = "0", [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem = MeasurementSystem.kMeasurementSystemUnknown, [In] int lParent = 0, [In] uint nFlags = 3);
        /// <summary>
        /// Unlike SelectNCTool there is no out tool here; the only output in the signature is the
        /// updated pbstrSettings, and pObserver is required.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
        public virtual extern void SelectNCTools([In, MarshalAs(UnmanagedType.Interface)] Database pDb, [In, MarshalAs(UnmanagedType.Interface)] ISelectionObserver pObserver, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrSettings, [In, MarshalAs(UnmanagedType.Interface), Optional] Database pDocumentDB, [In, MarshalAs(UnmanagedType.Struct), Optional] object vtAllowedToolTypes, [In, MarshalAs(UnmanagedType.BStr)] string bstrMaterial = "0", [In, MarshalAs(UnmanagedType.BStr)] string bstrAdaptor = "0", [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem = MeasurementSystem.kMeasurementSystemUnknown, [In] int lParent = 0, [In] uint nFlags = 3);
        /// <summary>
        /// Both string arrays travel as SAFEARRAYs of BSTR; pDefaultMaterial defaults to "0" and
        /// nFlags to 0 through DefaultParameterValue, which C# honours like an ordinary default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
        public virtual extern void EditNCTool([In, MarshalAs(UnmanagedType.Interface)] INCTool pNCTool, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] string[] pHiddenCuttingProfileProps, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] string[] pUsedMaterials, [In, Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("0")] string pDefaultMaterial, [In, Optional, DefaultParameterValue((uint)0)] uint nFlags, [In, Optional, MarshalAs(UnmanagedType.Interface)] Database pMasterDb, [In] int nParent = 0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEditNCToolDlg CreateEditNCToolDlg();
        /// <summary>
        /// Returns nothing; a failing HRESULT from the component reaches the caller as an
        /// exception.
        /// </summary>
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowMaterials([In, MarshalAs(UnmanagedType.Interface)] Database db, [In] int parent = 0);
        /// <summary>
        /// The result comes back as a BSTR return value; both coolant strings default to the text
        /// "0".
        /// </summary>
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ShowCoolants([In, MarshalAs(UnmanagedType.Interface)] Database db, [In] uint nFlags = 0u, [In, MarshalAs(UnmanagedType.BStr)] string bstrInitialSelectedCoolants = "0", [In, MarshalAs(UnmanagedType.BStr)] string bstrAdditionalCoolants = "0", [In] int parent = 0);
        /// <summary>
        /// path is ref with both In and Out, so the caller's variable is replaced by whatever the
        /// component writes back.
        /// </summary>
        [DispId(26), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SelectDepot([In, MarshalAs(UnmanagedType.Interface)] Database db, [In, MarshalAs(UnmanagedType.BStr), Out] ref string path, [In] bool leafsOnly = true, [In] int parent = 0);
        /// <summary>
        /// pSettings is rewritten in place; the Guid goes by value as a 16-byte structure.
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDefaultSelection([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pSettings, [In] Guid ObjGuid, [In, MarshalAs(UnmanagedType.Interface)] Database db);
        /// <summary>
        /// Only the database, object id, path and ImageType are required; for example width and
        /// height default to 0u and nFlags to 1u.
        /// </summary>
        [DispId(31), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateObjectImage([In, MarshalAs(UnmanagedType.Interface)] Database db, [In] System.Guid objId, [In, MarshalAs(UnmanagedType.BStr)] string pathName, [In, ComAliasName("IxdeVik.ImageType")] ImageType ImageType, [In] uint imageWidth = 0u, [In] uint imageHeight = 0u, [In, ComAliasName("IxdeVik.AxisOrientation")] AxisOrientation AxisOrientation = IxdeVik.AxisOrientation.kAxisOrientationVertical, [In, ComAliasName("IxdeVik.RenderStyle")] RenderStyle RenderStyle = IxdeVik.RenderStyle.kRenderStyle2D, [In] uint nFlags = 1u, [In, ComAliasName("IxdeVik.ObjectType")] ObjectType objTypeHint = ObjectType.kObjectTypeUnknown, [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem = MeasurementSystem.kMeasurementSystemUnknown, [In, MarshalAs(UnmanagedType.BStr)] string pbstrColorTable = "0");
        /// <summary>
        /// The SAFEARRAY of VT_UNKNOWN comes back as object[] whose elements are COM wrappers the
        /// caller must cast to the interfaces it expects; src is sent as a VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN)]
        [DispId(32), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object[] Import([In, MarshalAs(UnmanagedType.Interface)] Database db, [In, MarshalAs(UnmanagedType.Struct)] object src, [In] uint nFlags = 0u, [In] int parent = 0);
        /// <summary>
        /// Same return shape as Import, but the source is a path string and a measurement system
        /// can be given.
        /// </summary>
        [DispId(33), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN)]
        public virtual extern object[] ImportFromFile([In, MarshalAs(UnmanagedType.Interface)] Database db, [In, MarshalAs(UnmanagedType.BStr)] string path, [In] uint nFlags = 0u, [In] int parent = 0, [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem = MeasurementSystem.kMeasurementSystemUnknown);
        [DispId(34), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImportCacheDatabase([In, MarshalAs(UnmanagedType.Interface)] Database db, [In, MarshalAs(UnmanagedType.BStr)] string path, [In] int parent = 0);
        /// <summary>
        /// Returns nothing; failures surface as exceptions translated from the component's HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
        public virtual extern void Export([In, MarshalAs(UnmanagedType.Struct)] object src, [In, MarshalAs(UnmanagedType.BStr)] string path, [In] uint nFlags = 0u, [In] int parent = 0);
        /// <summary>
        /// Read-only, since only a getter is declared, and it has no DispId.
        /// </summary>
        public virtual extern int MajorVersion { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Same shape as MajorVersion: an int read from the component on each access.
        /// </summary>
        public virtual extern int MinorVersion { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
