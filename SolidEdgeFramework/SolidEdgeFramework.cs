/*
 * Declares COM interop types through which managed code drives an external COM server: interfaces
 * for documents, windows, views, selection and unit collections, references and two kinds of 2D
 * geometry, plus enums whose integer values cross the boundary. None of these types holds state or
 * code of its own; each member call is forwarded to the COM object behind the interface. Most
 * interfaces are dispinterfaces, called through IDispatch and located by DispId, while
 * ISolidEdgeBarEx2 binds by vtable slot. Window hands back its View directly, whereas Parent and
 * Item members return untyped IDispatch objects that callers cast to these interfaces.
 * TypeIdentifier makes the runtime treat each type as equivalent to a same-identity type in other
 * assemblies, so GUIDs, DispIds, names and numeric values must stay exactly as written.
 */
namespace SolidEdgeFramework
{
    /// <summary>
    /// InterfaceType 1 makes this an IUnknown-based interface, so calls bind by vtable slot in
    /// declaration order rather than by DispId. Reordering or inserting members shifts the slots
    /// and calls a different server method. The runtime does not merge a base interface's slots
    /// into a derived COM interface, which is why the base members are redeclared here with new.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("B7156F1B-03D6-45C1-A923-C461472D843A")]
    [System.Runtime.InteropServices.InterfaceType((short)(1))]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface ISolidEdgeBarEx2 : ISolidEdgeBarEx
    {
        /// <summary>
        /// PreserveSig is absent, so a failure HRESULT from the server is thrown as an exception
        /// rather than returned. hWnd travels as a 32-bit int, and theDocument is handed to the
        /// server as an IDispatch pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void RemovePage([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theDocument, [System.Runtime.InteropServices.In()] int hWnd, [System.Runtime.InteropServices.In()] int nOptions);

        /// <summary>
        /// With no PreserveSig, the int result is the server's retval value surfaced by the
        /// runtime. The last three parameters are optional VARIANTs: a C# caller may omit them, and
        /// the compiler then passes Type.Missing, which reaches the server as a not-supplied
        /// argument. ResourceFilename has no In attribute, but as a by-value BStr it is still only
        /// sent to the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new int AddPageEx2([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theDocument, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ResourceFilename, [System.Runtime.InteropServices.In()] int Index, [System.Runtime.InteropServices.In()] int nBitmapID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Tooltip, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Title, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Caption, [System.Runtime.InteropServices.In()] int nOptions, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Direction, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object InitialWidth, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object InitialHeight);
    }

    /// <summary>
    /// Each value is a single bit (1 through 1024, then 16384 and 32768), so values can be OR-ed
    /// together. For example, igKeyPointStart | igKeyPointEnd = 3. The enum has no Flags attribute,
    /// so ToString on such a combination prints "3" rather than the names. Test a bit with (value
    /// &amp; igKeyPointCenter) != 0 rather than with ==.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("8a7efa3a-f000-11d1-bdfc-080036b4d502", "SolidEdgeFramework.KeyPointType")]
    public enum KeyPointType
    {

        igKeyPointStart = 1,

        igKeyPointEnd = 2,

        igKeyPointCenter = 4,

        igKeyPointMajorAxis = 8,

        igKeyPointMinorAxis = 16,

        igKeyPointMiddle = 32,

        igKeyPointPointOnly = 64,

        igKeyPointHorizontalSilhouette = 128,

        igKeyPointVerticalSilhouette = 256,

        igKeyPointInteriorNode = 512,

        igKeyPointInteriorPole = 1024,

        /// <summary>
        /// The bits 2048, 4096 and 8192 have no name here, yet values carrying them still convert
        /// to this enum, since a C# enum accepts any int of its underlying type.
        /// </summary>
        igKeyPointNonDefining = 16384,

        igKeyPointCallback = 32768,
    }

