/*
 * Declares COM interop bindings for a tool database: a dispatch-only callback interface, delegates
 * that mirror its methods, a .NET event interface tied to it, the Database coclass interface, and
 * the dual IDatabase, IDialogClosedEvent and IDocNCTool interfaces. No interface member has a
 * managed body, because each is marked InternalCall with runtime code type. The CLR forwards each
 * call to the COM object, by vtable slot for dual interfaces or through IDispatch by DispId for
 * the dispatch-only one. A caller creates Database, which the CoClass attribute maps to
 * DatabaseClass, calls IDatabase members on it, and subscribes through IDatabaseEvents_Event.
 * Calls return INCTool, IDocNCTool and other interface pointers, and some methods take another
 * Database back as an argument.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IxdeVik
{
    /// <summary>
    /// The COM object calls back on this source interface. It is IDispatch-only, so the runtime
    /// routes each call by DispId rather than by slot: the DispId values must stay in step with the
    /// type library, while member order does not matter. The Pre and Post methods return a bool and
    /// a BSTR message through out parameters, which is how a sink answers the object.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("9227E4BE-A801-46E8-8615-B076D670E962")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IDatabaseEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void TransactionStarted();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void TransactionEnded(bool success);

        /// <summary>
        /// PreSave and PostSave share one parameter list: the tool, the DatabaseSaveOperation, and
        /// two outputs. C# requires the sink to assign both outputs before it returns.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PreSave([In, MarshalAs(UnmanagedType.Interface)] INCTool pNCTool, [In, ComAliasName("IxdeVik.DatabaseSaveOperation")] DatabaseSaveOperation op, out bool continueSave, [MarshalAs(UnmanagedType.BStr)] out string msg);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PostSave([In, MarshalAs(UnmanagedType.Interface)] INCTool pNCTool, [In, ComAliasName("IxdeVik.DatabaseSaveOperation")] DatabaseSaveOperation op, out bool continueSave, [MarshalAs(UnmanagedType.BStr)] out string msg);

        /// <summary>
        /// Saved and Deleted have no out parameters, so their handlers can return nothing to the
        /// COM object.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Saved([In, MarshalAs(UnmanagedType.Interface)] INCTool pNCTool, [In, ComAliasName("IxdeVik.DatabaseSaveOperation")] DatabaseSaveOperation op);

        /// <summary>
        /// PreDelete and PostDelete match the save pair except that they take no operation
        /// argument.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PreDelete([In, MarshalAs(UnmanagedType.Interface)] INCTool pNCTool, out bool continueDelete, [MarshalAs(UnmanagedType.BStr)] out string msg);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PostDelete([In, MarshalAs(UnmanagedType.Interface)] INCTool pNCTool, out bool continueDelete, [MarshalAs(UnmanagedType.BStr)] out string msg);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Deleted([In, MarshalAs(UnmanagedType.Interface)] INCTool pNCTool);
    }

    /// <summary>
    /// Each delegate copies the parameter list and marshaling attributes of one IDatabaseEvents
    /// method, so a handler can be invoked with the arguments a callback delivered. Changing a
    /// delegate without its interface method makes the two signatures disagree. ComVisible(false)
    /// keeps these managed-only types out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDatabaseEvents_DeletedEventHandler([In, MarshalAs(UnmanagedType.Interface)] INCTool pNCTool);

    [ComVisible(false)]
    public delegate void IDatabaseEvents_PostDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] INCTool pNCTool, out bool continueDelete, [MarshalAs(UnmanagedType.BStr)] out string msg);

    [ComVisible(false)]
    public delegate void IDatabaseEvents_PostSaveEventHandler([In, MarshalAs(UnmanagedType.Interface)] INCTool pNCTool, [In, ComAliasName("IxdeVik.DatabaseSaveOperation")] DatabaseSaveOperation op, out bool continueSave, [MarshalAs(UnmanagedType.BStr)] out string msg);

    [ComVisible(false)]
    public delegate void IDatabaseEvents_PreDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] INCTool pNCTool, out bool continueDelete, [MarshalAs(UnmanagedType.BStr)] out string msg);

    [ComVisible(false)]
    public delegate void IDatabaseEvents_PreSaveEventHandler([In, MarshalAs(UnmanagedType.Interface)] INCTool pNCTool, [In, ComAliasName("IxdeVik.DatabaseSaveOperation")] DatabaseSaveOperation op, out bool continueSave, [MarshalAs(UnmanagedType.BStr)] out string msg);

    [ComVisible(false)]
    public delegate void IDatabaseEvents_SavedEventHandler([In, MarshalAs(UnmanagedType.Interface)] INCTool pNCTool, [In, ComAliasName("IxdeVik.DatabaseSaveOperation")] DatabaseSaveOperation op);

    [ComVisible(false)]
    public delegate void IDatabaseEvents_TransactionEndedEventHandler(bool success);

    [ComVisible(false)]
    public delegate void IDatabaseEvents_TransactionStartedEventHandler();

    /// <summary>
    /// The .NET events of a database; DatabaseClass raises them through IDatabaseEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(IDatabaseEvents), typeof(IDatabaseEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface IDatabaseEvents_Event
    {
        /// <summary>
        /// The event names match the IDatabaseEvents methods one for one. Adding or removing a
        /// handler is routed by the runtime to the IDatabaseEvents_EventProvider named in
        /// ComEventInterface, which connects a sink to the COM object's connection point.
        /// </summary>
        event IDatabaseEvents_TransactionStartedEventHandler TransactionStarted;
        event IDatabaseEvents_TransactionEndedEventHandler TransactionEnded;
        /// <summary>
        /// A PreSave or PostSave handler receives continueSave and msg as out parameters and must
        /// set both. Those values are what the callback hands back to the COM object.
        /// </summary>
        event IDatabaseEvents_PreSaveEventHandler PreSave;
        event IDatabaseEvents_PostSaveEventHandler PostSave;
        event IDatabaseEvents_SavedEventHandler Saved;
        event IDatabaseEvents_PreDeleteEventHandler PreDelete;
        event IDatabaseEvents_PostDeleteEventHandler PostDelete;
        event IDatabaseEvents_DeletedEventHandler Deleted;
    }

    /// <summary>
    /// Coclass interface of the database: IDatabase plus its events, created as DatabaseClass.
    /// </summary>
    [ComImport]
    [Guid("E60E0F6D-7F64-4C4D-9A36-5DCB8DED77AA")]
    [CoClass(typeof(DatabaseClass))]
    public interface Database : IDatabase, IDatabaseEvents_Event
    {
    }


    /// <summary>
    /// This is the dual default interface of the database, and it shares its GUID with the Database
    /// coclass interface, so both resolve to the same IID. Because it is dual, the runtime calls
    /// through vtable slots in declaration order. Members must not be reordered, inserted or
    /// removed here, even though each also carries a DispId.
    /// </summary>
    [ComImport]
    [Guid("E60E0F6D-7F64-4C4D-9A36-5DCB8DED77AA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDatabase
    {
        /// <summary>
        /// C# cannot declare a property that takes a parameter, so this COM indexed property is
        /// exposed as an accessor method marked SpecialName. The RootFolderId argument selects
        /// which IFolder is returned.
        /// </summary>
        [DispId(24)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFolder get_RootFolder([In, ComAliasName("IxdeVik.RootFolderId")] RootFolderId RootFolderId);

        /// <summary>
        /// Nothing is returned directly; a comment BSTR, a CoolantType and a second BSTR come back
        /// through out parameters for the given number.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetCoolantInfo([In] uint no, [MarshalAs(UnmanagedType.BStr)] out string pComment, [ComAliasName("IxdeVik.CoolantType")] out CoolantType pType, [MarshalAs(UnmanagedType.BStr)] out string pTypeUiName);

        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool HasInternalCoolant([In, MarshalAs(UnmanagedType.BStr)] string bstrCoolants);

        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Supports([In, ComAliasName("IxdeVik.SupportedFeature")] SupportedFeature eSupportedFeature);

        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMaterial GetMaterial([In, MarshalAs(UnmanagedType.BStr)] string pbstrName);

        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Open([In, MarshalAs(UnmanagedType.BStr)] string bstrUrlOrPathName);

        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Close();

        /// <summary>
        /// The INCTools collection comes back through the out parameter instead of a return value.
        /// If conditionParams is omitted, the C# compiler supplies Type.Missing, which marshals as
        /// an omitted VARIANT. If condition, mmSystem or nFlags is omitted, the compiler fills in
        /// the declared defaults: an empty string, kMeasurementSystemUnknown and 3.
        /// </summary>
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetNCTools([Out][MarshalAs(UnmanagedType.Interface)] out INCTools ncTools, [In, Optional][MarshalAs(UnmanagedType.BStr)][DefaultParameterValue("")] string condition, [In, Optional, MarshalAs(UnmanagedType.Struct)] object conditionParams, [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem = MeasurementSystem.kMeasurementSystemUnknown, [In] uint nFlags = 3U);

        /// <summary>
        /// The query condition comes back through ppQueryCondition. It takes the same condition
        /// string and optional parameter VARIANT that GetNCTools and GetObjects accept.
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CreateQueryCondition([Out][MarshalAs(UnmanagedType.Interface)] out IQueryCondition ppQueryCondition, [In, MarshalAs(UnmanagedType.BStr)] string pCondition, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vtConditionParams);

        /// <summary>
        /// When arguments are omitted, the tool is created in metric, with the destination system
        /// unknown and setToDefault true. The compiler writes these defaults into each call site,
        /// so changing one here affects only code recompiled against it.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        INCTool CreateNCTool([In, ComAliasName("IxdeVik.ToolType")] ToolType toolTypeToCreate, [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem = MeasurementSystem.kMeasurementSystemMetric, [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem destMmSystem = MeasurementSystem.kMeasurementSystemUnknown, [In] bool setToDefault = true);

        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPolyline CreatePolyline([In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem = MeasurementSystem.kMeasurementSystemMetric, [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem destMmSystem = MeasurementSystem.kMeasurementSystemUnknown);

        /// <summary>
        /// LockDatabase takes no argument, while UnlockDatabase below takes an optional password
        /// BSTR.
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void LockDatabase();

        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void UnlockDatabase([In, MarshalAs(UnmanagedType.BStr)] string pPassword = "0");

        /// <summary>
        /// The runtime unpacks the returned SAFEARRAY of VT_UNKNOWN into object[], each element a
        /// runtime callable wrapper for one IUnknown. To call members on an element, a caller must
        /// cast it to a COM interface that element supports.
        /// </summary>
        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN)]
        object[] GetObjects([In, ComAliasName("IxdeVik.ObjectType")] ObjectType eObjType, [In, Optional, MarshalAs(UnmanagedType.BStr)][DefaultParameterValue("")] string condition, [In, Optional, MarshalAs(UnmanagedType.Struct)] object conditionParams, [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem = MeasurementSystem.kMeasurementSystemUnknown);

        /// <summary>
        /// src is marshaled as a VARIANT, so it may be any value the runtime can convert into one.
        /// nFlags defaults to 0 and destMmSystem to unknown, and pMsgObserver may be left out.
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN)]
        object[] Import([In, MarshalAs(UnmanagedType.Struct)] object src, [In, Optional, DefaultParameterValue(0U)] uint nFlags, [In, Optional, DefaultParameterValue(MeasurementSystem.kMeasurementSystemUnknown), ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem destMmSystem, [In, Optional, MarshalAs(UnmanagedType.Interface)] IMessageObserver pMsgObserver);

        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void EnableSynchronization([In, MarshalAs(UnmanagedType.BStr)] string pSyncId, [In] bool bSlave);

        /// <summary>
        /// DisableSynchronization takes the same pSyncId string as EnableSynchronization; bForce
        /// defaults to false when omitted.
        /// </summary>
        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DisableSynchronization([In, MarshalAs(UnmanagedType.BStr)] string pSyncId, [In] bool bForce = false);

        /// <summary>
        /// pExtObjGuid is passed by reference, so the runtime hands the COM method a pointer to the
        /// caller's Guid. ExtObjType, pExtObjPath, both measurement systems and setToDefault all
        /// carry defaults.
        /// </summary>
        [DispId(60)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDocNCTool CreateDocNCTool([In, ComAliasName("IxdeVik.ToolType")] ToolType toolTypeToCreate, [In, Optional, DefaultParameterValue(ExternalObjectType.kExternalObjectTypeUnknown), ComAliasName("IxdeVik.ExternalObjectType")] ExternalObjectType ExtObjType, [In, Optional] ref System.Guid pExtObjGuid, [In, MarshalAs(UnmanagedType.BStr)] string pExtObjPath = "0", [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem = MeasurementSystem.kMeasurementSystemMetric, [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem destMmSystem = MeasurementSystem.kMeasurementSystemUnknown, [In] bool setToDefault = true);

        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDocNCTool CreateDocNCToolFromExternalNCTool([In, MarshalAs(UnmanagedType.Interface)] INCTool pExternalNCTool, [In, ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem destMmSystem = MeasurementSystem.kMeasurementSystemUnknown);

        [DispId(62)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDocNCTool CreateDocNCToolFromXml([In, MarshalAs(UnmanagedType.BStr)] string fileOrXml, [In, Optional, DefaultParameterValue(MeasurementSystem.kMeasurementSystemUnknown), ComAliasName("IxdeVik.MeasurementSystem")] MeasurementSystem destMmSystem, [In, Optional, MarshalAs(UnmanagedType.Interface)] IMessageObserver pMsgObserver);

        [DispId(63)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void UnlinkAllDocNCTools();

        /// <summary>
        /// The argument is another Database. The same type appears as pMasterToolDb in
        /// IDocNCTool.Update, UpdateState and GetExternalObject.
        /// </summary>
        [DispId(64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void UpdateAllDocNCTools([In, MarshalAs(UnmanagedType.Interface)] Database pMasterDatabase);

        [DispId(65)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Vacuum();
    }


    /// <summary>
    /// This dual callback interface has a single method. As with the other dual interfaces, its
    /// slot layout and DispId must match the type library.
    /// </summary>
    [ComImport]
    [Guid("42C9B87D-EEF1-4BFE-BF6E-5DF67F93CF9A")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDialogClosedEvent
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnDialogClosed([In] bool success);
    }

    /// <summary>
    /// This dual interface declares read-only properties at DispIds 1 to 7, a read-write Warnings
    /// string at 8, and methods from 20 on. The gaps between DispIds do not affect dispatch. Vtable
    /// order for the dual binding follows declaration order, and each property getter and setter
    /// takes its own slot.
    /// </summary>
    [ComImport]
    [Guid("AB56F770-29C9-4540-9150-9B5F024DF137")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDocNCTool
    {
        [DispId(1)]
        [ComAliasName("IxdeVik.DocNCToolType")]
        DocNCToolType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: ComAliasName("IxdeVik.DocNCToolType")]
            get;
        }

        [DispId(2)]
        INCTool NCTool
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// ExtObjGuid is a Guid struct returned by value, so it needs no MarshalAs attribute.
        /// </summary>
        [DispId(3)]
        Guid ExtObjGuid
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(4)]
        [ComAliasName("IxdeVik.ExternalObjectType")]
        ExternalObjectType ExtObjType
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: ComAliasName("IxdeVik.ExternalObjectType")]
            get;
        }

        [DispId(5)]
        [ComAliasName("IxdeVik.DocNCToolState")]
        DocNCToolState State
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: ComAliasName("IxdeVik.DocNCToolState")]
            get;
        }

        [DispId(6)]
        string LastStateUpdate
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(7)]
        bool Locked
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Warnings is the only property here with a setter, and the setter's value is marshaled in
        /// as a BSTR.
        /// </summary>
        [DispId(8)]
        string Warnings
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Unlink();

        /// <summary>
        /// Update, UpdateState and GetExternalObject each take the master database as an argument.
        /// IxdeVik.Database is the coclass interface declared above, which is what a caller gets by
        /// creating one.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Update([In, MarshalAs(UnmanagedType.Interface)] IxdeVik.Database pMasterToolDb);

        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void UpdateState([In, MarshalAs(UnmanagedType.Interface)] IxdeVik.Database pMasterToolDb);

        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        INCTool GetExternalObject([In, MarshalAs(UnmanagedType.Interface)] IxdeVik.Database pMasterToolDb);

        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Lock();

        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Unlock();

        /// <summary>
        /// bOverwriteExisting is false when the argument is omitted; Delete and Revert take no
        /// arguments.
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Save([In] bool bOverwriteExisting = false);

        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Delete();

        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Revert();
    }
}
