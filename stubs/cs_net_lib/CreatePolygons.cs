// Replacement of the maker's library cs_net_lib (own code, not the maker's): the outer boundary of
// each connected set of segments.
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace cs_net_lib.PolygonOperation
{
    public class CreatePolygons
    {
        /// <summary>
        /// Joins segments that share end points and adds, for each connected set, its outer boundary
        /// in the XY plane as one closed polygon with a point at every segment end along it, walked
        /// counter-clockwise from its lowest left point.
        /// </summary>
        public bool Create(List<LineSegment> segments, ref List<Polygon> polygons)
        {
            var points = new List<Point>();
            var neighbours = new List<List<int>>();
            int IndexOf(Point point)
            {
                int found = points.FindIndex(p => Geo.CompareTwoPoints3D(p, point));
                if (found >= 0) return found;
                points.Add(point);
                neighbours.Add(new List<int>());
                return points.Count - 1;
            }
            foreach (LineSegment segment in segments)
            {
                int a = IndexOf(segment.Point1), b = IndexOf(segment.Point2);
                if (a == b || neighbours[a].Contains(b)) continue;
                neighbours[a].Add(b);
                neighbours[b].Add(a);
            }
            var visited = new bool[points.Count];
            while (true)
            {
                int start = -1;
                for (int i = 0; i < points.Count; i++)
                {
                    if (visited[i] || neighbours[i].Count == 0) continue;
                    if (start < 0 || Compare.LT(points[i].X, points[start].X)
                        || (!Compare.NE(points[i].X, points[start].X) && Compare.LT(points[i].Y, points[start].Y)))
                        start = i;
                }
                if (start < 0) break;
                Polygon polygon = WalkOuterBoundary(start, points, neighbours);
                MarkConnected(start, neighbours, visited);
                polygons.Add(polygon);
            }
            return true;
        }

        private static Polygon WalkOuterBoundary(int start, List<Point> points, List<List<int>> neighbours)
        {
            var polygon = new Polygon();
            int previous = start;
            double backAngle = -Math.PI / 2.0;
            int current = Next(start, backAngle, -1, points, neighbours);
            int first = current;
            polygon.Points.Add(new Point(points[start]));
            for (int guard = 0; guard <= 2 * points.Count * points.Count; guard++)
            {
                if (current == first && previous == start && polygon.Points.Count > 1) break;
                polygon.Points.Add(new Point(points[current]));
                int next = Next(current, Angle(points[current], points[previous]), previous, points, neighbours);
                previous = current;
                current = next;
            }
            // The walk ends back at the start point, which is not repeated.
            polygon.Points.RemoveAt(polygon.Points.Count - 1);
            return polygon;
        }

        /// <summary>The neighbour reached by the smallest counter-clockwise turn from the way back.</summary>
        private static int Next(int at, double backAngle, int cameFrom, List<Point> points, List<List<int>> neighbours)
        {
            if (neighbours[at].Count == 1) return neighbours[at][0];
            return neighbours[at].Where(n => n != cameFrom)
                .OrderBy(n =>
                {
                    double turn = Angle(points[at], points[n]) - backAngle;
                    while (turn <= 1e-9) turn += 2 * Math.PI;
                    return turn;
                })
                .First();
        }

        private static double Angle(Point from, Point to) => Math.Atan2(to.Y - from.Y, to.X - from.X);

        private static void MarkConnected(int start, List<List<int>> neighbours, bool[] visited)
        {
            var stack = new Stack<int>(new[] { start });
            while (stack.Count > 0)
            {
                int at = stack.Pop();
                if (visited[at]) continue;
                visited[at] = true;
                foreach (int n in neighbours[at]) stack.Push(n);
            }
        }
    }
}
