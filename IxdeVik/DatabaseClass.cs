#pragma warning disable CS1591

namespace IxdeVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    
    /// <summary>
    /// Class implementing IxdeVik.Database
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [GuidAttribute("B8F78548-AA18-4E8A-B5FC-07CD287637E6")]
    [ComSourceInterfacesAttribute("IxdeVik.IDatabaseEvents\0\0")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComImportAttribute()]
    public class DatabaseClass : IDatabase, Database, IDatabaseEvents_Event
    {
        
        // Methods
        [DispIdAttribute(24)]
        [SpecialNameAttribute()]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual IFolder get_RootFolder([InAttribute()] [ComAliasNameAttribute("IxdeVik.RootFolderId")] RootFolderId RootFolderId);
        
        /// <summary>
        /// All three results come back through out parameters, two BSTRs and a CoolantType enum, so
        /// there is no return value.
        /// </summary>
        [DispIdAttribute(25)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual void GetCoolantInfo([InAttribute()] uint no, [OutAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] out  string pComment, [ComAliasNameAttribute("IxdeVik.CoolantType")] out CoolantType pType, [OutAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] out  string pTypeUiName);
        
        /// <summary>
        /// Takes the coolant list as one string and returns the component's bool answer unchanged.
        /// </summary>
        [DispIdAttribute(26)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual bool HasInternalCoolant([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string bstrCoolants);
        
        /// <summary>
        /// Takes a single SupportedFeature value and returns the component's bool answer as it is.
        /// </summary>
        [DispIdAttribute(30)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual bool Supports([InAttribute()] [ComAliasNameAttribute("IxdeVik.SupportedFeature")] SupportedFeature eSupportedFeature);
        
        /// <summary>
        /// Looks up by name; the IMaterial comes back as an interface pointer, and what is returned
        /// for an unknown name is up to the component.
        /// </summary>
        [DispIdAttribute(31)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual IMaterial GetMaterial([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string pbstrName);
        
        /// <summary>
        /// Returns void, so a failing HRESULT, turned into an exception by the runtime, is the only
        /// sign that opening failed.
        /// </summary>
        [DispIdAttribute(40)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual void Open([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string bstrUrlOrPathName);
        
        /// <summary>
        /// Takes no arguments and returns nothing; like Open, failure shows only as an exception.
        /// </summary>
        [DispIdAttribute(41)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual void Close();
        
        /// <summary>
        /// The tool collection comes back through the out parameter. condition defaults to an empty
        /// string, unlike the "0" defaults of UnlockDatabase and CreateDocNCTool; nFlags defaults
        /// to 3u, and conditionParams, sent as a VARIANT, becomes Type.Missing when left out.
        /// </summary>
        [DispIdAttribute(42)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual void GetNCTools([MarshalAsAttribute(UnmanagedType.Interface)] out INCTools ncTools, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute("")] [MarshalAsAttribute(UnmanagedType.BStr)] string condition, [InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object conditionParams, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(MeasurementSystem.kMeasurementSystemUnknown)] [ComAliasNameAttribute("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(3u)] uint nFlags);
        
        /// <summary>
        /// ppQueryCondition is filled through an out parameter; the condition text is required,
        /// while vtConditionParams is optional and travels as a VARIANT.
        /// </summary>
        [DispIdAttribute(43)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual void CreateQueryCondition([MarshalAsAttribute(UnmanagedType.Interface)] out IQueryCondition ppQueryCondition, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string pCondition, [InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object vtConditionParams);
        
        /// <summary>
        /// Only the tool type is required: mmSystem defaults to kMeasurementSystemMetric,
        /// destMmSystem to kMeasurementSystemUnknown and setToDefault to true, so CreateNCTool(t)
        /// is the same as CreateNCTool(t, Metric, Unknown, true).
        /// </summary>
        [DispIdAttribute(44)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual INCTool CreateNCTool([InAttribute()] [ComAliasNameAttribute("IxdeVik.ToolType")] ToolType toolTypeToCreate, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(MeasurementSystem.kMeasurementSystemMetric)] [ComAliasNameAttribute("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(MeasurementSystem.kMeasurementSystemUnknown)] [ComAliasNameAttribute("IxdeVik.MeasurementSystem")] MeasurementSystem destMmSystem, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool setToDefault);
        
        /// <summary>
        /// Uses the same pair of measurement-system defaults as CreateNCTool, so it can be called
        /// with no arguments.
        /// </summary>
        [DispIdAttribute(45)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual IPolyline CreatePolyline([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(MeasurementSystem.kMeasurementSystemMetric)] [ComAliasNameAttribute("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(MeasurementSystem.kMeasurementSystemUnknown)] [ComAliasNameAttribute("IxdeVik.MeasurementSystem")] MeasurementSystem destMmSystem);
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [DispIdAttribute(46)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual void LockDatabase();
        
        /// <summary>
        /// The password is optional and defaults to the literal text "0".
        /// </summary>
        [DispIdAttribute(47)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual void UnlockDatabase([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute("0")] [MarshalAsAttribute(UnmanagedType.BStr)] string pPassword);
        
        /// <summary>
        /// The SAFEARRAY of IUnknown arrives as object[], each element a COM wrapper to be cast
        /// before use; condition defaults to an empty string as in GetNCTools, and conditionParams
        /// to Type.Missing.
        /// </summary>
        [DispIdAttribute(48)]
        [return: MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual object[] GetObjects([InAttribute()] [ComAliasNameAttribute("IxdeVik.ObjectType")] ObjectType eObjType, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute("")] [MarshalAsAttribute(UnmanagedType.BStr)] string condition, [InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object conditionParams, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(MeasurementSystem.kMeasurementSystemUnknown)] [ComAliasNameAttribute("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem);
        
        /// <summary>
        /// Differs from the application-level Import in taking no database argument and an optional
        /// IMessageObserver, which is null when left out; destMmSystem defaults to
        /// kMeasurementSystemUnknown.
        /// </summary>
        [DispIdAttribute(49)]
        [return: MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual object[] Import([InAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object src, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(0u)] uint nFlags, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(MeasurementSystem.kMeasurementSystemUnknown)] [ComAliasNameAttribute("IxdeVik.MeasurementSystem")] MeasurementSystem destMmSystem, [InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] IMessageObserver pMsgObserver);
        
        /// <summary>
        /// Both arguments are required, pSyncId as a BSTR.
        /// </summary>
        [DispIdAttribute(50)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual void EnableSynchronization([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string pSyncId, [InAttribute()] bool bSlave);
        
        /// <summary>
        /// bForce is optional and defaults to false, so a call with only pSyncId sends false.
        /// </summary>
        [DispIdAttribute(51)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual void DisableSynchronization([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string pSyncId, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(false)] bool bForce);
        
        /// <summary>
        /// Only toolTypeToCreate is required; pExtObjGuid is declared as an optional ref Guid, and
        /// the remaining options default, in order, to kExternalObjectTypeUnknown, the text "0",
        /// Metric, Unknown and true.
        /// </summary>
        [DispIdAttribute(60)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual IDocNCTool CreateDocNCTool([InAttribute()] [ComAliasNameAttribute("IxdeVik.ToolType")] ToolType toolTypeToCreate, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(ExternalObjectType.kExternalObjectTypeUnknown)] [ComAliasNameAttribute("IxdeVik.ExternalObjectType")] ExternalObjectType ExtObjType, [InAttribute()] [OptionalAttribute()] ref System.Guid pExtObjGuid, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute("0")] [MarshalAsAttribute(UnmanagedType.BStr)] string pExtObjPath, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(MeasurementSystem.kMeasurementSystemMetric)] [ComAliasNameAttribute("IxdeVik.MeasurementSystem")] MeasurementSystem mmSystem, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(MeasurementSystem.kMeasurementSystemUnknown)] [ComAliasNameAttribute("IxdeVik.MeasurementSystem")] MeasurementSystem destMmSystem, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(true)] bool setToDefault);
        
        /// <summary>
        /// Takes an existing INCTool and returns an IDocNCTool; only destMmSystem is optional.
        /// </summary>
        [DispIdAttribute(61)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual IDocNCTool CreateDocNCToolFromExternalNCTool([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] INCTool pExternalNCTool, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(MeasurementSystem.kMeasurementSystemUnknown)] [ComAliasNameAttribute("IxdeVik.MeasurementSystem")] MeasurementSystem destMmSystem);
        
        /// <summary>
        /// The one string parameter is fileOrXml; destMmSystem and pMsgObserver are optional, the
        /// observer being null when left out.
        /// </summary>
        [DispIdAttribute(62)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual IDocNCTool CreateDocNCToolFromXml([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string fileOrXml, [InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(MeasurementSystem.kMeasurementSystemUnknown)] [ComAliasNameAttribute("IxdeVik.MeasurementSystem")] MeasurementSystem destMmSystem, [InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] IMessageObserver pMsgObserver);
        
        /// <summary>
        /// Takes no arguments and returns nothing; failure reaches the caller only as an exception.
        /// </summary>
        [DispIdAttribute(63)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual void UnlinkAllDocNCTools();
        
        /// <summary>
        /// pMasterDatabase is required here, unlike the optional master database of the
        /// application's CreateDatabase.
        /// </summary>
        [DispIdAttribute(64)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual void UpdateAllDocNCTools([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] Database pMasterDatabase);
        
        /// <summary>
        /// Like UnlinkAllDocNCTools, this takes no arguments and returns no value.
        /// </summary>
        [DispIdAttribute(65)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern public virtual void Vacuum();
        
        // Events
        extern public virtual event IDatabaseEvents_TransactionStartedEventHandler TransactionStarted;
        /// <summary>
        /// Like TransactionStarted, this event has no DispId and no accessor bodies; adding or
        /// removing a handler goes through IDatabaseEvents_Event, which links it to the component's
        /// IDatabaseEvents source.
        /// </summary>
        extern public virtual event IDatabaseEvents_TransactionEndedEventHandler TransactionEnded;
        extern public virtual event IDatabaseEvents_PreSaveEventHandler PreSave;
        /// <summary>
        /// PostSave and Saved are separate events with their own delegate types, so a handler on
        /// one does not receive the other.
        /// </summary>
        extern public virtual event IDatabaseEvents_PostSaveEventHandler PostSave;
        extern public virtual event IDatabaseEvents_SavedEventHandler Saved;
        extern public virtual event IDatabaseEvents_PreDeleteEventHandler PreDelete;
        extern public virtual event IDatabaseEvents_PostDeleteEventHandler PostDelete;
        /// <summary>
        /// Deleted is the last of the eight events; each delegate type fixes its handler's
        /// signature.
        /// </summary>
        extern public virtual event IDatabaseEvents_DeletedEventHandler Deleted;
    }
}
