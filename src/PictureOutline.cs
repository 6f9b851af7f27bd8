/*
 * Draws a selection outline on a picture for a group of panels. Segments from each panel's
 * reference point to its anchor point are assembled into polygons. When exactly one polygon
 * results, its bounding box is drawn inset by the pen width, in orange with an image centred on
 * it, or in gray when there is no image. IsSelectionValid checks the panels' highlight state,
 * ContainsAll checks membership against another outline, and SetImage forwards an image to the
 * optional picture box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Tekla.Structures.Geometry3d;

using cs_net_lib;

using Point = Tekla.Structures.Geometry3d.Point;

class PictureOutline
{
    /// <summary>
    /// Shared by all instances: each constructor call takes the current value and then increments
    /// it, so numbers start at 1.
    /// </summary>
    public static int NextInstanceNumber = 1;
    private List<ConnectionPanel> _innerPanels;
    private PictureBox cellPicture;
    private int _instanceNumber;
    private List<ConnectionPanel> _panels;

    /// <summary>
    /// Both lists are stored as the caller's references; cellPicture may be null, and SetImage
    /// allows for that.
    /// </summary>
    public PictureOutline(List<ConnectionPanel> panels, List<ConnectionPanel> innerPanels, PictureBox cellPicture)
    {
        this.InstanceNumber = PictureOutline.NextInstanceNumber++;
        this.Items = panels;
        this._innerPanels = innerPanels;
        this.cellPicture = cellPicture;
    }

    public int InstanceNumber
    {
        get
        {
            return this._instanceNumber;
        }

        private set
        {
            this._instanceNumber = value;
        }
    }

    public List<ConnectionPanel> Items
    {
        get
        {
            return this._panels;
        }

        private set
        {
            this._panels = value;
        }
    }

    /// <summary>
    /// Draws nothing when the segments form no polygon or more than one.
    /// </summary>
    public void DrawOutline(Graphics graphic, Image image)
    {
        cs_net_lib.PolygonOperation.CreatePolygons polygonBuilder = new cs_net_lib.PolygonOperation.CreatePolygons();
        List<LineSegment> segments = new List<LineSegment>();
        foreach (ConnectionPanel panel in this.Items)
        {
            segments.Add(new LineSegment(new Point(panel.ReferencePoint), new Point(panel.AnchorPoint)));
        }
        List<Tekla.Structures.Model.Polygon> polygons = new List<Tekla.Structures.Model.Polygon>();
        polygonBuilder.Create(segments, ref polygons);
        // Also used as the inset of the rectangle corners below, so the stroke stays inside the
        // bounding box.
        int penWidth = 5;
        Pen pen = new Pen(Color.Orange, penWidth);
        if (image == null)
        {
            pen.Dispose();
            pen = new Pen(Color.Gray, penWidth);
        }
        if (polygons.Count == 1)
        {
            Point maxCorner = new Point(double.MinValue, double.MinValue);
            Point minCorner = new Point(double.MaxValue, double.MaxValue);
            // Finds the polygon's bounding box.
            foreach (Point polygonPoint in polygons[0].Points)
            {
                // Ties also update the bounds, which leaves the result unchanged.
                if (Compare.GE(polygonPoint.X, maxCorner.X))
                {
                    maxCorner.X = polygonPoint.X;
                }
                if (Compare.GE(polygonPoint.Y, maxCorner.Y))
                {
                    maxCorner.Y = polygonPoint.Y;
                }
                if (Compare.LE(polygonPoint.X, minCorner.X))
                {
                    minCorner.X = polygonPoint.X;
                }
                if (Compare.LE(polygonPoint.Y, minCorner.Y))
                {
                    minCorner.Y = polygonPoint.Y;
                }
            }
            Point center = Geo.GetCenterPoint3D(minCorner, maxCorner);
            // Convert.ToInt32 rounds to the nearest integer, and halves go to the even one, so
            // 10.5 becomes 10.
            System.Drawing.Point imageOrigin = new System.Drawing.Point(Convert.ToInt32(center.X), Convert.ToInt32(center.Y));
            if (image != null)
            {
                // DrawImage places the image by its top-left corner, so shifting back by half the
                // image size centres it on the box.
                imageOrigin.X -= image.Width / 2;
                imageOrigin.Y -= image.Height / 2;
            }
            System.Drawing.Point minMin = new System.Drawing.Point(Convert.ToInt32(minCorner.X), Convert.ToInt32(minCorner.Y));
            System.Drawing.Point maxMin = new System.Drawing.Point(Convert.ToInt32(maxCorner.X), Convert.ToInt32(minCorner.Y));
            System.Drawing.Point maxMax = new System.Drawing.Point(Convert.ToInt32(maxCorner.X), Convert.ToInt32(maxCorner.Y));
            System.Drawing.Point minMax = new System.Drawing.Point(Convert.ToInt32(minCorner.X), Convert.ToInt32(maxCorner.Y));
            // Each corner moves inward by the pen width. A box from 0 to 100 in both directions
            // becomes a rectangle from 5 to 95.
            minMin.X = minMin.X + penWidth;
            minMin.Y = minMin.Y + penWidth;
            maxMin.X = maxMin.X - penWidth;
            maxMin.Y = maxMin.Y + penWidth;
            maxMax.X = maxMax.X - penWidth;
            maxMax.Y = maxMax.Y - penWidth;
            minMax.X = minMax.X + penWidth;
            minMax.Y = minMax.Y - penWidth;
            graphic.DrawLine(pen, minMin, maxMin);
            graphic.DrawLine(pen, maxMin, maxMax);
            graphic.DrawLine(pen, maxMax, minMax);
            graphic.DrawLine(pen, minMax, minMin);
            if (image != null)
            {
                graphic.DrawImage(image, imageOrigin.X, imageOrigin.Y);
            }
        }
        pen.Dispose();
    }

    /// <summary>
    /// True only when every panel in Items is highlighted and no inner panel is; empty lists pass
    /// their checks.
    /// </summary>
    public bool IsSelectionValid()
    {
        bool flag = true;
        foreach (ConnectionPanel panel in this.Items)
        {
            flag = panel.IsHighlighted;
            if (!flag)
            {
                break;
            }
        }
        if (flag)
        {
            foreach (ConnectionPanel innerPanel in this._innerPanels)
            {
                flag = !innerPanel.IsHighlighted;
                if (!flag)
                {
                    break;
                }
            }
        }
        return flag;
    }

    /// <summary>
    /// True when each panel of other is found, compared with ==, among this outline's Items or its
    /// inner panels. The loop stops at the first panel not found, and an other with no items gives
    /// true.
    /// </summary>
    public bool ContainsAll(PictureOutline other)
    {
        bool flag = true;
        foreach (ConnectionPanel otherPanel in other.Items)
        {
            bool found = false;
            foreach (ConnectionPanel panel in this.Items)
            {
                found = otherPanel == panel;
                if (found)
                {
                    break;
                }
            }
            if (!found)
            {
                foreach (ConnectionPanel innerPanel in this._innerPanels)
                {
                    found = otherPanel == innerPanel;
                    if (found)
                    {
                        break;
                    }
                }
            }
            flag &= found;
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
    public void SetImage(Image image)
    {
        if (this.cellPicture != null)
            this.cellPicture.Image = image;
    }
}
