// Replacement of the maker's library cs_net_lib (own code, not the maker's): nested work planes
// that carry registered points along.
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace cs_net_lib
{
    public class SetPlane
    {
        private readonly Model model;
        private readonly List<Point> points = new List<Point>();
        private readonly Stack<TransformationPlane> previous = new Stack<TransformationPlane>();

        public SetPlane(Model model)
        {
            this.model = model;
        }

        /// <summary>Registers points that each Begin and End transform in place.</summary>
        public void AddPoints(Point[] points) => this.points.AddRange(points);

        /// <summary>Nests a work plane given in the current plane's coordinates.</summary>
        public void Begin(Point origin, Vector axisX, Vector axisY)
        {
            TransformationPlane current = model.WorkPlane;
            var plane = new TransformationPlane(current.ToGlobal(origin), current.VectorToGlobal(axisX), current.VectorToGlobal(axisY));
            Move(current, plane);
            previous.Push(current);
        }

        /// <summary>Returns to the plane before the last Begin.</summary>
        public void End() => Move(model.WorkPlane, previous.Pop());

        private void Move(TransformationPlane from, TransformationPlane to)
        {
            foreach (Point point in points)
            {
                Point moved = to.ToLocal(from.ToGlobal(point));
                point.X = moved.X;
                point.Y = moved.Y;
                point.Z = moved.Z;
            }
            model.WorkPlane = to;
        }
    }
}
