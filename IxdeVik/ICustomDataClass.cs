/*
 * Declares the COM dual interface for a single class entry, with seven read/write properties:
 * name, scope, type, order number, tool type, an object GUID and a comment. The COM object
 * implements every accessor, not managed code. Instances come back from GetClass, FindClass or
 * AddClass on the collection interfaces, and each setter call goes straight to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IxdeVik
{
    /// <summary>
    /// The Guid is the interface ID the runtime uses when it queries the COM object. Member order
    /// below defines vtable slots, so reordering the properties would send calls to the wrong
    /// slots.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("1BAD1A6B-F966-4825-B434-C941932238DB")]
    public interface ICustomDataClass
    {
        /// <summary>
        /// The getter and setter share one DispId, as COM property get/put pairs do, so late-bound
        /// callers reach both through the same ID.
        /// </summary>
        [DispId(1)]
        string Name
        {
            // InternalCall with no body means the runtime supplies the call into the COM object.
            // The returned BSTR is converted to a managed string.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// ComAliasName only records the type library alias of the enum. The value itself is
        /// marshalled as the enum's underlying integer.
        /// </summary>
        [DispId(2)]
        [ComAliasName("IxdeVik.CustomDataScope")]
        CustomDataScope Scope
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: ComAliasName("IxdeVik.CustomDataScope")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In]
            [param: ComAliasName("IxdeVik.CustomDataScope")]
            set;
        }

        [DispId(3)]
        [ComAliasName("IxdeVik.CustomDataType")]
        CustomDataType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [return: ComAliasName("IxdeVik.CustomDataType")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: In]
            [param: ComAliasName("IxdeVik.CustomDataType")]
            set;
        }

        /// <summary>
        /// OrderNo is a signed int, unlike the unsigned counts and indexes on the collection
        /// interfaces. AddClass on ICustomData passes -1 here when no order is given.
        /// </summary>
        [DispId(4)]
        int OrderNo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In]
            set;
        }

        [DispId(5)]
        [ComAliasName("IxdeVik.ToolType")]
        ToolType ToolType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: ComAliasName("IxdeVik.ToolType")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In]
            [param: ComAliasName("IxdeVik.ToolType")]
            set;
        }

        /// <summary>
        /// System.Guid is marshalled by value as a 16-byte GUID structure in both directions.
        /// </summary>
        [DispId(6)]
        Guid ObjGuid
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In]
            set;
        }

        [DispId(7)]
        string Comment
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
