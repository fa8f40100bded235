// Stand-in for SolidWorks' interop assembly (SolidWorks.Interop.sldworks): the math objects, faces on
// planes and cylinders, reference planes and components that the tools library calls, computing real
// geometry. Lengths are in metres, as SolidWorks reports them.
using System;

namespace SolidWorks.Interop.sldworks
{
    public class MathUtility
    {
        public MathPoint CreatePoint(object ArrayDataIn)
        {
            return new MathPoint((double[])ArrayDataIn);
        }

        public MathVector CreateVector(object ArrayDataIn)
        {
            return new MathVector((double[])ArrayDataIn);
        }
    }

    public class MathPoint
    {
        public MathPoint(double[] xyz)
        {
            ArrayData = (double[])xyz.Clone();
        }

        public double[] ArrayData { get; }

        public MathPoint MultiplyTransform(MathTransform transform)
        {
            return new MathPoint(transform.Apply(ArrayData, true));
        }
    }

    public class MathVector
    {
        public MathVector(double[] xyz)
        {
            ArrayData = (double[])xyz.Clone();
        }

        public double[] ArrayData { get; }

        public MathVector MultiplyTransform(MathTransform transform)
        {
            return new MathVector(transform.Apply(ArrayData, false));
        }

        public double GetLength()
        {
            return Math.Sqrt(ArrayData[0] * ArrayData[0] + ArrayData[1] * ArrayData[1] + ArrayData[2] * ArrayData[2]);
        }

        public MathVector Scale(double factor)
        {
            return new MathVector(new[] { ArrayData[0] * factor, ArrayData[1] * factor, ArrayData[2] * factor });
        }

        public MathVector Add(MathVector other)
        {
            return new MathVector(new[] { ArrayData[0] + other.ArrayData[0], ArrayData[1] + other.ArrayData[1], ArrayData[2] + other.ArrayData[2] });
        }
    }

    /// <summary>
    /// A rigid transform: p' = R p + t, with R row by row in nine values.
    /// </summary>
    public class MathTransform
    {
        /// <summary>
        /// Holds only a rotation and a translation: a SolidWorks transform also carries a scale
        /// factor among the sixteen values of its array data, which this stub neither stores nor
        /// applies to points or vectors.
        /// </summary>
        readonly double[] _rotation;
        readonly double[] _translation;

        /// <summary>
        /// Built directly from the two arrays, which are kept as given, not copied; in SolidWorks a
        /// transform is obtained from MathUtility.CreateTransform with its sixteen array values
        /// instead.
        /// </summary>
        public MathTransform(double[] rotation9, double[] translation3)
        {
            _rotation = rotation9;
            _translation = translation3;
        }

        internal double[] Apply(double[] v, bool isPoint)
        {
            double[] result = new double[3];
            for (int r = 0; r < 3; r++)
                result[r] = _rotation[r * 3] * v[0] + _rotation[r * 3 + 1] * v[1] + _rotation[r * 3 + 2] * v[2] + (isPoint ? _translation[r] : 0);
            return result;
        }

        public MathTransform Inverse()
        {
            double[] rotation = new double[9];
            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 3; c++) rotation[r * 3 + c] = _rotation[c * 3 + r];
            double[] back = new MathTransform(rotation, new double[3]).Apply(_translation, false);
            return new MathTransform(rotation, new[] { -back[0], -back[1], -back[2] });
        }
    }

    public class Component2
    {
        public Component2(MathTransform transform)
        {
            Transform2 = transform;
        }

        /// <summary>Component to assembly coordinates.</summary>
        public MathTransform Transform2 { get; }
    }

    /// <summary>A selectable model entity; in an assembly it belongs to a component.</summary>
    public class Entity
    {
        readonly Component2 _component;

        public Entity(Component2 component)
        {
            _component = component;
        }

        public Component2 GetComponent()
        {
            return _component;
        }
    }

    public class Face : Entity
    {
        readonly Surface _surface;
        readonly bool _inSurfaceSense;

        public Face(Surface surface, bool inSurfaceSense = true, Component2 component = null) : base(component)
        {
            _surface = surface;
            _inSurfaceSense = inSurfaceSense;
        }

        public Surface GetSurface()
        {
            return _surface;
        }

        public bool FaceInSurfaceSense()
        {
            return _inSurfaceSense;
        }
    }

    public class RefPlane : Entity
    {
        public RefPlane(MathTransform transform, Component2 component = null) : base(component)
        {
            Transform = transform;
        }

        /// <summary>Plane to model coordinates: the plane is local XY, its normal local Z.</summary>
        public MathTransform Transform { get; }
    }

    /// <summary>
    /// A plane (origin, unit normal) or a cylinder (origin on its axis, unit axis, radius).
    /// </summary>
    public class Surface
    {
        readonly double[] _origin;
        readonly double[] _direction;
        readonly double _radius;

        Surface(double[] origin, double[] direction, double radius)
        {
            _origin = origin;
            _direction = direction;
            _radius = radius;
        }

        public static Surface Plane(double[] origin, double[] normal)
        {
            return new Surface(origin, normal, 0);
        }

        public static Surface Cylinder(double[] origin, double[] axis, double radius)
        {
            return new Surface(origin, axis, radius);
        }

        /// <summary>The point minus its component along the direction, relative to the origin.</summary>
        double[] Radial(double x, double y, double z, out double along)
        {
            double[] d = { x - _origin[0], y - _origin[1], z - _origin[2] };
            along = d[0] * _direction[0] + d[1] * _direction[1] + d[2] * _direction[2];
            return new[] { d[0] - along * _direction[0], d[1] - along * _direction[1], d[2] - along * _direction[2] };
        }

        public double[] GetClosestPointOn(double X, double Y, double Z)
        {
            double[] radial = Radial(X, Y, Z, out double along);
            if (_radius == 0)
                return new[] { X - along * _direction[0], Y - along * _direction[1], Z - along * _direction[2] };
            double length = Math.Sqrt(radial[0] * radial[0] + radial[1] * radial[1] + radial[2] * radial[2]);
            double k = _radius / length - 1;
            return new[] { X + k * radial[0], Y + k * radial[1], Z + k * radial[2] };
        }

        /// <summary>The surface normal at the point in the first three values, then the point.</summary>
        public double[] EvaluateAtPoint(double X, double Y, double Z)
        {
            double[] normal = _direction;
            if (_radius != 0)
            {
                double[] radial = Radial(X, Y, Z, out _);
                double length = Math.Sqrt(radial[0] * radial[0] + radial[1] * radial[1] + radial[2] * radial[2]);
                normal = new[] { radial[0] / length, radial[1] / length, radial[2] / length };
            }
            return new[] { normal[0], normal[1], normal[2], X, Y, Z };
        }
    }
}
