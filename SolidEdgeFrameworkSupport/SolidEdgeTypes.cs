/*
 * Declares COM interop interfaces and enums for sketch elements (SolidEdgeFrameworkSupport),
 * topology (SolidEdgeGeometry) and part documents (SolidEdgePart). Each interface is
 * dispatch-only, keyed by its Guid and marked TypeIdentifier, so the runtime treats it as the same
 * type as any identically identified interface in another interop assembly. Every call goes
 * through IDispatch by DispId, not by vtable position, so each DispId must match the server's
 * member. CoordinateSystems.Item and Add return CoordinateSystem directly. Most other members
 * return plain objects marshalled as IDispatch, which the caller casts to the interface it
 * expects, such as Edge or Vertex.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidEdgeFrameworkSupport
{
    /// <summary>
    /// InterfaceType(2) is ComInterfaceType.InterfaceIsIDispatch, so only the Guid and each DispId
    /// bind these members to the server; member order here has no effect.
    /// </summary>
    [ComImport()]
    [Guid("923F5F60-0513-11CE-976E-08003601E26D")]
    [TypeIdentifier()]
    [InterfaceType(2)]
    public interface Circle2d
    {
        /// <summary>
        /// The property and its getter carry the same DispId, and it must stay that way because
        /// both name the one dispatch member.
        /// </summary>
        [DispId(4200)]
        object Parent
        {
            [DispId(4200)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Reports how many key points GetKeyPoint can be asked for on this element.
        /// </summary>
        [DispId(20481)]
        int KeyPointCount
        {
            [DispId(20481)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Index goes in by value; the coordinates, the key point kind and HandleType all come back
        /// as out values. The server writes them in a single dispatch call.
        /// </summary>
        [DispId(20482)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetKeyPoint([In()] int Index, out double x, out double y, out double z, out SolidEdgeFramework.KeyPointType KeypointType, out int HandleType);
    }

    /// <summary>
    /// Ellipse2d uses the same DispIds as Circle2d (4200, 20481, 20482), so code written against
    /// either one issues identical dispatch calls.
    /// </summary>
    [ComImport()]
    [Guid("41876A30-FB0D-11CD-976E-08003601E26D")]
    [TypeIdentifier()]
    [InterfaceType(2)]
    public interface Ellipse2d
    {
        [DispId(4200)]
        object Parent
        {
            [DispId(4200)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(20481)]
        int KeyPointCount
        {
            [DispId(20481)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(20482)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetKeyPoint([In()] int Index, out double x, out double y, out double z, out SolidEdgeFramework.KeyPointType KeypointType, out int HandleType);
    }

    /// <summary>
    /// Line2d numbers its members differently from Circle2d (Parent is 2152, not 4200; key points
    /// are 10241/10242, not 20481/20482). A member copied from another interface must take this
    /// interface's DispId.
    /// </summary>
    [ComImport()]
    [Guid("77169D81-EC58-11CD-BB2E-08003601BDA9")]
    [TypeIdentifier()]
    [InterfaceType(2)]
    public interface Line2d
    {
        [DispId(2152)]
        object Parent
        {
            [DispId(2152)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Returned as IDispatch, so the caller casts it to whatever document interface it expects.
        /// </summary>
        [DispId(2157)]
        object Document
        {
            [DispId(2157)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(10241)]
        int KeyPointCount
        {
            [DispId(10241)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(10242)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetKeyPoint([In()] int Index, out double x, out double y, out double z, out SolidEdgeFramework.KeyPointType KeypointType, out int HandleType);
    }
}


namespace SolidEdgeGeometry
{
    /// <summary>
    /// An Edge is usually reached as an item from an Edges collection and then cast from object,
    /// since that collection's Item returns plain IDispatch.
    /// </summary>
    [ComImport()]
    [Guid("09FCA075-DFBF-11D0-A275-080036C5ED02")]
    [TypeIdentifier()]
    [InterfaceType(2)]
    public interface Edge
    {
        /// <summary>
        /// Comes back as an untyped object, which the caller casts to Vertex to read its point.
        /// </summary>
        [DispId(80)]
        object StartVertex
        {
            [DispId(80)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Tolerance goes in and StrokeCount comes out. Points and Params are SAFEARRAYs marshalled
        /// both ways, so the caller must pass an Array and may get back a different array.
        /// </summary>
        [DispId(82)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetStrokeData([In()] double Tolerance, out int StrokeCount, [In(), Out()] ref Array Points, [In(), Out()] ref Array Params);

        /// <summary>
        /// Both arrays are in/out SAFEARRAYs, so the references passed in can be replaced by the
        /// arrays the server fills.
        /// </summary>
        [DispId(267)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetEndPoints([In(), Out()] ref Array StartPoint, [In(), Out()] ref Array EndPoint);

        /// <summary>
        /// Returns the lower and upper parameter bounds through two out doubles.
        /// </summary>
        [DispId(272)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetParamExtents(out double MinParam, out double MaxParam);

        [DispId(89)]
        object Body
        {
            [DispId(89)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

    }

    /// <summary>
    /// DefaultMember("Item") together with DispId(0), the dispatch default value, makes Item the
    /// collection's default member.
    /// </summary>
    [ComImport()]
    [Guid("09FCA06C-DFBF-11D0-A275-080036C5ED02")]
    [TypeIdentifier()]
    [InterfaceType(2)]
    [DefaultMember("Item")]
    public interface Edges : System.Collections.IEnumerable
    {
        /// <summary>
        /// The index is marshalled as a VARIANT, so any value a VARIANT can carry is passed through
        /// to the server unchanged.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Item([In(), MarshalAs(UnmanagedType.Struct)] object index);

        /// <summary>
        /// DispId(-4) is DISPID_NEWENUM. The custom marshaler wraps the server's IEnumVARIANT as an
        /// IEnumerator, which is what lets foreach walk the collection.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Face queries take counts and in/out SAFEARRAYs, so results come back in the arrays passed by
    /// reference.
    /// </summary>
    [ComImport()]
    [Guid("09FCA063-DFBF-11D0-A275-080036C5ED02")]
    [TypeIdentifier()]
    [InterfaceType(2)]
    public interface Face
    {
        [DispId(37)]
        object Body
        {
            [DispId(37)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// NumParams states how many parameter entries the server should read from Params. Normals
        /// is filled in place or replaced.
        /// </summary>
        [DispId(229)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetNormal([In()] int NumParams, [In(), Out()] ref Array Params, [In(), Out()] ref Array Normals);

        [DispId(233)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetPointAtParam([In()] int NumParams, [In(), Out()] ref Array Params, [In(), Out()] ref Array Points);

        /// <summary>
        /// NumPoints applies to all of the parallel arrays: Points and GuessParams go in, while
        /// MaxDeviations, Params and Flags come back through the same ref mechanism.
        /// </summary>
        [DispId(234)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetParamAtPoint([In()] int NumPoints, [In(), Out()] ref Array Points, [In(), Out()] ref Array GuessParams, [In(), Out()] ref Array MaxDeviations, [In(), Out()] ref Array Params, [In(), Out()] ref Array Flags);
    }

    /// <summary>
    /// An embedded enum is matched to its counterpart by the scope GUID and full name given here.
    /// The numeric values are sent to the server as plain integers.
    /// </summary>
    [TypeIdentifier("3e2b3be1-f0b9-11d1-bdfd-080036b4d502", "SolidEdgeGeometry.FeatureTopologyQueryTypeConstants")]
    public enum FeatureTopologyQueryTypeConstants
    {
        igQueryAll = 1,

        igQueryRoundable = 2,

        /// <summary>
        /// For example, asking ProjectCurve's Edges indexer for igQueryStraight sends the integer
        /// 3, so renumbering a member changes which query the server runs.
        /// </summary>
        igQueryStraight = 3,

        igQueryEllipse = 4,

        igQuerySpline = 5,

        igQueryPlane = 6,

        igQueryCone = 7,

        igQueryTorus = 8,

        igQuerySphere = 9,

        igQueryCylinder = 10,
    }

    /// <summary>
    /// Vertex objects come back untyped, for example from Edge.StartVertex, and are cast to this
    /// interface.
    /// </summary>
    [ComImport()]
    [Guid("09FCA07D-DFBF-11D0-A275-080036C5ED02")]
    [TypeIdentifier()]
    [InterfaceType(2)]
    public interface Vertex
    {
        /// <summary>
        /// Point is an in/out SAFEARRAY, so the caller supplies an Array that the server may
        /// replace with the vertex coordinates.
        /// </summary>
        [DispId(124)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetPointData([In(), Out()] ref Array Point);

        [DispId(138)]
        object Body
        {
            [DispId(138)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }
}


namespace SolidEdgePart
{
    /// <summary>
    /// CoordinateSystems.Item and Add return this interface directly, with no cast needed.
    /// </summary>
    [ComImport()]
    [Guid("A71C54E7-F998-11D2-BEE5-080036B4D502")]
    [TypeIdentifier()]
    [InterfaceType(2)]
    public interface CoordinateSystem
    {
        /// <summary>
        /// Every argument is Optional and marshalled as a VARIANT. C# callers may leave any
        /// argument out, and an omitted argument reaches the server as a missing VARIANT.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetOrientation([In(), Optional(), MarshalAs(UnmanagedType.Struct)] object XOffset, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object YOffset, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object ZOffset, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object XRotation, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object YRotation, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object ZRotation);

        /// <summary>
        /// IndexerName("Axis") exposes the indexed property to metadata as Axis, while C# reads it
        /// as cs[seCoordSysZAxis]. That call sends the integer 3 and returns an IDispatch object.
        /// </summary>
        [IndexerName("Axis")]
        [DispId(6)]
        object this[[In()] CoordinateSystemFeatureConstants AxisType]
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Has no result; any failure surfaces as the exception raised by the dispatch call.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Delete();
    }

    /// <summary>
    /// The values 1 to 6 are passed as integers to the Axis indexer, so they must keep these
    /// numbers.
    /// </summary>
    [TypeIdentifier("8a7efa42-f000-11d1-bdfc-080036b4d502", "SolidEdgePart.CoordinateSystemFeatureConstants")]
    public enum CoordinateSystemFeatureConstants
    {
        seCoordSysXAxis = 1,

        seCoordSysYAxis = 2,

        seCoordSysZAxis = 3,

        seCoordSysXYPlane = 4,

        seCoordSysYZPlane = 5,

        seCoordSysZXPlane = 6,
    }

    /// <summary>
    /// Shares the collection pattern of Edges, but Item is marshalled as a typed CoordinateSystem
    /// interface rather than IDispatch.
    /// </summary>
    [ComImport()]
    [Guid("A71C54F3-F998-11D2-BEE5-080036B4D502")]
    [TypeIdentifier()]
    [InterfaceType(2)]
    [DefaultMember("Item")]
    public interface CoordinateSystems : System.Collections.IEnumerable
    {
        [DispId(0)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CoordinateSystem Item([In(), MarshalAs(UnmanagedType.Struct)] object index);

        /// <summary>
        /// Takes the same six optional offset and rotation VARIANTs as SetOrientation, plus
        /// RotateRelativeToParent, and returns the new CoordinateSystem.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CoordinateSystem Add([In(), Optional(), MarshalAs(UnmanagedType.Struct)] object XOffset, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object YOffset, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object ZOffset, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object XRotation, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object YRotation, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object ZRotation, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object RotateRelativeToParent);
    }

    /// <summary>
    /// PartDocument is the entry point for reaching CoordinateSystems and HighlightSets through
    /// typed properties.
    /// </summary>
    [ComImport()]
    [Guid("23C52E80-4698-11CE-B307-0800363A1E02")]
    [TypeIdentifier()]
    [InterfaceType(2)]
    public interface PartDocument
    {
        [DispId(77)]
        SolidEdgeFramework.HighlightSets HighlightSets
        {
            [DispId(77)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The returned collection supports both Add and foreach enumeration.
        /// </summary>
        [DispId(24688)]
        CoordinateSystems CoordinateSystems
        {
            [DispId(24688)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Both elements are passed as IDispatch, so any COM object from these interfaces, such as
        /// an Edge or Face, can be passed in. Distance comes back as an out value, and Point1 and
        /// Point2 as in/out SAFEARRAYs.
        /// </summary>
        [DispId(24695)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void MinimumDistance([In(), MarshalAs(UnmanagedType.IDispatch)] object Element1, [In(), MarshalAs(UnmanagedType.IDispatch)] object Element2, out double Distance, [In(), Out()] ref Array Point1, [In(), Out()] ref Array Point2);
    }

    /// <summary>
    /// Profile is the only interface here with a settable property.
    /// </summary>
    [ComImport()]
    [Guid("5E772660-389B-11CE-BA48-080036250302")]
    [TypeIdentifier()]
    [InterfaceType(2)]
    public interface Profile
    {
        [DispId(5)]
        object Plane
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;

            // The setter takes its value as IDispatch under the same DispId 5 as the getter, so
            // the dispatch property put and get stay paired.
            [DispId(5)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param:  In()]
            [param:  MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// Takes two doubles in and returns three doubles through out parameters.
        /// </summary>
        [DispId(102)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Convert2DCoordinate([In()] double x2d, [In()] double y2d, out double x3d, out double y3d, out double z3d);
    }

    /// <summary>
    /// ProjectCurve only exposes an indexed Edges query keyed by FeatureTopologyQueryTypeConstants.
    /// </summary>
    [ComImport()]
    [Guid("D6F83586-C635-11D2-BDCB-0800360D1403")]
    [TypeIdentifier()]
    [InterfaceType(2)]
    public interface ProjectCurve
    {
        /// <summary>
        /// The result is an untyped IDispatch object that the caller casts to the collection it
        /// expects. For example, igQueryAll sends 1.
        /// </summary>
        [IndexerName("Edges")]
        [DispId(8206)]
        object this[[In()] SolidEdgeGeometry.FeatureTopologyQueryTypeConstants EdgeType]
        {
            [DispId(8206)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }
}
