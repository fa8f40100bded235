/*
 * Declares the COM contract through which managed code reads and edits one NC tool held by a COM
 * object, with every member carried out by the runtime as a call through the object's runtime
 * callable wrapper. The tool exposes plain values, read-only values, its parts as further COM
 * interfaces, and methods that create or reset those parts and save, delete, revert or update it.
 * Because the interface is dual, each member is reached both by vtable slot and by dispatch id, so
 * the declared order and every DispId must stay as they are.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IxdeVik
{
    /// <summary>
    /// The Guid is the interface id used when the wrapper queries the COM object, so changing it
    /// makes every cast to this interface fail.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("A1B342AB-1A48-409C-879F-9C4726E3E413")]
    public interface INCTool
    {
        /// <summary>
        /// Late-bound callers find members by these dispatch ids, and early-bound callers by
        /// declaration order, where each accessor takes its own vtable slot; reordering members or
        /// renumbering ids breaks one kind of caller or the other.
        /// </summary>
        [DispId(1)]
        int NCNumber
        {
            // Getter and setter are declared in this order because each fills its own slot, getter
            // first.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set;
        }

        [DispId(2)]
        string ID
        {
            // Strings cross the boundary as COM BSTRs in both directions, so the marshaller
            // allocates and frees the native copy on each call.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: MarshalAs(UnmanagedType.BStr), In] set;
        }

        [DispId(3)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: MarshalAs(UnmanagedType.BStr), In] set;
        }

        [DispId(4)]
        string Comment
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: MarshalAs(UnmanagedType.BStr), In] set;
        }

        [DispId(5)]
        Guid ObjGuid
        {
            // A Guid is a value type and is passed as a plain GUID structure, with no interface
            // marshalling involved.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In] set;
        }

        [DispId(6)]
        IFolder Folder
        {
            // Unlike most part properties, Folder has a setter, so an interface pointer obtained
            // elsewhere can be assigned here.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: MarshalAs(UnmanagedType.Interface), In] set;
        }

        [DispId(7)]
        ITool Tool
        {
            // Tool, Extension, Holder and Head are get-only through this interface; they are
            // changed through the Create and Reset methods further down.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(8)]
        IExtension Extension
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(9)]
        IHolder Holder
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(10)]
        IHead Head
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(11)]
        [ComAliasName("IxdeVik.MeasurementSystem")]
        MeasurementSystem MeasurementSystem
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [return: ComAliasName("IxdeVik.MeasurementSystem")] get;
        }

        [DispId(12)]
        double CompensationLength
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In] set;
        }

        [DispId(13)]
        double UsableLength
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] [param: In] set;
        }

        [DispId(14)]
        double PresetDiameter
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] [param: In] set;
        }

        /// <summary>
        /// DispIds 15 to 18 are get-only, so a caller cannot write them through this interface.
        /// </summary>
        [DispId(15)]
        double ClearanceLength
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] get;
        }

        [DispId(16)]
        double GageLength
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(16)] get;
        }

        [DispId(17)]
        double SettingLengthZ
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(17)] get;
        }

        [DispId(18)]
        double SettingLengthX
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(18)] get;
        }

        [DispId(19)]
        [ComAliasName("IxdeVik.ReferencePoint")]
        ReferencePoint ReferencePoint
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(19)] [return: ComAliasName("IxdeVik.ReferencePoint")] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(19)] [param: In, ComAliasName("IxdeVik.ReferencePoint")] set;
        }

        [DispId(20)]
        bool IsDepotItem
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] get;
        }

        [DispId(21)]
        string DepotPath
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(21)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(22)]
        ICustomData CustomData
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(22)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(23)]
        double MaxSpindleSpeed
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(23)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(23)] [param: In] set;
        }

        [DispId(24)]
        double MaxFeedrate
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(24)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(24)] [param: In] set;
        }

        [DispId(25)]
        Guid DatabaseID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(25)] get;
        }

        [DispId(26)]
        string Adaptor
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(26)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(27)]
        string AdaptorIsoCode
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(27)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(28)]
        double CouplingRotation
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(28)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(28)] [param: In] set;
        }

        [DispId(29)]
        bool CoolantThrough
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(29)] get;
        }

        [DispId(30)]
        bool HasAdvancedCuttingProfiles
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(30)] get;
        }

        /// <summary>
        /// ToolReach can be set directly; GetToolReachInterval returns the pair of bounds to
        /// compare a new value against.
        /// </summary>
        [DispId(31)]
        double ToolReach
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(31)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(31)] [param: In] set;
        }

        /// <summary>
        /// DispIds jump from 31 to 40 here, and later to 50, 60, 70, 80 and 100; the gaps carry no
        /// members and must not be filled by renumbering existing ones.
        /// </summary>
        [DispId(40)]
        ICuttingProfiles CuttingProfiles
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(40)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(41)]
        IAdvancedCuttingProfiles AdvancedCuttingProfiles
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(41)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(42)]
        IReferencePoints ReferencePoints
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(42)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(43)]
        ITurningSetups TurningSetups
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(43)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(50)]
        bool Persistent
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(50)] get;
        }

        [DispId(51)]
        bool Changed
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(51)] get;
        }

        [DispId(52)]
        bool Invalid
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(52)] get;
        }

        /// <summary>
        /// The default of true is applied by the C# compiler at the call site, so late-bound
        /// callers must pass the argument themselves.
        /// </summary>
        [DispId(60)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHolder CreateHolder([In] bool setToDefault = true);

        /// <summary>
        /// ResetHolder, ResetHead and ResetExtension return nothing, so a caller reads Holder, Head
        /// or Extension again afterwards to see the result.
        /// </summary>
        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetHolder();

        [DispId(62)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHead CreateHead([In] bool setToDefault = true);

        [DispId(63)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetHead();

        [DispId(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IExtension CreateExtension([In] bool setToDefault = true);

        [DispId(65)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetExtension();

        /// <summary>
        /// Both bounds come back through out parameters rather than a return value, so a caller
        /// must supply two variables.
        /// </summary>
        [DispId(66)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetToolReachInterval(out double pfMinReach, out double pfMaxReach);

        /// <summary>
        /// Save, Delete and Revert report no result; a failing HRESULT reaches managed code as an
        /// exception, since the interface does not preserve signatures.
        /// </summary>
        [DispId(70)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();

        [DispId(71)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        [DispId(72)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Revert();

        [DispId(80)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDocNCTool GetDocNCTool();

        /// <summary>
        /// The version is unsigned, so a negative value cannot be passed, and any message comes
        /// back as a BSTR through the out parameter.
        /// </summary>
        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateFromVersion([In] uint ulVersion, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("0")] out string ppMsg);
    }
}
