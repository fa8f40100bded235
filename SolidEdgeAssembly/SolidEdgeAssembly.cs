/*
 * Declares the COM interfaces that give managed code access to an assembly document's occurrences,
 * coordinate systems and highlight sets. Each interface is dispatch-only, so every member call
 * goes through IDispatch by DispId rather than by vtable slot. A typical path reads
 * AssemblyDocument.Occurrences, then counts or indexes it to get an Occurrence, which leads to
 * that occurrence's document or back up to the top-level assembly.
 */
namespace SolidEdgeAssembly
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// TypeIdentifier makes the runtime treat this as equivalent to any embedded type with the same
    /// GUID, so the GUID and every DispId must stay identical to the COM server's.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("00C6BF00-483B-11CE-951A-08003601BE52"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface AssemblyDocument
    {
        [DispId(0x4d)]
        SolidEdgeFramework.HighlightSets HighlightSets { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x4d)] get; }
        /// <summary>
        /// The entity is passed as a VARIANT, and the result comes back as a plain object because
        /// it is marshaled as IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x26)] [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateReference([MarshalAs(UnmanagedType.Interface), In] Occurrence Occurrence, [MarshalAs(UnmanagedType.Struct), In] object Entity);
        [DispId(0x4006)]
        Occurrences Occurrences { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x4006)] get; }
        [DispId(0x6005)]
        SolidEdgePart.CoordinateSystems CoordinateSystems { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x6005)] get; }
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier, Guid("600251C5-E2F4-11D2-BED3-080036B4D502")]
    public interface Occurrence
    {
        /// <summary>
        /// Typed as object because it is marshaled as IDispatch; callers cast it to the interface
        /// they expect.
        /// </summary>
        [DispId(7)]
        object PartDocument { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(7)] get; }
        [DispId(0x29)]
        SolidEdgeAssembly.AssemblyDocument TopLevelDocument { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x29)] get; }
    }

    /// <summary>
    /// Inheriting IEnumerable allows foreach over the collection, and DefaultMember marks Item as
    /// the default for late-bound callers.
    /// </summary>
    [ComImport, TypeIdentifier, DefaultMember("Item"), Guid("7AD88CC9-E2F4-11D2-BED3-080036B4D502"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Occurrences : IEnumerable
    {
        [DispId(3)]
        int Count { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] get; }
        /// <summary>
        /// DispId 0 is the dispatch default member, and the index is marshaled as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)]
        Occurrence Item([MarshalAs(UnmanagedType.Struct), In] object Index);
    }

    [ComImport, TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("C32A477B-8C85-11D3-9737-0060973828B5")]
    public interface SubOccurrence
    {
        [DispId(4)]
        object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(5)]
        SolidEdgeAssembly.AssemblyDocument TopLevelDocument { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(5)] get; }
        /// <summary>
        /// Unlike Parent, which returns an untyped IDispatch object, this returns a typed
        /// Occurrence interface.
        /// </summary>
        [DispId(0x1b)]
        SolidEdgeAssembly.Occurrence ThisAsOccurrence { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b)] get; }
    }
}
