// Stand-in for the robot simulator's C# client API: the matrix type of its poses and point lists.
using System;

namespace RoboDk
{
    /// <summary>
    /// A rows x cols matrix. A 4x4 matrix is a pose: rotation in the upper 3x3, translation in the
    /// last column. Point lists are 3xN (xyz) or 6xN (xyz and normal ijk).
    /// </summary>
    public class Mat
    {
        public int rows;
        public int cols;
        private readonly double[,] _values;

        public Mat(int rows, int cols)
        {
            this.rows = rows;
            this.cols = cols;
            _values = new double[rows, cols];
        }

        /// <summary>
        /// A 4x4 pose from 16 values in column-major order.
        /// </summary>
        public Mat(double[] values16, bool copy) : this(4, 4)
        {
            for (int c = 0; c < 4; c++)
                for (int r = 0; r < 4; r++)
                    _values[r, c] = values16[c * 4 + r];
        }

        public double this[int r, int c]
        {
            get { return _values[r, c]; }
            set { _values[r, c] = value; }
        }

        public static Mat Identity4x4()
        {
            Mat m = new Mat(4, 4);
            for (int i = 0; i < 4; i++) m[i, i] = 1;
            return m;
        }

        public static Mat transl(double x, double y, double z)
        {
            Mat m = Identity4x4();
            m[0, 3] = x; m[1, 3] = y; m[2, 3] = z;
            return m;
        }

        public static Mat roty(double rad)
        {
            Mat m = Identity4x4();
            m[0, 0] = Math.Cos(rad); m[0, 2] = Math.Sin(rad);
            m[2, 0] = -Math.Sin(rad); m[2, 2] = Math.Cos(rad);
            return m;
        }

        public static Mat rotz(double rad)
        {
            Mat m = Identity4x4();
            m[0, 0] = Math.Cos(rad); m[0, 1] = -Math.Sin(rad);
            m[1, 0] = Math.Sin(rad); m[1, 1] = Math.Cos(rad);
            return m;
        }

        /// <summary>
        /// Inverse of a pose: the transposed rotation and the translation brought back through it.
        /// </summary>
        public Mat inv()
        {
            Mat m = Identity4x4();
            for (int r = 0; r < 3; r++)
            {
                for (int c = 0; c < 3; c++) m[r, c] = this[c, r];
                m[r, 3] = -(this[0, r] * this[0, 3] + this[1, r] * this[1, 3] + this[2, r] * this[2, 3]);
            }
            return m;
        }

        public Mat Rot3x3()
        {
            Mat m = new Mat(3, 3);
            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 3; c++) m[r, c] = this[r, c];
            return m;
        }

        public static Mat operator *(Mat a, Mat b)
        {
            if (a.cols != b.rows) throw new ArgumentException("Matrix sizes do not match: " + a.rows + "x" + a.cols + " * " + b.rows + "x" + b.cols);
            Mat m = new Mat(a.rows, b.cols);
            for (int r = 0; r < a.rows; r++)
                for (int c = 0; c < b.cols; c++)
                    for (int k = 0; k < a.cols; k++) m[r, c] += a[r, k] * b[k, c];
            return m;
        }

        /// <summary>
        /// A pose times a point (rotation and translation), or a 3x3 rotation times a vector.
        /// </summary>
        public static double[] operator *(Mat a, double[] p)
        {
            double[] result = new double[3];
            for (int r = 0; r < 3; r++)
                result[r] = a[r, 0] * p[0] + a[r, 1] * p[1] + a[r, 2] * p[2] + (a.cols == 4 ? a[r, 3] : 0);
            return result;
        }

        public override string ToString()
        {
            return rows == 4 && cols == 4 ? string.Format(System.Globalization.CultureInfo.InvariantCulture, "[{0:0.###}, {1:0.###}, {2:0.###}]", this[0, 3], this[1, 3], this[2, 3]) : rows + "x" + cols;
        }
    }
}
