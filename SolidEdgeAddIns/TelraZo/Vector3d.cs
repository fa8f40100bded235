/*
 * Mutable value type that holds three double coordinates: X, Y and Z.
 */
namespace TelraZo
{
    internal struct Vector3d
    {
        public double X;
        public double Y;
        public double Z;
    }
}
