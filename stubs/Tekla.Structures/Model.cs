// Host stand-in (not the CAD host's own code): one shared in-memory model. Every inserted part is
// recorded in global coordinates through the work plane current when it is inserted or modified,
// so a run can be printed and checked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures
{
    public static class TeklaStructuresSettings
    {
        public static bool GetOptions(ref Model.ComponentOptions options) => true;
    }
}

namespace Tekla.Structures.Model
{
    public class ComponentOptions { }

    /// <summary>All instances share one model and one current work plane.</summary>
    public class Model
    {
        private static readonly List<Part> parts = new List<Part>();
        private static TransformationPlane workPlane = new TransformationPlane();

        /// <summary>The current work plane; the cs_net_lib SetPlane sets it.</summary>
        public TransformationPlane WorkPlane
        {
            get { return workPlane; }
            set { workPlane = value; }
        }

        /// <summary>The parts in the model, in insertion order (for the host's listing).</summary>
        public IList<Part> Parts => parts.AsReadOnly();

        internal static void Add(Part part) => parts.Add(part);

        internal static void Remove(Part part) => parts.Remove(part);
    }

    /// <summary>An orthonormal coordinate system given in global coordinates.</summary>
    public class TransformationPlane
    {
        private readonly Point origin;
        private readonly Vector axisX, axisY, axisZ;

        public TransformationPlane() : this(new Point(0, 0, 0), new Vector(1, 0, 0), new Vector(0, 1, 0)) { }

        public TransformationPlane(Point origin, Vector axisX, Vector axisY)
        {
            this.origin = new Point(origin);
            this.axisX = axisX.GetNormal();
            axisZ = this.axisX.Cross(axisY).GetNormal();
            this.axisY = axisZ.Cross(this.axisX);
        }

        public Point ToGlobal(Point local)
        {
            Point p = Vector.Along(origin, axisX, local.X);
            p = Vector.Along(p, axisY, local.Y);
            return Vector.Along(p, axisZ, local.Z);
        }

        public Vector VectorToGlobal(Vector local) => Vector.Between(ToGlobal(new Point(0, 0, 0)), ToGlobal(local));

        public Point ToLocal(Point global)
        {
            Vector d = Vector.Between(origin, global);
            return new Point(d.Dot(axisX), d.Dot(axisY), d.Dot(axisZ));
        }
    }

    public class Identifier
    {
        public Guid GUID = Guid.Empty;
    }

    public abstract class ModelObject
    {
        private readonly Dictionary<string, string> userProperties = new Dictionary<string, string>();

        public Identifier Identifier = new Identifier();

        public abstract bool Insert();

        public abstract bool Modify();

        /// <summary>
        /// This stub keeps the value in a dictionary on the object, which nothing here reads, and
        /// returns true for any name; the host's SetUserProperty stores it on the object in the
        /// model.
        /// </summary>
        public bool SetUserProperty(string name, string value)
        {
            userProperties[name] = value;
            return true;
        }
    }

    public class Material
    {
        public string MaterialString = string.Empty;
    }

    public class Profile
    {
        public string ProfileString = string.Empty;
    }

    public class NumberingSeries
    {
        public string Prefix = string.Empty;
        public int StartNumber = 1;
    }

    public class Position
    {
        public enum DepthEnum { MIDDLE, FRONT, BEHIND }
        public enum RotationEnum { FRONT, TOP, BACK, BELOW }
        public enum PlaneEnum { MIDDLE, LEFT, RIGHT }

        public DepthEnum Depth = DepthEnum.MIDDLE;
        public double DepthOffset;
        public RotationEnum Rotation = RotationEnum.FRONT;
        public PlaneEnum Plane = PlaneEnum.MIDDLE;
    }

    public abstract class Part : ModelObject
    {
        private Assembly assembly;

        public string Class = string.Empty;
        public string Name = string.Empty;
        public Material Material = new Material();
        public Profile Profile = new Profile();
        public NumberingSeries PartNumber = new NumberingSeries();
        public Position Position = new Position();

        /// <summary>The part's points in global coordinates, as of its last Insert or Modify.</summary>
        public List<Point> GlobalPoints { get; private set; } = new List<Point>();

        protected abstract IEnumerable<Point> LocalPoints { get; }

        public override bool Insert()
        {
            Identifier.GUID = Guid.NewGuid();
            assembly = new Assembly();
            assembly.Members.Add(this);
            Model.Add(this);
            return Record();
        }

        public override bool Modify() => Identifier.GUID != Guid.Empty && Record();

        /// <summary>
        /// This stub returns true even for a part that was never inserted, whereas the host reports
        /// failure for an object that is not in the model.
        /// </summary>
        public bool Delete()
        {
            Model.Remove(this);
            assembly?.Members.Remove(this);
            assembly = null;
            return true;
        }

        /// <summary>Each inserted part is in an assembly of its own until it is added to another.</summary>
        public Assembly GetAssembly() => assembly;

        internal void MoveTo(Assembly target)
        {
            assembly?.Members.Remove(this);
            assembly = target;
            target.Members.Add(this);
        }

        private bool Record()
        {
            TransformationPlane plane = new Model().WorkPlane;
            GlobalPoints = LocalPoints.Select(plane.ToGlobal).ToList();
            return true;
        }
    }

    public class Beam : Part
    {
        public Point StartPoint = new Point();
        public Point EndPoint = new Point();

        protected override IEnumerable<Point> LocalPoints => new[] { StartPoint, EndPoint };
    }

    public class Chamfer { }

    public class ContourPoint : Point
    {
        /// <summary>
        /// The chamfer argument is dropped here, whereas the host's ContourPoint keeps it in its
        /// Chamfer field.
        /// </summary>
        public ContourPoint(Point point, Chamfer chamfer) : base(point) { }
    }

    public class Contour
    {
        public ArrayList ContourPoints = new ArrayList();

        public void AddContourPoint(ContourPoint point) => ContourPoints.Add(point);
    }

    public class ContourPlate : Part
    {
        public Contour Contour = new Contour();

        protected override IEnumerable<Point> LocalPoints => Contour.ContourPoints.Cast<Point>();

        /// <summary>A plate needs at least three contour points.</summary>
        public override bool Insert() => Contour.ContourPoints.Count >= 3 && base.Insert();
    }

    public class Assembly : ModelObject
    {
        public string Name = string.Empty;
        public NumberingSeries AssemblyNumber = new NumberingSeries();

        internal List<Part> Members { get; } = new List<Part>();

        public override bool Insert() => true;

        /// <summary>
        /// Modify changes nothing and returns true here; in the host it writes the assembly's
        /// changed properties, such as its name and members, to the model.
        /// </summary>
        public override bool Modify() => true;

        /// <summary>
        /// In this stub the part moves into this assembly at once; in the host, Add only takes
        /// effect in the model after the assembly's Modify.
        /// </summary>
        public bool Add(Part part)
        {
            part.MoveTo(this);
            return true;
        }

        /// <summary>A removed part goes back to an assembly of its own.</summary>
        public bool Remove(Part part)
        {
            if (!Members.Contains(part)) return false;
            part.MoveTo(new Assembly());
            return true;
        }
    }

    public class Polygon
    {
        public ArrayList Points = new ArrayList();
    }
}
