/*
 * Declares the .NET view of a COM dual interface for a milling tool object. .NET code can read and
 * set its properties and call its methods either through vtable calls or through IDispatch lookups
 * by DispId. Every member is marked InternalCall and has no managed body, so each call is
 * forwarded through the runtime callable wrapper to the COM object. Strings cross as BSTRs, object
 * results as interface pointers, and enums carry their type-library alias names. DispIds fall into
 * bands: 1 to 11 plus 50, then 100 to 114, 200 to 248, the methods at 300 to 306, and a single
 * initializer at 400.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IxdeVik
{
    /// <summary>
    /// ComImport with this Guid makes the runtime treat the type as an existing COM interface with
    /// that IID. Casting a wrapper to it triggers a QueryInterface, and an object without the
    /// interface throws InvalidCastException. FDual allows both vtable and IDispatch calls. The
    /// runtime lays out this interface's slots from its own declarations only; members inherited
    /// from ITool are not placed in this vtable. The order of members here is therefore the slot
    /// order, and reordering, inserting or removing a member shifts every later slot and misroutes
    /// calls. Late-bound callers depend on the DispId values instead, so those must not change
    /// either.
    /// </summary>
    [ComImport, Guid("C9AA546A-7A00-4049-8165-038BD6DE0B44"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMillingTool : ITool
    {
        /// <summary>
        /// ComAliasName only records the type-library alias and does not change marshaling. The
        /// value crosses as the enum's underlying integer, so a number with no matching enum member
        /// arrives as an undefined enum value rather than raising an error. There is no setter, so
        /// the tool type cannot be changed through this interface.
        /// </summary>
        [DispId(1), ComAliasName("IxdeVik.ToolType")]
        ToolType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: ComAliasName("IxdeVik.ToolType")] get; }

        /// <summary>
        /// Both accessors marshal the string as a BSTR. [In] on the setter marks the value as
        /// one-way, caller to object, so nothing written back by the COM side is copied into the
        /// managed string.
        /// </summary>
        [DispId(2)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(3)]
        string Comment { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Guid is a blittable 16-byte structure, so it needs no MarshalAs and passes by value in
        /// both directions.
        /// </summary>
        [DispId(4)]
        Guid ObjGuid { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }

        /// <summary>
        /// Get and set both pass a COM interface pointer. A get returns a wrapped COM object. A set
        /// hands the object to the COM side, so the value must be a COM object or a managed object
        /// exposed to COM as IFolder.
        /// </summary>
        [DispId(5)]
        IFolder Folder { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(6)]
        string CuttingMaterial { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Unlike SpindleDirection just below, this enum has only a getter, so the measurement
        /// system cannot be switched through this interface.
        /// </summary>
        [DispId(7), ComAliasName("IxdeVik.MeasurementSystem")]
        MeasurementSystem MeasurementSystem { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [return: ComAliasName("IxdeVik.MeasurementSystem")] get; }

        [DispId(8), ComAliasName("IxdeVik.SpindleDirection")]
        SpindleDirection SpindleDirection { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [return: ComAliasName("IxdeVik.SpindleDirection")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In, ComAliasName("IxdeVik.SpindleDirection")] set; }

        [DispId(9)]
        double Length { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In] set; }

        /// <summary>
        /// With no setter, the CustomData object reference itself cannot be replaced through this
        /// interface.
        /// </summary>
        [DispId(10)]
        ICustomData CustomData { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(11)]
        string ToolClass { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Takes no arguments and returns nothing. As with every member here, a failing HRESULT
        /// from the COM object reaches .NET callers as an exception, because none of these methods
        /// uses PreserveSig.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        void Update();

        /// <summary>
        /// Both parametric accessors here return IPolyline and have no setter. They differ from
        /// FreeTipGeometry and FreeShaftGeometry below, which return IGeometry.
        /// </summary>
        [DispId(100)]
        IPolyline ParametricTip { [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(101)]
        IPolyline ParametricShaft { [MethodImpl(MethodImplOptions.InternalCall), DispId(101)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// FreeTipGeometry and FreeShaftGeometry have no setters. The interface instead offers the
        /// Create and Reset method pairs at DispIds 300 to 303.
        /// </summary>
        [DispId(102)]
        IGeometry FreeTipGeometry { [MethodImpl(MethodImplOptions.InternalCall), DispId(102)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(103)]
        IGeometry FreeShaftGeometry { [MethodImpl(MethodImplOptions.InternalCall), DispId(103)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// CuttingEdges is the only numeric property in this band that is a 32-bit int rather than
        /// a double. A setter call with a fractional count will not compile without an explicit
        /// cast, which truncates toward zero.
        /// </summary>
        [DispId(104)]
        int CuttingEdges { [MethodImpl(MethodImplOptions.InternalCall), DispId(104)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(104)] [param: In] set; }

        [DispId(105)]
        double CuttingLength { [MethodImpl(MethodImplOptions.InternalCall), DispId(105)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(105)] [param: In] set; }

        [DispId(106), ComAliasName("IxdeVik.ToolShaftType")]
        ToolShaftType ShaftType { [MethodImpl(MethodImplOptions.InternalCall), DispId(106)] [return: ComAliasName("IxdeVik.ToolShaftType")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(106)] [param: In, ComAliasName("IxdeVik.ToolShaftType")] set; }

        [DispId(107)]
        double ShaftDiameter { [MethodImpl(MethodImplOptions.InternalCall), DispId(107)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(107)] [param: In] set; }

        [DispId(108), ComAliasName("IxdeVik.ToolShaftChamferDefinition")]
        ToolShaftChamferDefinition ShaftChamferDefinition { [MethodImpl(MethodImplOptions.InternalCall), DispId(108)] [return: ComAliasName("IxdeVik.ToolShaftChamferDefinition")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(108)] [param: In, ComAliasName("IxdeVik.ToolShaftChamferDefinition")] set; }

        [DispId(109)]
        double ShaftChamferLength { [MethodImpl(MethodImplOptions.InternalCall), DispId(109)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(109)] [param: In] set; }

        [DispId(110)]
        double ShaftChamferEndPos { [MethodImpl(MethodImplOptions.InternalCall), DispId(110)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(110)] [param: In] set; }

        [DispId(111)]
        double ShaftChamferAngle { [MethodImpl(MethodImplOptions.InternalCall), DispId(111)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(111)] [param: In] set; }

        [DispId(112)]
        double Diameter { [MethodImpl(MethodImplOptions.InternalCall), DispId(112)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(112)] [param: In] set; }

        [DispId(113)]
        double TipLength { [MethodImpl(MethodImplOptions.InternalCall), DispId(113)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(113)] [param: In] set; }

        [DispId(114)]
        double BreakThroughLength { [MethodImpl(MethodImplOptions.InternalCall), DispId(114)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(114)] [param: In] set; }

        /// <summary>
        /// DispIds jump from 114 to 200 here. IDispatch callers look members up by these numbers,
        /// so the gap must be kept as it is, and new members must not reuse existing IDs.
        /// </summary>
        [DispId(200)]
        double CoreDiameter { [MethodImpl(MethodImplOptions.InternalCall), DispId(200)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(200)] [param: In] set; }

        [DispId(201)]
        double CoreHeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(201)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(201)] [param: In] set; }

        /// <summary>
        /// With no MarshalAs attribute, a bool on a COM interface method marshals as a
        /// VARIANT_BOOL, so the COM side sees -1 for true and 0 for false. Every bool property in
        /// this interface follows that rule.
        /// </summary>
        [DispId(202)]
        bool CollarEnabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(202)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(202)] [param: In] set; }

        [DispId(203)]
        bool Tapered { [MethodImpl(MethodImplOptions.InternalCall), DispId(203)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(203)] [param: In] set; }

        [DispId(204)]
        double TaperAngle { [MethodImpl(MethodImplOptions.InternalCall), DispId(204)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(204)] [param: In] set; }

        [DispId(205)]
        bool Chamfered { [MethodImpl(MethodImplOptions.InternalCall), DispId(205)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(205)] [param: In] set; }

        [DispId(206)]
        double ChamferHeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(206)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(206)] [param: In] set; }

        [DispId(207)]
        double CornerRadius { [MethodImpl(MethodImplOptions.InternalCall), DispId(207)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(207)] [param: In] set; }

        [DispId(208)]
        double TipDiameter { [MethodImpl(MethodImplOptions.InternalCall), DispId(208)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(208)] [param: In] set; }

        [DispId(209)]
        double TipAngle { [MethodImpl(MethodImplOptions.InternalCall), DispId(209)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(209)] [param: In] set; }

        [DispId(210)]
        double DiscHeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(210)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(210)] [param: In] set; }

        [DispId(211), ComAliasName("IxdeVik.ToolTipType")]
        ToolTipType TipType { [MethodImpl(MethodImplOptions.InternalCall), DispId(211)] [return: ComAliasName("IxdeVik.ToolTipType")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(211)] [param: In, ComAliasName("IxdeVik.ToolTipType")] set; }

        [DispId(212)]
        double BarrelHeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(212)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(212)] [param: In] set; }

        [DispId(213)]
        double BarrelRadius { [MethodImpl(MethodImplOptions.InternalCall), DispId(213)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(213)] [param: In] set; }

        [DispId(214)]
        double BarrelTaperAngle { [MethodImpl(MethodImplOptions.InternalCall), DispId(214)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(214)] [param: In] set; }

        [DispId(215)]
        double BaseDiameter { [MethodImpl(MethodImplOptions.InternalCall), DispId(215)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(215)] [param: In] set; }

        [DispId(216)]
        double BaseCornerRadius { [MethodImpl(MethodImplOptions.InternalCall), DispId(216)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(216)] [param: In] set; }

        /// <summary>
        /// CenterHeight has only a getter. The one place in this interface that takes a
        /// CenterHeight value as input is the last parameter of
        /// InitGeneralBarrelToolFromOldParameters.
        /// </summary>
        [DispId(217)]
        double CenterHeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(217)] get; }

        [DispId(218)]
        double LensRadius { [MethodImpl(MethodImplOptions.InternalCall), DispId(218)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(218)] [param: In] set; }

        [DispId(219)]
        double ChamferAngle { [MethodImpl(MethodImplOptions.InternalCall), DispId(219)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(219)] [param: In] set; }

        [DispId(220)]
        double NominalDiameter { [MethodImpl(MethodImplOptions.InternalCall), DispId(220)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(220)] [param: In] set; }

        [DispId(221)]
        double Pitch { [MethodImpl(MethodImplOptions.InternalCall), DispId(221)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(221)] [param: In] set; }

        [DispId(222)]
        double LeadInLength { [MethodImpl(MethodImplOptions.InternalCall), DispId(222)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(222)] [param: In] set; }

        /// <summary>
        /// NoTipLength is get-only, and no member of this interface takes it as an argument, so
        /// .NET callers can only read it.
        /// </summary>
        [DispId(223)]
        double NoTipLength { [MethodImpl(MethodImplOptions.InternalCall), DispId(223)] get; }

        [DispId(224)]
        double LeadInDiameter { [MethodImpl(MethodImplOptions.InternalCall), DispId(224)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(224)] [param: In] set; }

        [DispId(225)]
        double BackAngle { [MethodImpl(MethodImplOptions.InternalCall), DispId(225)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(225)] [param: In] set; }

        [DispId(226)]
        double MinorThreadDiameter { [MethodImpl(MethodImplOptions.InternalCall), DispId(226)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(226)] [param: In] set; }

        [DispId(227)]
        double MinDrillDiameter { [MethodImpl(MethodImplOptions.InternalCall), DispId(227)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(227)] [param: In] set; }

        [DispId(228)]
        double MaxDrillDiameter { [MethodImpl(MethodImplOptions.InternalCall), DispId(228)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(228)] [param: In] set; }

        [DispId(229), ComAliasName("IxdeVik.ToolCornerType")]
        ToolCornerType UpperCornerType { [MethodImpl(MethodImplOptions.InternalCall), DispId(229)] [return: ComAliasName("IxdeVik.ToolCornerType")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(229)] [param: In, ComAliasName("IxdeVik.ToolCornerType")] set; }

        [DispId(230)]
        double UpperChamferAngle { [MethodImpl(MethodImplOptions.InternalCall), DispId(230)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(230)] [param: In] set; }

        [DispId(231)]
        double UpperChamferHeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(231)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(231)] [param: In] set; }

        [DispId(232)]
        double UpperCornerRadius { [MethodImpl(MethodImplOptions.InternalCall), DispId(232)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(232)] [param: In] set; }

        [DispId(233), ComAliasName("IxdeVik.ToolCornerType")]
        ToolCornerType LowerCornerType { [MethodImpl(MethodImplOptions.InternalCall), DispId(233)] [return: ComAliasName("IxdeVik.ToolCornerType")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(233)] [param: In, ComAliasName("IxdeVik.ToolCornerType")] set; }

        [DispId(234)]
        double LowerChamferAngle { [MethodImpl(MethodImplOptions.InternalCall), DispId(234)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(234)] [param: In] set; }

        [DispId(235)]
        double LowerChamferHeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(235)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(235)] [param: In] set; }

        [DispId(236)]
        double LowerCornerRadius { [MethodImpl(MethodImplOptions.InternalCall), DispId(236)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(236)] [param: In] set; }

        [DispId(237)]
        double ProbeFeedrate { [MethodImpl(MethodImplOptions.InternalCall), DispId(237)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(237)] [param: In] set; }

        [DispId(238)]
        double ProbeSpindleSpeed { [MethodImpl(MethodImplOptions.InternalCall), DispId(238)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(238)] [param: In] set; }

        [DispId(239)]
        double GrindingHeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(239)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(239)] [param: In] set; }

        [DispId(240), ComAliasName("IxdeVik.ToolChamferDefMode")]
        ToolChamferDefMode LowerChamferDefMode { [MethodImpl(MethodImplOptions.InternalCall), DispId(240)] [return: ComAliasName("IxdeVik.ToolChamferDefMode")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(240)] [param: In, ComAliasName("IxdeVik.ToolChamferDefMode")] set; }

        [DispId(241)]
        double LowerChamferWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(241)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(241)] [param: In] set; }

        /// <summary>
        /// IsoFit is the only string in this band and crosses as a BSTR like Name and Comment. The
        /// two fit tolerances that follow are plain doubles.
        /// </summary>
        [DispId(242)]
        string IsoFit { [MethodImpl(MethodImplOptions.InternalCall), DispId(242)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(242)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(243)]
        double UpperFitTolerance { [MethodImpl(MethodImplOptions.InternalCall), DispId(243)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(243)] [param: In] set; }

        [DispId(244)]
        double LowerFitTolerance { [MethodImpl(MethodImplOptions.InternalCall), DispId(244)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(244)] [param: In] set; }

        [DispId(245)]
        bool AllowPlunge { [MethodImpl(MethodImplOptions.InternalCall), DispId(245)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(245)] [param: In] set; }

        /// <summary>
        /// CuttingDiameter is read-only here, while Diameter and NominalDiameter above have
        /// setters.
        /// </summary>
        [DispId(246)]
        double CuttingDiameter { [MethodImpl(MethodImplOptions.InternalCall), DispId(246)] get; }

        /// <summary>
        /// BodyGeometry and InsertGeometry are get-only and each has a matching Create method at
        /// DispIds 305 and 306.
        /// </summary>
        [DispId(247)]
        IGeometry BodyGeometry { [MethodImpl(MethodImplOptions.InternalCall), DispId(247)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(248)]
        IGeometry InsertGeometry { [MethodImpl(MethodImplOptions.InternalCall), DispId(248)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Returns a new IGeometry through an interface pointer. The FreeTipGeometry property
        /// cannot be assigned, so this method and ResetFreeTipGeometry are the only members here
        /// that name the free tip geometry as their subject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(300)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeometry CreateFreeTipGeometry();

        /// <summary>
        /// Takes no arguments and returns nothing; any error surfaces as an exception translated
        /// from the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(301)]
        void ResetFreeTipGeometry();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(302)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeometry CreateFreeShaftGeometry();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(303)]
        void ResetFreeShaftGeometry();

        /// <summary>
        /// The default of true is written into the call by the C# compiler when a caller omits the
        /// argument. An explicit false must be passed to get the other behaviour, and late-bound
        /// callers that leave it out rely on the COM object's own default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(304)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPolyline GetToolContour([In] bool preferFreeTip = true);

        /// <summary>
        /// Creates body geometry; the matching read-only property is BodyGeometry at DispId 247.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(305)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeometry CreateBodyGeometry();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(306)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeometry CreateInsertGeometry();

        /// <summary>
        /// The seven doubles are positional and all [In], so nothing is written back to the caller.
        /// The order is toolDiameter, TipDiameter, TipLength, CornerRadius, BarrelHeight,
        /// BarrelRadius, CenterHeight, and swapping two values compiles silently because every
        /// parameter has the same type. Six of the parameter names match properties of this
        /// interface, but nothing in this declaration ties the arguments to those properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(400)]
        void InitGeneralBarrelToolFromOldParameters([In] double toolDiameter, [In] double TipDiameter, [In] double TipLength, [In] double CornerRadius, [In] double BarrelHeight, [In] double BarrelRadius, [In] double CenterHeight);
    }
}
