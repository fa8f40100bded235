/*
 * Declares the COM dual interface for a collection of class entries, addressed by a uint index
 * alongside Count or by name through FindClass. GetClass returns an ICustomDataClass for one
 * entry. GetClassData copies out every field except ObjGuid in one call. AddClass takes all fields
 * explicitly and returns an ICustomDataClass, and DeleteClass removes an entry by index.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IxdeVik
{
    /// <summary>
    /// The Guid identifies this interface to QueryInterface. As a dual interface, its members must
    /// stay in vtable order.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("A906E1F5-1CC4-4860-9038-B75F1AC52EB6")]
    public interface ICustomDataClasses
    {
        [DispId(1)]
        uint Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

        [DispId(2)]
        [ComAliasName("IxdeVik.CustomDataScope")]
        CustomDataScope Scope
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: ComAliasName("IxdeVik.CustomDataScope")]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICustomDataClass GetClass([In] uint lIndex);

        /// <summary>
        /// Fetches name, scope, type, order, tool type and comment through out parameters in one
        /// cross-boundary call, instead of one call per property on a GetClass result. ObjGuid is
        /// not included.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void GetClassData(
            [In] uint lIndex,
            [MarshalAs(UnmanagedType.BStr)] out string pbstrName,
            [ComAliasName("IxdeVik.CustomDataScope")] out CustomDataScope peScope,
            [ComAliasName("IxdeVik.CustomDataType")] out CustomDataType peType,
            out int plOrderNo,
            [ComAliasName("IxdeVik.ToolType")] out ToolType peToolType,
            [MarshalAs(UnmanagedType.BStr)] out string pbstrComment);

        /// <summary>
        /// When eScope is omitted, the compiler sends kCustomDataScopeUnknown from the call site.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICustomDataClass FindClass(
            [In][MarshalAs(UnmanagedType.BStr)] string bstrName,
            [In][ComAliasName("IxdeVik.CustomDataScope")] CustomDataScope eScope = CustomDataScope.kCustomDataScopeUnknown);

        /// <summary>
        /// Unlike AddClass on ICustomData, every argument here is required, including the scope,
        /// and the call returns an interface instead of void.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICustomDataClass AddClass(
            [In][MarshalAs(UnmanagedType.BStr)] string bstrName,
            [In][ComAliasName("IxdeVik.CustomDataScope")] CustomDataScope eScope,
            [In][ComAliasName("IxdeVik.CustomDataType")] CustomDataType eType,
            [In] int lOrderNo,
            [In][ComAliasName("IxdeVik.ToolType")] ToolType eToolType,
            [In][MarshalAs(UnmanagedType.BStr)] string bstrComment);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void DeleteClass([In] uint lIndex);
    }
}