    /// <summary>
    /// InterfaceType 2 makes this a dispinterface, so every member call goes through IDispatch with
    /// the member's DispId. The DispIds must match the server; declaration order does not matter.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("8FF2DD02-19B3-11D1-AEAF-08003616CE02")]
    [System.Runtime.InteropServices.InterfaceType((short)2)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface Reference
    {
        /// <summary>
        /// Comes back as an IDispatch object. Casting it to an interface performs a QueryInterface
        /// for that interface's Guid and throws InvalidCastException if the object does not support
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        object Object
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(5)]
        object Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The array is marshalled in and out by reference as a SAFEARRAY. The caller passes a
        /// System.Array variable and reads the values from that variable after the call, because a
        /// ref parameter lets the server hand back a different array than the one supplied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        void GetMatrix([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref System.Array Matrix);
    }

    /// <summary>
    /// Numbered from 1 with no zero member, so default(SeButtonStyle) is 0 and matches no name. An
    /// uninitialised field of this type therefore carries an unnamed value unless it is set
    /// explicitly.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("8a7efa3a-f000-11d1-bdfc-080036b4d502", "SolidEdgeFramework.SeButtonStyle")]
    public enum SeButtonStyle
    {

        seButtonAutomatic = 1,

        seButtonCaption = 2,

        seButtonIcon = 3,

        seButtonIconAndCaption = 4,

        seButtonIconAndCaptionBelow = 5,

        seCheckButton = 6,

        seCheckButtonAndIcon = 7,

        seRadioButton = 8,

        seNoExitBackstageButton = 9,
    }

    /// <summary>
    /// Only the integer 1, 2 or 3 crosses the COM boundary; a value outside that range is passed
    /// through unchecked by this code.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("8a7efa3a-f000-11d1-bdfc-080036b4d502", "SolidEdgeFramework.SeConnectMode")]
    public enum SeConnectMode
    {

        seConnectAtStartup = 1,

        seConnectByUser = 2,

        seConnectExternally = 3,
    }

    /// <summary>
    /// Mirrors SeConnectMode value for value (1, 2, 3). The two are separate types, however, so
    /// converting one to the other needs an explicit cast through int.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("8a7efa3a-f000-11d1-bdfc-080036b4d502", "SolidEdgeFramework.SeDisconnectMode")]
    public enum SeDisconnectMode
    {

        seDisconnectAtShutdown = 1,

        seDisconnectByUser = 2,

        seDisconnectExternally = 3,
    }

    /// <summary>
    /// DispId 0 on Item makes it the dispatch default member, and DefaultMember("Item") records the
    /// same for reflection and late-bound callers. Deriving from IEnumerable lets foreach walk the
    /// set, because the runtime maps GetEnumerator on a dispinterface to the server's standard
    /// enumerator member.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("F9293970-4812-11CE-9647-0800367E0502")]
    [System.Runtime.InteropServices.InterfaceType((short)2)]
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface SelectSet : System.Collections.IEnumerable
    {
        /// <summary>
        /// Each read is a separate call to the server rather than a cached value, so store it in a
        /// local before looping.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        int Count
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            get;
        }

