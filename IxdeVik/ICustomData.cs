/*
 * Declares a managed view of a COM dual interface for an indexed collection of name/value entries.
 * Callers read Count and pass a uint index to GetValue, SetValue, GetClass or DeleteValue, or get
 * that index first from FindValue. AddValue and AddClass add entries. The runtime forwards every
 * call to the underlying COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IxdeVik
{
    /// <summary>
    /// ComImport with this Guid makes a cast of the runtime callable wrapper query the COM object
    /// for this interface ID. No InterfaceType is given, so the interface is treated as dual, and
    /// the declaration order below must match the COM vtable order.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("FA633442-B25D-4AA9-A451-73F4221CC445")]
    public interface ICustomData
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

        /// <summary>
        /// Returns the entry at lIndex through out parameters. The name and value arrive as BSTRs,
        /// which the marshaller converts to managed strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void GetValue(
            [In] uint lIndex,
            [MarshalAs(UnmanagedType.BStr)] out string pbstrName,
            [MarshalAs(UnmanagedType.BStr)] out string pbstrValue,
            [ComAliasName("IxdeVik.CustomDataType")][Optional][DefaultParameterValue(CustomDataType.kCustomDataTypeUnknown)] out CustomDataType pType);

        /// <summary>
        /// The key is marshalled as a VARIANT, so a string or another COM-compatible object can be
        /// passed. The index comes back in plIndex for use with the index-based methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void FindValue([In][MarshalAs(UnmanagedType.Struct)] object vtNameOrClass, out uint plIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void SetValue([In] uint lIndex, [In][MarshalAs(UnmanagedType.BStr)] string bstrValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void AddValue([In][MarshalAs(UnmanagedType.Struct)] object vtNameOrClass, [In][MarshalAs(UnmanagedType.BStr)] string bstrValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICustomDataClass GetClass([In] uint lIndex);

        /// <summary>
        /// The compiler fills in omitted optional arguments at the call site, so leaving them out
        /// sends type kCustomDataTypeUser, order -1, tool type kToolTypeUnknown and the comment
        /// string "0".
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void AddClass(
            [In][MarshalAs(UnmanagedType.BStr)] string bstrName,
            [In][MarshalAs(UnmanagedType.BStr)] string bstrValue,
            [In][ComAliasName("IxdeVik.CustomDataType")] CustomDataType eType = CustomDataType.kCustomDataTypeUser,
            [In] int lOrderNo = -1,
            [In][ComAliasName("IxdeVik.ToolType")]  ToolType eToolType = ToolType.kToolTypeUnknown,
            [In][MarshalAs(UnmanagedType.BStr)] string bstrComment = "0");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void DeleteValue([In] uint lIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        void DeleteAllValues();
    }
}
