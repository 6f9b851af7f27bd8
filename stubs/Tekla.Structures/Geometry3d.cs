// Host stand-in (not the CAD host's own code): the geometry types that the plug-in calls,
// with real vector math.
using System;
using System.Globalization;

namespace Tekla.Structures.Geometry3d
{
    public class Point
    {
        public double X;
        public double Y;
        public double Z;

        public Point() { }

        public Point(double x, double y, double z = 0)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Point(Point point) : this(point.X, point.Y, point.Z) { }

        /// <summary>
        /// Coordinates must match exactly here, whereas Tekla's point equality allows a small
        /// tolerance.
        /// </summary>
        public static bool operator ==(Point a, Point b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (a is null || b is null) return false;
            return a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        }

        public static bool operator !=(Point a, Point b) => !(a == b);

        public override bool Equals(object obj) => obj is Point p && this == p;

        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 17);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", X, Y, Z);
    }

    public class Vector : Point
    {
        public Vector() { }

        public Vector(double x, double y, double z) : base(x, y, z) { }

        public Vector(Point point) : base(point) { }

        public Vector Cross(Vector other) =>
            new Vector(Y * other.Z - Z * other.Y, Z * other.X - X * other.Z, X * other.Y - Y * other.X);

        internal double Dot(Point other) => X * other.X + Y * other.Y + Z * other.Z;

        internal double GetLength() => Math.Sqrt(Dot(this));

        internal Vector GetNormal()
        {
            double length = GetLength();
            return new Vector(X / length, Y / length, Z / length);
        }

        internal static Vector Between(Point from, Point to) => new Vector(to.X - from.X, to.Y - from.Y, to.Z - from.Z);

        internal static Point Along(Point origin, Vector direction, double factor) =>
            new Point(origin.X + direction.X * factor, origin.Y + direction.Y * factor, origin.Z + direction.Z * factor);
    }

    public class LineSegment
    {
        public Point Point1 = new Point();
        public Point Point2 = new Point();

        public LineSegment() { }

        public LineSegment(Point point1, Point point2)
        {
            Point1 = point1;
            Point2 = point2;
        }
    }

    public class Line
    {
        public Point Origin;
        public Vector Direction;

        public Line(Point point1, Point point2)
        {
            Origin = new Point(point1);
            Direction = Vector.Between(point1, point2);
        }

        public Line(LineSegment segment) : this(segment.Point1, segment.Point2) { }
    }

    public static class Projection
    {
        public static Point PointToLine(Point point, Line line)
        {
            Vector d = line.Direction;
            double t = d.Dot(Vector.Between(line.Origin, point)) / d.Dot(d);
            return Vector.Along(line.Origin, d, t);
        }
    }

    public static class Intersection
    {
        /// <summary>The shortest segment between two lines, Point1 on the first; null when they are parallel.</summary>
        public static LineSegment LineToLine(Line line1, Line line2)
        {
            Vector d1 = line1.Direction, d2 = line2.Direction;
            Vector r = Vector.Between(line2.Origin, line1.Origin);
            double a = d1.Dot(d1), b = d1.Dot(d2), c = d2.Dot(d2), d = d1.Dot(r), e = d2.Dot(r);
            double denominator = a * c - b * b;
            if (Math.Abs(denominator) <= 1e-12 * a * c)
            {
                return null;
            }
            double s = (b * e - c * d) / denominator;
            double t = (a * e - b * d) / denominator;
            return new LineSegment(Vector.Along(line1.Origin, d1, s), Vector.Along(line2.Origin, d2, t));
        }
    }
}