        /// <summary>
        /// Index is sent as a VARIANT, so any boxed value is passed through for the server to
        /// interpret. The result is an untyped IDispatch object that the caller must cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
    }

    /// <summary>
    /// Values 1 to 11 form one unbroken sequence, even though the prefix changes from se to ig at
    /// 8. The prefix does not mark a separate numeric range.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("8a7efa3a-f000-11d1-bdfc-080036b4d502", "SolidEdgeFramework.ShortCutMenuContextConstants")]
    public enum ShortCutMenuContextConstants
    {

        seShortCutForGraphicLocate = 1,

        seShortCutForView = 2,

        seShortCutForFeaturePathFinder = 3,

        seShortCutForFeaturePathFinderDocument = 4,

        seShortCutNone = 5,

        seShortCutSimulationPathfinder = 6,

        seShortCutForPredictCommand = 7,

        igContextEnvNoSelection = 8,

        igContextOnVertex = 9,

        igContextOnEdge = 10,

        igContextMultiSelection = 11,
    }

    /// <summary>
    /// Four members share 45000 (sePartSelectCommand, seSheetMetalSelectCommand,
    /// seAssemblySelectCommand and seDraftSelectCommand), so they compare equal and no two of them
    /// can be case labels in one switch. ToString on 45000 may yield any of the four names. The
    /// values are also not in ascending order, so no range check covers them.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("8a7efa3a-f000-11d1-bdfc-080036b4d502", "SolidEdgeFramework.SolidEdgeCommandConstants")]
    public enum SolidEdgeCommandConstants
    {

        seAssemblyPlacePartCommand = 32791,

        sePartSelectCommand = 45000,

        sePartInsertPartCommand = 40254,

        seSheetMetalSelectCommand = 45000,

        seAssemblySelectCommand = 45000,

        seDraftSelectCommand = 45000,

        seConvertCommand = 10452,

        seRefreshViewCommand = 32876,

        seSurfaceVisualCommand = 11129,
    }

    /// <summary>
    /// Dispinterface whose members are reached by DispId through IDispatch. Casting a COM object to
    /// it first performs a QueryInterface for this Guid.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType((short)2)]
    [System.Runtime.InteropServices.Guid("206144CB-E939-4CDC-A41D-4954AD3B0E4B")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface SolidEdgeDocument
    {
        DocumentTypeConstants Type { get; }

        /// <summary>
        /// Get and set share DispId 18 as one dispatch property; an assigned string is sent to the
        /// server as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(18)]
        string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(18)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(18)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Only NewName is required. The eight optional VARIANTs can be skipped, or passed by name
        /// in C#, and skipped ones arrive at the server as not-supplied, so their handling is left
        /// to the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(35)]
        void SaveAs([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IsATemplate, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FileFormat, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ReadOnlyEnforced, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ReadOnlyRecommended, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object newstatus, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CreateBackup, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object UpdateLinkInContainer, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object UpdateAllLinksInContainer);

        /// <summary>
        /// Marshalled as a raw IUnknown rather than IDispatch, so the caller gets the bare object
        /// and must cast it or query it for the interface it wants.
        /// </summary>
        [System.Runtime.InteropServices.DispId(71)]
        object DocumentEvents
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(71)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }

        /// <summary>
        /// Marshalled as a typed Interface, so the result is usable as HighlightSets without a
        /// cast.
        /// </summary>
        [System.Runtime.InteropServices.DispId(77)]
        HighlightSets HighlightSets
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(77)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Carried across the boundary as a VARIANT_BOOL and converted to bool by the runtime.
        /// </summary>
        [System.Runtime.InteropServices.DispId(78)]
        bool InPlaceActivated
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(78)]
            get;
        }
    }

    /// <summary>
    /// Numbered densely from 1 to 63 with no gaps and no zero. For an int n, the test 1 &lt;= n
    /// &amp;&amp; n &lt;= 63 therefore matches exactly the named values; for example, 56 is
    /// igUnitVolume.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("8a7efa3a-f000-11d1-bdfc-080036b4d502", "SolidEdgeFramework.UnitTypeConstants")]
    public enum UnitTypeConstants
    {

        igUnitDistance = 1,

        igUnitAngle = 2,

        igUnitMass = 3,

        igUnitTime = 4,

        igUnitTemperature = 5,

        igUnitElectricCharge = 6,

        igUnitLuminousIntensity = 7,

        igUnitAmountOfSubstance = 8,

        igUnitSolidAngle = 9,

        igUnitAngularAcceleration = 10,

        igUnitAngularMomentum = 11,

        igUnitAngularVelocity = 12,

        igUnitArea = 13,

        igUnitBodyForce = 14,

        igUnitCoefficientOfThermalExpansion = 15,

        igUnitDensity = 16,

        igUnitElectricalCapacitance = 17,

        igUnitElectricalConductance = 18,

        igUnitElectricalFieldStrength = 19,

        igUnitElectricalInductance = 20,

        igUnitElectricalPotential = 21,

        igUnitElectricalResistance = 22,

        igUnitEnergy = 23,

        igUnitEntropy = 24,

        igUnitFilmCoefficient = 25,

        igUnitForce = 26,

        igUnitForcePerArea = 27,

        igUnitForcePerDistance = 28,

        igUnitFrequency = 29,

        igUnitHeatCapacity = 30,

        igUnitHeatFluxPerArea = 31,

        igUnitHeatFluxPerDistance = 32,

        igUnitHeatSource = 33,

        igUnitIlluminance = 34,

        igUnitLinearAcceleration = 35,

        igUnitLinearPerAngular = 36,

        igUnitLinearVelocity = 37,

        igUnitLuminousFlux = 38,

        igUnitMagneticFieldStrength = 39,

        igUnitMagneticFlux = 40,

        igUnitMagneticFluxDensity = 41,

        igUnitMassFlowRate = 42,

        igUnitMassMomentOfInertia = 43,

        igUnitMassPerArea = 44,

        igUnitMassPerLength = 45,

        igUnitMomentum = 46,

        igUnitPerDistance = 47,

        igUnitPower = 48,

        igUnitQuantityOfElectricity = 49,

        igUnitRadiantIntensity = 50,

        igUnitRotationalStiffness = 51,

        igUnitSecondMomentOfArea = 52,

        igUnitThermalConductivity = 53,

        igUnitDynamicViscosity = 54,

        igUnitKinematicViscosity = 55,

        igUnitVolume = 56,

        igUnitVolumeFlowRate = 57,

        igUnitScalar = 58,

        igUnitTorque = 59,

        igUnitEnergyDensity = 60,

        igUnitPressure = 61,

        igUnitHeatGeneration = 62,

        igUnitTemperatureGradient = 63,
    }

    /// <summary>
    /// Dispinterface whose IEnumerable base lets foreach walk its entries through the server's
    /// enumerator. FormatUnit is its only declared member.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType((short)2)]
    [System.Runtime.InteropServices.Guid("431DF110-2D0D-11CF-9442-08003601E047")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface UnitsOfMeasure : System.Collections.IEnumerable
    {
        /// <summary>
        /// Index is a plain int and Dbus a double, while the result comes back as a VARIANT, so
        /// check its runtime type before casting it. PrecisionConstant is optional and may be
        /// omitted in C#, in which case it is sent as not-supplied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object FormatUnit([System.Runtime.InteropServices.In()] int Index, [System.Runtime.InteropServices.In()] double Dbus, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object PrecisionConstant);
    }

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("45BAE7F1-B014-11D0-98E4-08003616CE02")]
    [System.Runtime.InteropServices.InterfaceType((short)2)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface View
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void Update();

        /// <summary>
        /// ViewEvents, DisplayEvents and GLDisplayEvents are separate properties at DispIds 13, 14
        /// and 25. Each returns a raw IUnknown, as SolidEdgeDocument.DocumentEvents does, so a
        /// caller that needs several must fetch and cast each one.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        object ViewEvents
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(13)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }

        [System.Runtime.InteropServices.DispId(14)]
        object DisplayEvents
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(14)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }

        [System.Runtime.InteropServices.DispId(25)]
        object GLDisplayEvents
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(25)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }

        /// <summary>
        /// Returns six doubles through out parameters, named as a low X, Y, Z followed by a high X,
        /// Y, Z. An extent along one axis is high minus low; for example, pdHighX 0.5 and pdLowX
        /// -0.25 give 0.75.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(57)]
        void GetModelRange(out double pdLowX, out double pdLowY, out double pdLowZ, out double pdHighX, out double pdHighY, out double pdHighZ);
    }

    /// <summary>
    /// Most DispIds here lie in the 16389–16406 block, while View and DrawHwnd use 4 and 5. Each
    /// must match the server exactly, because calls are resolved by number.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("E68F7241-C6A7-11CE-A434-0800367E0502")]
    [System.Runtime.InteropServices.InterfaceType((short)2)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface Window
    {
        /// <summary>
        /// Get and set share DispId 16389; the string travels as a BSTR in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16389)]
        string Caption
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(16389)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(16389)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Height, Left, Top and Width are each a separate get/set dispatch property, so moving and
        /// resizing a window takes up to four independent calls to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16391)]
        int Height
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(16391)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(16391)]
            set;
        }

        /// <summary>
        /// Read-only and returned as a 32-bit int. To pass it to Win32 APIs, wrap it first, as in
        /// new IntPtr(window.hWnd).
        /// </summary>
        [System.Runtime.InteropServices.DispId(16392)]
        int hWnd
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(16392)]
            get;
        }

        [System.Runtime.InteropServices.DispId(16394)]
        int Left
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(16394)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(16394)]
            set;
        }

        [System.Runtime.InteropServices.DispId(16397)]
        object Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(16397)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(16401)]
        int Top
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(16401)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(16401)]
            set;
        }

        [System.Runtime.InteropServices.DispId(16406)]
        int Width
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(16406)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(16406)]
            set;
        }

        /// <summary>
        /// Typed as View and marshalled as Interface, so Update, GetModelRange and the view event
        /// sources are reachable without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        View View
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// A second read-only handle with its own DispId, separate from hWnd. This code does not
        /// equate the two, so read whichever one the caller needs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        int DrawHwnd
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            get;
        }
    }

    /// <summary>
    /// Item at DispId 0 is the default member and takes its index as a VARIANT. The IEnumerable
    /// base makes the collection usable with foreach. Each item comes back as an untyped IDispatch
    /// object that must be cast to the expected interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType((short)2)]
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.Guid("76118C70-FC09-11CD-8B57-080036181E02")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface Windows : System.Collections.IEnumerable
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
    }
}

