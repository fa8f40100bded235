/*
 * Declares managed views of COM interfaces so .NET code can drive objects of an external COM
 * component: an NC tool editing dialog, named items such as extensions, heads and holders, and the
 * folders, geometry and files they lead to. Every interface is a ComImport declaration with no
 * bodies, so the runtime turns each call into a COM call on the object's interface pointer. On the
 * way it converts strings to BSTRs, arrays to SAFEARRAYs and interface arguments to COM pointers.
 * Objects link up through properties: Extension, Head and Holder each expose a Folder and a
 * Geometry, a Folder reaches its parent and an IFolders collection, and Geometry reaches IFile
 * objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IxdeVik
{
	/// <summary>
	/// No ComInterfaceType attribute is given, so this and every other interface here is treated as
	/// dual. Early-bound calls go through the vtable in the order members are declared, and
	/// late-bound callers use the DispId numbers, so reordering, inserting or removing members
	/// breaks early-bound calls even when the DispIds stay the same.
	/// </summary>
	[Guid("10918874-F158-4D40-8C35-2EC0EF5A8101")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IEditNCToolDlg
	{
		[DispId(1)]
		int Handle
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Set-only: the caller hands in a callback object, and the interface gives no getter to
		/// read it back.
		/// </summary>
		[DispId(2)]
		IDialogClosedEvent DialogClosedEvent
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// Both string arrays go out as SAFEARRAYs of BSTR. Callers that leave out trailing
		/// arguments send pDefaultMaterial as the string "0", nFlags as 0 and nParent as 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void Open([In][MarshalAs(UnmanagedType.Interface)] INCTool pNCTool, [In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] string[] pHiddenCuttingProfileProps, [In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] string[] pUsedMaterials, [In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string pDefaultMaterial, [In][Optional][DefaultParameterValue(0u)] uint nFlags, [In][Optional][MarshalAs(UnmanagedType.Interface)] Database pMasterDb, [In] int nParent = 0);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		bool CanClose();

		/// <summary>
		/// When the argument is omitted, the force flag is sent as false.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Close([In] bool force = false);

		/// <summary>
		/// Both arguments are in-only: the event object is marshalled as a COM interface pointer
		/// and the tip text as a BSTR.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EnableSelectGeometry([In][MarshalAs(UnmanagedType.Interface)] ISelectGeometryEvent selectGeometryEvent, [In][MarshalAs(UnmanagedType.BStr)] string toolTip);
	}
	/// <summary>
	/// Extension, Head and Holder repeat DispIds 1 to 5 and 10 for Name, Comment, ObjGuid, Folder,
	/// MeasurementSystem and Geometry. They share no base interface, so code that handles more than
	/// one of them must be written once per interface.
	/// </summary>
	[Guid("6687D161-1601-4AC1-8398-F57ED71C23A3")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IExtension
	{
		[DispId(1)]
		string Name
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(2)]
		string Comment
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(3)]
		Guid ObjGuid
		{
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(4)]
		IFolder Folder
		{
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// ComAliasName records the type-library alias of the enum. Unlike the four properties
		/// before it, this one has no setter.
		/// </summary>
		[DispId(5)]
		[ComAliasName("IxdeVik.MeasurementSystem")]
		MeasurementSystem MeasurementSystem
		{
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("IxdeVik.MeasurementSystem")]
			get;
		}

		/// <summary>
		/// The bool is passed by reference, so the result comes back by overwriting the caller's
		/// variable rather than as a return value. C# needs the variable definitely assigned before
		/// the call.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CombinedExtension(ref bool pbCombinedExtension);

		[DispId(10)]
		IGeometry Geometry
		{
			[DispId(10)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
	/// <summary>
	/// Type has no setter. SetFile is the member here that takes a FileType, and it always takes
	/// the type paired with a path.
	/// </summary>
	[Guid("5D8E8FF9-FF2B-4988-9E0C-3A98D3BF2F9C")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IFile
	{
		[DispId(1)]
		[ComAliasName("IxdeVik.FileType")]
		FileType Type
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("IxdeVik.FileType")]
			get;
		}

		/// <summary>
		/// The path goes out as a BSTR. The method returns nothing, so a failing HRESULT reaches
		/// the caller as a thrown exception.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SaveFile([In][MarshalAs(UnmanagedType.BStr)] string pPathName);

		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetFile([In][MarshalAs(UnmanagedType.BStr)] string pPathName, [ComAliasName("IxdeVik.FileType")] FileType eFileType);
	}
	/// <summary>
	/// Every member is read-only. ParentFolder and ChildFolders let a caller walk the tree up and
	/// down, and IsRootFolder can end an upward walk.
	/// </summary>
	[Guid("1C3D9195-25F7-4F39-9A23-A2222F6BE105")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IFolder
	{
		[DispId(1)]
		string Name
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(2)]
		string Comment
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(3)]
		bool IsRootFolder
		{
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(4)]
		IFolder ParentFolder
		{
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(5)]
		IFolders ChildFolders
		{
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(6)]
		int ID
		{
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
	/// <summary>
	/// Count and the GetItem index are both uint, so a uint loop counter avoids casts and
	/// signed/unsigned comparisons.
	/// </summary>
	[Guid("8DB59902-724C-4BAA-9D8A-9D8BEEDEC8A4")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IFolders
	{
		[DispId(1)]
		uint Count
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFolder GetItem([In] uint item);
	}
	/// <summary>
	/// The create and reset methods sit apart from the properties at DispIds 20 to 23. Each
	/// create/reset pair lines up with one of the PolyederFile and CadFile properties.
	/// </summary>
	[Guid("8A263AE9-CF6B-4EA2-8309-6C7592F7BFE9")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IGeometry
	{
		[DispId(1)]
		string Name
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(3)]
		bool IsActive
		{
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(4)]
		double Width
		{
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(5)]
		double Height
		{
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Polyline is the only property of this interface with a setter.
		/// </summary>
		[DispId(6)]
		IPolyline Polyline
		{
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(7)]
		IFile PolyederFile
		{
			[DispId(7)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(8)]
		IFile CadFile
		{
			[DispId(8)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Takes the path as a BSTR and the FileType by value, and returns the resulting IFile as
		/// an interface pointer.
		/// </summary>
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFile CreatePolyederFile([In][MarshalAs(UnmanagedType.BStr)] string pPathName, [In][ComAliasName("IxdeVik.FileType")] FileType eFileType);

		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetPolyederFile();

		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFile CreateCadFile([In][MarshalAs(UnmanagedType.BStr)] string pPathName, [In][ComAliasName("IxdeVik.FileType")] FileType eFileType);

		[DispId(23)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetCadFile();
	}
	/// <summary>
	/// Has the same members as IExtension apart from CombinedExtension, under its own GUID.
	/// </summary>
	[Guid("296E5C49-8FA7-4C20-A352-403A9AAA6C10")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IHead
	{
		[DispId(1)]
		string Name
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(2)]
		string Comment
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(3)]
		Guid ObjGuid
		{
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(4)]
		IFolder Folder
		{
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(5)]
		[ComAliasName("IxdeVik.MeasurementSystem")]
		MeasurementSystem MeasurementSystem
		{
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("IxdeVik.MeasurementSystem")]
			get;
		}

		[DispId(10)]
		IGeometry Geometry
		{
			[DispId(10)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
	/// <summary>
	/// Adds read-only CustomData at DispId 11 to the members it shares with IHead.
	/// </summary>
	[Guid("7A82832C-4351-44A6-A5F0-5C1D2B4FAFF0")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IHolder
	{
		[DispId(1)]
		string Name
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(2)]
		string Comment
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(3)]
		Guid ObjGuid
		{
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(4)]
		IFolder Folder
		{
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(5)]
		[ComAliasName("IxdeVik.MeasurementSystem")]
		MeasurementSystem MeasurementSystem
		{
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("IxdeVik.MeasurementSystem")]
			get;
		}

		[DispId(10)]
		IGeometry Geometry
		{
			[DispId(10)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(11)]
		ICustomData CustomData
		{
			[DispId(11)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
