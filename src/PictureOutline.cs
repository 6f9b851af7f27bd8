using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Tekla.Structures.Geometry3d;

using cs_net_lib;

using Point = Tekla.Structures.Geometry3d.Point;

/// <summary>
/// Preview counterpart of the member group: Items must be highlighted, the second list must not be,
/// and the outline is drawn around Items.
/// </summary>
class PictureOutline
{
    /// <summary>
    /// Shared counter; each instance takes the next number starting at 1.
    /// </summary>
    public static int NextInstanceNumber = 1;
    private List<ConnectionPanel> _assemblyObjects;
    private PictureBox DynamicImage;
    private int _Id;
    private List<ConnectionPanel> _assembledObjects;

    public PictureOutline(List<ConnectionPanel> assembledObjects, List<ConnectionPanel> assemblyObjects, PictureBox PictureBoxDynamicView)
    {
        this.InstanceNumber = PictureOutline.NextInstanceNumber++;
        this.Items = assembledObjects;
        this._assemblyObjects = assemblyObjects;
        this.DynamicImage = PictureBoxDynamicView;
    }

    public int InstanceNumber
    {
        get
        {
            return this._Id;
        }

        private set
        {
            this._Id = value;
        }
    }

    public List<ConnectionPanel> Items
    {
        get
        {
            return this._assembledObjects;
        }

        private set
        {
            this._assembledObjects = value;
        }
    }

    /// <summary>
    /// Joins the panels' reference-anchor segments into polygons and draws only when exactly one
    /// closed polygon results; otherwise nothing is drawn.
    /// </summary>
    public void DrawOutline(Graphics graphic, Image image)
    {
        cs_net_lib.PolygonOperation.CreatePolygons createPolygon = new cs_net_lib.PolygonOperation.CreatePolygons();
        List<LineSegment> lineSegment = new List<LineSegment>();
        foreach (ConnectionPanel assembledObject in this.Items)
        {
            lineSegment.Add(new LineSegment(new Point(assembledObject.ReferencePoint), new Point(assembledObject.AnchorPoint)));
        }
        List<Tekla.Structures.Model.Polygon> polygon = new List<Tekla.Structures.Model.Polygon>();
        createPolygon.Create(lineSegment, ref polygon);
        int num = 5;
        Pen pen = new Pen(Color.Orange, num);
        // Orange is used when an image is given, gray when it is absent.
        if (image == null)
        {
            pen.Dispose();
            pen = new Pen(Color.Gray, num);
        }
        if (polygon.Count == 1)
        {
            Point point = new Point(double.MinValue, double.MinValue);
            Point point1 = new Point(double.MaxValue, double.MaxValue);
            // Finds the polygon's bounding box: point ends up as the maximum corner and point1 as
            // the minimum.
            foreach (Point point2 in polygon[0].Points)
            {
                if (Compare.GE(point2.X, point.X))
                {
                    point.X = point2.X;
                }
                if (Compare.GE(point2.Y, point.Y))
                {
                    point.Y = point2.Y;
                }
                if (Compare.LE(point2.X, point1.X))
                {
                    point1.X = point2.X;
                }
                if (Compare.LE(point2.Y, point1.Y))
                {
                    point1.Y = point2.Y;
                }
            }
            Point centerPoint3D = Geo.GetCenterPoint3D(point1, point);
            System.Drawing.Point point3 = new System.Drawing.Point(Convert.ToInt32(centerPoint3D.X), Convert.ToInt32(centerPoint3D.Y));
            // Shifts the image's top-left so that the image is centred on the bounding box, e.g. a
            // 40x20 image at centre (100,50) is drawn from (80,40).
            if (image != null)
            {
                point3.X -= image.Width / 2;
                point3.Y -= image.Height / 2;
            }
            System.Drawing.Point point4 = new System.Drawing.Point(Convert.ToInt32(point1.X), Convert.ToInt32(point1.Y));
            System.Drawing.Point point5 = new System.Drawing.Point(Convert.ToInt32(point.X), Convert.ToInt32(point1.Y));
            System.Drawing.Point point6 = new System.Drawing.Point(Convert.ToInt32(point.X), Convert.ToInt32(point.Y));
            System.Drawing.Point point7 = new System.Drawing.Point(Convert.ToInt32(point1.X), Convert.ToInt32(point.Y));
            // Each corner is pulled inward by the pen width so the 5-pixel stroke stays inside the
            // box.
            point4.X = point4.X + num;
            point4.Y = point4.Y + num;
            point5.X = point5.X - num;
            point5.Y = point5.Y + num;
            point6.X = point6.X - num;
            point6.Y = point6.Y - num;
            point7.X = point7.X + num;
            point7.Y = point7.Y - num;
            graphic.DrawLine(pen, point4, point5);
            graphic.DrawLine(pen, point5, point6);
            graphic.DrawLine(pen, point6, point7);
            graphic.DrawLine(pen, point7, point4);
            if (image != null)
            {
                graphic.DrawImage(image, point3.X, point3.Y);
            }
        }
        pen.Dispose();
    }

    /// <summary>
    /// True only when all Items are highlighted and none of the second list is; empty lists yield
    /// true.
    /// </summary>
    public bool IsSelectionValid()
    {
        bool flag = true;
        foreach (ConnectionPanel assembledObject in this.Items)
        {
            flag = assembledObject.IsHighlighted;
            if (!flag)
            {
                break;
            }
        }
        if (flag)
        {
            foreach (ConnectionPanel _assemblyObject in this._assemblyObjects)
            {
                flag = !_assemblyObject.IsHighlighted;
                if (!flag)
                {
                    break;
                }
            }
        }
        return flag;
    }

    /// <summary>
    /// True when every item of the other outline is found, by reference, in this outline's Items or
    /// its second list; an empty other outline yields true.
    /// </summary>
    public bool ContainsAll(PictureOutline assemblySolvedObject)
    {
        bool flag = true;
        foreach (ConnectionPanel assemblyObject in assemblySolvedObject.Items)
        {
            bool flag1 = false;
            foreach (ConnectionPanel assembledObject in this.Items)
            {
                flag1 = assemblyObject == assembledObject;
                if (flag1)
                {
                    break;
                }
            }
            if (!flag1)
            {
                foreach (ConnectionPanel _assemblyObject in this._assemblyObjects)
                {
                    flag1 = assemblyObject == _assemblyObject;
                    if (flag1)
                    {
                        break;
                    }
                }
            }
            flag &= flag1;
            if (!flag)
            {
                break;
            }
        }
        return flag;
    }

    /// <summary>
    /// Does nothing when the outline was built without a picture box.
    /// </summary>
    public void SetImage(Image image_from)
    {
        if (this.DynamicImage != null)
            this.DynamicImage.Image = image_from;
    }
}
