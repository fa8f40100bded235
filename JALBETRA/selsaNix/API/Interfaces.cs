/*
 * Declares COM dual interfaces through which .NET code reaches a host application's object model.
 * Callers can bind early through the vtable, or late through IDispatch using the DispIds.
 * Navigation runs from IApplication.ActiveDocument to IDocument.JoblistSet, then through
 * IJoblistSet.Joblists and IJoblists.GetItem to an IJoblist. An IJoblist yields IJob objects
 * through its Jobs collection or GetJobs, and IJob.GetTool yields an ITool. Nothing is implemented
 * here: ComImport makes the runtime wrap the host's COM objects, so the host serves every member.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


#region Base functionality

/// <summary>
/// This is the API specification to access the selsaNix Addin-Functionality.
/// It has IDispatch-interface for usage in Python, VBA or .Net
/// </summary>
namespace JALBETRA.selsaNix.API
{
	/// <summary>
	/// For a ComImport dual interface, the declaration order of members fixes the vtable slots that
	/// early-bound callers use, so members must not be reordered, inserted or removed. The Guid
	/// must equal the host's interface identifier, or casting a COM object to this interface fails.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("392236BA-016D-4C51-9B8C-E21201263FF0"), TypeLibType(4160)]
    public interface IJob
    {
        /// <summary>
        /// Late-bound clients call members by DispId, so each value must match the host's and stay
        /// unchanged, even where the numbers skip.
        /// </summary>
        [DispId(1)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(4)]
        short POFStatus
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
            get;
        }

        /// <summary>
        /// The returned interface pointer is wrapped by the runtime as an ITool, giving access to
        /// the job's tool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITool GetTool();

    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("FD1C2B80-D492-4B85-8659-E3568E365CD7"), TypeLibType(4160)]
    public interface IJoblist
    {
        [DispId(1)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(2)]
        string UUID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Jobs is a collection walked with Count and GetItem, while GetJobs below returns an array
        /// instead.
        /// </summary>
        [DispId(3)]
        IJobs Jobs
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(4)]
        short JoblistStatus
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
            get;
        }

        /// <summary>
        /// The host returns a SAFEARRAY of IDispatch pointers, which the marshaler converts into a
        /// managed IJob array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [TypeLibFunc(72)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        IJob[] GetJobs();

    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("80D71C16-6F28-4604-ACC0-5A861354BC79"), TypeLibType(4160)]
    public interface IJoblistSet
    {
        [DispId(1)]
        IJoblists Joblists
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The UUID travels as a BSTR input and nothing is returned, so a failing HRESULT surfaces
        /// only as an exception in managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Run([MarshalAs(UnmanagedType.BStr), In] string UUID);

        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so the UUIDs may
        /// arrive in any form a VARIANT can carry. The In attribute limits marshaling to the
        /// caller-to-host direction despite ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [TypeLibFunc(64)]
        void CalculateNC([MarshalAs(UnmanagedType.Struct), In] ref object UUIDs);

    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("30141A41-DA16-440F-8921-270EACE31A68"), TypeLibType(4160)]
    public interface IJoblists
    {
        /// <summary>
        /// Count and GetItem together let callers iterate the joblists, and the host decides which
        /// index range GetItem accepts.
        /// </summary>
        [DispId(1)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IJoblist GetItem([In] int item);
    }

    /// <summary>
    /// Same Count and GetItem pattern as IJoblists, but the items are IJob objects.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("6A6F28C0-A88E-4697-9CE2-1BD6542FBB94"), TypeLibType(4160)]
    public interface IJobs
    {
        [DispId(1)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IJob GetItem([In] int item);
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("80D20AAD-956E-457E-A357-231195CAF1AF"), TypeLibType(4160)]
    public interface ITool
    {
        [DispId(1)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(2)]
        string UUID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Looks a value up by property name and returns it as a BSTR string; the host defines
        /// which names exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetProperty([MarshalAs(UnmanagedType.BStr), In] string propName);
    }

    /// <summary>
    /// Root of the object graph; a caller needs an IApplication object from the host before any
    /// other interface here can be reached.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("85AB85D1-A1CF-4150-A76A-B7AA61E72FB1")]
    public interface IApplication
    {
        [DispId(1)]
        IDocument ActiveDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetProperty([MarshalAs(UnmanagedType.BStr), In] string propName);

        /// <summary>
        /// Write counterpart to GetProperty, passing both the name and the value as BSTR strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void SetProperty([MarshalAs(UnmanagedType.BStr), In] string propName, [MarshalAs(UnmanagedType.BStr), In] string propVal);

        [DispId(4)]
        IResourceMgr ResourceMgr
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("06836F92-B498-43C1-A8CD-5BF24E47BA39")]
    public interface IDocument
    {
        [DispId(2)]
        IJoblistSet JoblistSet
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetProperty([MarshalAs(UnmanagedType.BStr), In] string propName);

        /// <summary>
        /// Read-only string exposed under DispId 13.
        /// </summary>
        [DispId(13)]
        string ToolDatabaseURL
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

	/// <summary>
	/// Within these interfaces, this is reached only through IApplication.ResourceMgr.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("BA36AFE7-A97E-4CA2-BE63-865F821878F7"), TypeLibType(4160)]
    public interface IResourceMgr
    {
        [DispId(1)]
        string GlobalWorkingSpace
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

}

#endregion
