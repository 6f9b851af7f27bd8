// Replacement of the maker's library cs_net_lib (own code, not the maker's): tolerant comparison
// and point helpers.
using System;
using Tekla.Structures.Geometry3d;

namespace cs_net_lib
{
    public static class Compare
    {
        public const double Tolerance = 1e-4;

        public static bool GT(double a, double b) => a - b > Tolerance;

        public static bool GE(double a, double b) => a - b >= -Tolerance;

        public static bool LT(double a, double b) => b - a > Tolerance;

        public static bool LE(double a, double b) => b - a >= -Tolerance;

        public static bool NE(double a, double b) => Math.Abs(a - b) > Tolerance;
    }

    public static class Geo
    {
        public static Point GetCenterPoint3D(Point a, Point b) => new Point((a.X + b.X) / 2.0, (a.Y + b.Y) / 2.0, (a.Z + b.Z) / 2.0);

        /// <summary>The vector from b to a.</summary>
        public static Vector GetVectorLineSegment(Point a, Point b) => new Vector(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

        public static bool CompareTwoPoints3D(Point a, Point b) => !Compare.NE(a.X, b.X) && !Compare.NE(a.Y, b.Y) && !Compare.NE(a.Z, b.Z);

        public static double GetDistanceBeetveenTwoPoints3D(Point a, Point b) =>
            Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z));
    }
}