namespace SolidEdgeFrameworkSupport
{
    /// <summary>
    /// Dispinterface exposing a parent link and key points. It shares DispIds 2152, 10241 and 10242
    /// with BSplineCurve2d, but a cast performs a QueryInterface for this Guid, so the matching
    /// DispIds do not make the two interfaces interchangeable.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType((short)2)]
    [System.Runtime.InteropServices.Guid("032213A0-0057-11CE-976E-08003601E26D")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface Arc2d
    {
        /// <summary>
        /// Returned as an untyped IDispatch object; cast it to whatever interface the caller
        /// expects for the owner.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2152)]
        object Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2152)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Pair it with GetKeyPoint to visit each point, and read it once into a local, because
        /// every read is a separate server call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10241)]
        int KeyPointCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10241)]
            get;
        }

        /// <summary>
        /// Each call yields one point through five out parameters: the coordinates x, y and z, the
        /// point's KeyPointType and an int HandleType. Because KeyPointType values are single bits,
        /// test the returned type with a bitwise AND, since == would miss a combined value such as
        /// 3. z is returned even on this 2D type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10242)]
        void GetKeyPoint([System.Runtime.InteropServices.In()] int Index, out double x, out double y, out double z, out SolidEdgeFramework.KeyPointType KeypointType, out int HandleType);
    }

    /// <summary>
    /// Same members and DispIds as Arc2d, but the two interfaces are unrelated types. Code that
    /// walks key points can handle both with one path only through late binding such as dynamic, or
    /// by branching on each type.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType((short)2)]
    [System.Runtime.InteropServices.Guid("787328E0-06A9-11CE-976E-08003601E26D")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface BSplineCurve2d
    {
        /// <summary>
        /// Returned as an untyped IDispatch object, exactly as on Arc2d, and must be cast before
        /// use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2152)]
        object Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2152)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(10241)]
        int KeyPointCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10241)]
            get;
        }

        /// <summary>
        /// Same signature as Arc2d.GetKeyPoint. The enum out value is marshalled as its int and
        /// then converted, so it can hold a number that no KeyPointType member names.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10242)]
        void GetKeyPoint([System.Runtime.InteropServices.In()] int Index, out double x, out double y, out double z, out SolidEdgeFramework.KeyPointType KeypointType, out int HandleType);
    }
}
