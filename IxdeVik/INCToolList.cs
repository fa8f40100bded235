/*
 * Declares a read-only COM view of a named list of NC tools, together with the program, part and
 * machine it is tied to. A caller reads ToolCount and then fetches each tool and its cutting time
 * by the same unsigned index, one call per item.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IxdeVik
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("47619C1A-1B54-41AD-94EA-B240368964E0")]
    public interface INCToolList
    {
        [DispId(1)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(2)]
        string Program
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(3)]
        string Part
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(4)]
        string Machine
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(5)]
        uint ToolCount
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get;
        }

        /// <summary>
        /// GetNCTool and GetCuttingTime take the same index, so one loop value reads both a tool
        /// and its cutting time.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        INCTool GetNCTool([In] uint idx);

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetCuttingTime([In] uint idx);
    }
}
