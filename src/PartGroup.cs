using System.Collections.Generic;
using System.Globalization;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

using cs_net_lib;

using CS_Generate_window_frame_Net_m054;

/// <summary>
/// Groups the bounding members of one opening; Parts are the members that must be selected, the
/// second list the members that must stay unselected.
/// </summary>
class PartGroup
{
    /// <summary>
    /// Shared counter across all instances; each constructor call takes the current value and
    /// increments it, so ids start at 1 and are never reused within a run.
    /// </summary>
    public static int NextInstanceId = 1;
    private List<BeamItem> _assemblyObjects;
    private int _Id;
    private List<BeamItem> _assembledObjects;
    private const string AssemblyName = "MANUFACTURER";
    private const string AssemblyWWW = "MANUFACTURER_WWW";
    private const string AssemblyDescription = "PANEL_DESCRIPTION";
    private const string AssemblyPanelSide = "PANEL_SIDE";

    public PartGroup(List<BeamItem> assembledObjects, List<BeamItem> assemblyObjects)
    {
        this.InstanceId = PartGroup.NextInstanceId++;
        this.Parts = assembledObjects;
        this._assemblyObjects = assemblyObjects;
    }

    public int InstanceId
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

    public List<BeamItem> Parts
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
    /// True only when every part is active and no member of the second list is active; an empty
    /// Parts list with an empty second list yields true.
    /// </summary>
    public bool IsComplete()
    {
        bool flag = true;
        foreach (BeamItem assembledObject in this.Parts)
        {
            flag = assembledObject.IsActive;
            if (!flag)
            {
                break;
            }
        }
        if (flag)
        {
            foreach (BeamItem _assemblyObject in this._assemblyObjects)
            {
                flag = !_assemblyObject.IsActive;
                if (!flag)
                {
                    break;
                }
            }
        }
        return flag;
    }

    /// <summary>
    /// True as soon as any part of the other group shares an Index with a part here; two groups
    /// with no parts never overlap.
    /// </summary>
    public bool Overlaps(PartGroup assembledObject)
    {
        bool flag = false;
        foreach (BeamItem assembledObject1 in assembledObject.Parts)
        {
            flag = this.ContainsPart(assembledObject1);
            if (flag)
            {
                break;
            }
        }
        return flag;
    }

    /// <summary>
    /// Membership is decided by Index alone, not by object reference.
    /// </summary>
    public bool ContainsPart(BeamItem meta_assemblyObjectTest)
    {
        bool flag = false;
        foreach (BeamItem assembledObject in this.Parts)
        {
            if (meta_assemblyObjectTest.Index != assembledObject.Index)
            {
                continue;
            }
            flag = true;
            break;
        }
        return flag;
    }

    /// <summary>
    /// Needs at least one part on each side: a missing side leaves its member null and the profile
    /// lookup below throws. Parts[0] is also read for the assembly, so an empty list fails.
    /// </summary>
    public void CreateFrame(ComponentSettings args, LabelSettings argh, FrameGenerator argt)
    {
        BeamItem bottomObject = null;
        BeamItem rightObject = null;
        BeamItem topObject = null;
        BeamItem leftObject = null;
        double doubleFLT = double.MinValue;
        double doubleFGT = double.MaxValue;
        double double_YMin = double.MinValue;
        double doubleYMax = double.MaxValue;
        // Horizontal members are ranked by Y (largest becomes top, smallest bottom); the
        // rest are ranked by X (largest right, smallest left). A single member of a kind becomes
        // both ends of that pair.
        foreach (BeamItem assembledObject in this.Parts)
        {
            if (assembledObject.IsHorizontal)
            {
                if (Compare.GT(assembledObject.OffsetPoint.Y, double_YMin))
                {
                    double_YMin = assembledObject.OffsetPoint.Y;
                    topObject = assembledObject;
                }
                // A member that is not strictly lower than the current minimum is skipped here, so
                // on equal Y the first member seen stays the bottom.
                if (!Compare.LT(assembledObject.OffsetPoint.Y, doubleYMax))
                {
                    continue;
                }
                doubleYMax = assembledObject.OffsetPoint.Y;
                bottomObject = assembledObject;
            }
            else
            {
                if (Compare.GT(assembledObject.OffsetPoint.X, doubleFLT))
                {
                    doubleFLT = assembledObject.OffsetPoint.X;
                    rightObject = assembledObject;
                }
                if (!Compare.LT(assembledObject.OffsetPoint.X, doubleFGT))
                {
                    continue;
                }
                doubleFGT = assembledObject.OffsetPoint.X;
                leftObject = assembledObject;
            }
        }
        LineSegment lineSegment = new LineSegment();
        LineSegment lineSegment1 = new LineSegment();
        LineSegment lineSegment2 = new LineSegment();
        LineSegment lineSegment3 = new LineSegment();
        // Each member's axis is shifted by half of profile dimension index 3 toward the opening,
        // giving the inner face line; e.g. a value of 200 moves the bottom line up by 100.
        List<double> fArgument = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetLibraryProfileDimensions(bottomObject.Beam.Profile.ProfileString
            , bottomObject.Beam.Position.Rotation);
        lineSegment.Point1 = new Point(bottomObject.Beam.StartPoint);
        lineSegment.Point1.Y = lineSegment.Point1.Y + fArgument[3] / 2;
        lineSegment.Point2 = new Point(bottomObject.Beam.EndPoint);
        lineSegment.Point2.Y = lineSegment.Point2.Y + fArgument[3] / 2;
        fArgument = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetLibraryProfileDimensions(rightObject.Beam.Profile.ProfileString
            , rightObject.Beam.Position.Rotation);
        lineSegment1.Point1 = new Point(rightObject.Beam.StartPoint);
        lineSegment1.Point1.X = lineSegment1.Point1.X - fArgument[3] / 2;
        lineSegment1.Point2 = new Point(rightObject.Beam.EndPoint);
        lineSegment1.Point2.X = lineSegment1.Point2.X - fArgument[3] / 2;
        fArgument = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetLibraryProfileDimensions(topObject.Beam.Profile.ProfileString
            , topObject.Beam.Position.Rotation);
        lineSegment2.Point1 = new Point(topObject.Beam.StartPoint);
        lineSegment2.Point1.Y = lineSegment2.Point1.Y - fArgument[3] / 2;
        lineSegment2.Point2 = new Point(topObject.Beam.EndPoint);
        lineSegment2.Point2.Y = lineSegment2.Point2.Y - fArgument[3] / 2;
        fArgument = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetLibraryProfileDimensions(leftObject.Beam.Profile.ProfileString
            , leftObject.Beam.Position.Rotation);
        lineSegment3.Point1 = new Point(leftObject.Beam.StartPoint);
        lineSegment3.Point1.X = lineSegment3.Point1.X + fArgument[3] / 2;
        lineSegment3.Point2 = new Point(leftObject.Beam.EndPoint);
        lineSegment3.Point2.X = lineSegment3.Point2.X + fArgument[3] / 2;

        // The four inner face lines are treated as infinite, so corners exist even when members do
        // not reach each other. Point1 of each intersection result is used as the corner.
        Line line = new Line(lineSegment);
        Line line1 = new Line(lineSegment1);
        Line lineLBack = new Line(lineSegment2);
        Line lineFGTrough = new Line(lineSegment3);
        LineSegment lineSegment4 = Intersection.LineToLine(line, lineFGTrough);
        LineSegment lineSegment5 = Intersection.LineToLine(line, line1);
        LineSegment lineSegment6 = Intersection.LineToLine(lineLBack, line1);
        LineSegment lineSegment7 = Intersection.LineToLine(lineLBack, lineFGTrough);

        // argh.Profile must parse as an invariant-culture number. With Position1 0 half of it is
        // used, with 2 the label profile's dimension 3 replaces it, and otherwise the full value
        // lifts the corners in Z.
        double num = double.Parse(argh.Profile, CultureInfo.InvariantCulture);
        if (argt.Position1 == 0)
        {
            num = num / 2;
        }
        else
        {
            if (argt.Position1 == 2)
            {
                List<double> _num = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetProfileDimensions(args.Label.Profile, args.Label.Rotation);
                num = _num[3];
            }
        }
        Point corner1 = new Point(lineSegment4.Point1);
        Point corner2 = new Point(lineSegment5.Point1);
        Point corner3 = new Point(lineSegment6.Point1);
        Point corner4 = new Point(lineSegment7.Point1);
        corner1.Z = corner1.Z + num;
        corner2.Z = corner2.Z + num;
        corner3.Z = corner3.Z + num;
        corner4.Z = corner4.Z + num;
        // Edge midpoints: geo on corner1-corner2, point on corner2-corner3, point1 on
        // corner3-corner4, geoCenterPoint3D on corner1-corner4; geo1 and the following three are
        // quarter points on the first and third edges.
        Point geo = Geo.GetCenterPoint3D(corner1, corner2);
        Point point = Geo.GetCenterPoint3D(corner2, corner3);
        Point point1 = Geo.GetCenterPoint3D(corner3, corner4);
        Point geoCenterPoint3D = Geo.GetCenterPoint3D(corner1, corner4);
        Point geo1 = Geo.GetCenterPoint3D(corner1, geo);
        Point geoCenterPoint3D1 = Geo.GetCenterPoint3D(corner2, geo);
        Point geo2 = Geo.GetCenterPoint3D(corner3, point1);
        Point geoCenterPoint3D2 = Geo.GetCenterPoint3D(corner4, point1);
        // Width is the corner1-corner2 distance and height the corner1-corner4 distance; the
        // offsets below are fractions of these, e.g. width 1000 gives X steps of 100, 200 and 250.
        double distanceBeetveenTwoPoints3D = Geo.GetDistanceBeetveenTwoPoints3D(corner1, corner2);
        double num1 = Geo.GetDistanceBeetveenTwoPoints3D(corner1, corner4);
        Point centerPoint3D = Geo.GetCenterPoint3D(corner1, corner2);
        centerPoint3D.Y = centerPoint3D.Y + num1 / 4;
        Point point2 = new Point(centerPoint3D);
        point2.X = point2.X - distanceBeetveenTwoPoints3D / 10;
        point2.Y = point2.Y + num1 / 5;
        Point point3 = new Point(centerPoint3D);
        point3.X = point3.X + distanceBeetveenTwoPoints3D / 10;
        point3.Y = point3.Y + num1 / 5;
        Point centerPoint3D1 = Geo.GetCenterPoint3D(corner2, corner3);
        centerPoint3D1.X = centerPoint3D1.X - distanceBeetveenTwoPoints3D / 4;
        Point point4 = new Point(centerPoint3D1);
        point4.X = point4.X - distanceBeetveenTwoPoints3D / 5;
        point4.Y = point4.Y - num1 / 10;
        Point point5 = new Point(centerPoint3D1);
        point5.X = point5.X - distanceBeetveenTwoPoints3D / 5;
        point5.Y = point5.Y + num1 / 10;
        Point point6 = Geo.GetCenterPoint3D(corner3, corner4);
        point6.Y = point6.Y - num1 / 4;
        Point point7 = new Point(point6);
        point7.X = point7.X + distanceBeetveenTwoPoints3D / 10;
        point7.Y = point7.Y - num1 / 5;
        Point point8 = new Point(point6);
        point8.X = point8.X - distanceBeetveenTwoPoints3D / 10;
        point8.Y = point8.Y - num1 / 5;
        Point point9 = Geo.GetCenterPoint3D(corner1, corner4);
        point9.X = point9.X + distanceBeetveenTwoPoints3D / 4;
        Point point10 = new Point(point9);
        point10.X = point10.X + distanceBeetveenTwoPoints3D / 5;
        point10.Y = point10.Y + num1 / 10;
        Point point11 = new Point(point9);
        point11.X = point11.X + distanceBeetveenTwoPoints3D / 5;
        point11.Y = point11.Y - num1 / 10;
        // Each enabled layout group below adds its members; a group whose mode matches no case
        // adds nothing. Entries can be null when both ends coincide.
        List<Beam> beams = new List<Beam>();
        string data = StringTable.bsu(22516);
        string str = StringTable.bsu(22475);
        string cBMaterialCatalog = args.Direction;
        string weldingType = GetWeldingType(args);
        switch (args.ReferenceKind)
        {
            case ComponentSettings.ReferenceMode.line1:
                {
                    beams.Add(Create_PBeam(corner1, point1, args.Label, argt));
                    beams.Add(Create_PBeam(corner2, point1, args.Label, argt));
                    break;
                }
            case ComponentSettings.ReferenceMode.line2:
                {
                    beams.Add(Create_PBeam(corner4, geo, args.Label, argt));
                    beams.Add(Create_PBeam(geo, corner3, args.Label, argt));
                    break;
                }
            case ComponentSettings.ReferenceMode.line3:
                {
                    beams.Add(Create_PBeam(geoCenterPoint3D, point, args.Label, argt));
                    break;
                }
        }
        switch (args.AlignmentKind)
        {
            case ComponentSettings.AlignmentMode.optype1:
                {
                    beams.Add(Create_PBeam(corner2, geoCenterPoint3D, args.Label, argt));
                    beams.Add(Create_PBeam(geoCenterPoint3D, corner3, args.Label, argt));
                    break;
                }
            case ComponentSettings.AlignmentMode.optype2:
                {
                    beams.Add(Create_PBeam(corner1, point, args.Label, argt));
                    beams.Add(Create_PBeam(point, corner4, args.Label, argt));
                    break;
                }
            case ComponentSettings.AlignmentMode.optype3:
                {
                    beams.Add(Create_PBeam(geo1, geoCenterPoint3D2, args.Label, argt));
                    break;
                }
            case ComponentSettings.AlignmentMode.optype4:
                {
                    beams.Add(Create_PBeam(geoCenterPoint3D1, geo2, args.Label, argt));
                    break;
                }
        }
        switch (args.OffsetKind)
        {
            case ComponentSettings.OffsetMode.optype1:
                {
                    beams.Add(Create_PBeam(point9, centerPoint3D1, args.Label, argt));
                    beams.Add(Create_PBeam(centerPoint3D1, point4, args.Label, argt));
                    beams.Add(Create_PBeam(centerPoint3D1, point5, args.Label, argt));
                    break;
                }
            case ComponentSettings.OffsetMode.optype2:
                {
                    beams.Add(Create_PBeam(point9, centerPoint3D1, args.Label, argt));
                    beams.Add(Create_PBeam(point9, point11, args.Label, argt));
                    beams.Add(Create_PBeam(point9, point10, args.Label, argt));
                    break;
                }
            case ComponentSettings.OffsetMode.optype3:
                {
                    beams.Add(Create_PBeam(centerPoint3D, point6, args.Label, argt));
                    beams.Add(Create_PBeam(centerPoint3D, point2, args.Label, argt));
                    beams.Add(Create_PBeam(centerPoint3D, point3, args.Label, argt));
                    break;
                }
            case ComponentSettings.OffsetMode.optype4:
                {
                    beams.Add(Create_PBeam(centerPoint3D, point6, args.Label, argt));
                    beams.Add(Create_PBeam(point6, point8, args.Label, argt));
                    beams.Add(Create_PBeam(point6, point7, args.Label, argt));
                    break;
                }
        }
        // The assembly of the first part receives or loses every new member depending on
        // IncludeSide; with no assembly the members are only tagged.
        Assembly a_p = this.Parts[0].Beam.GetAssembly();
        foreach (Beam beam in beams)
        {
            if (beam == null)
            {
                continue;
            }
            beam.SetUserProperty(StringTable.bsu(22486), data);
            beam.SetUserProperty(StringTable.bsu(22437), str);
            beam.SetUserProperty(StringTable.bsu(22452)
                , cBMaterialCatalog);
            beam.SetUserProperty(StringTable.bsu(22409)
                , weldingType);
            if (argt.IncludeSide && a_p != null)
            {
                a_p.Add(beam);
                a_p.Modify();
            }
            else if (a_p != null)
            {
                a_p.Remove(beam);
                a_p.Modify();
            }
        }
        // The plate is created after the members and takes the same four tag values, with its
        // contour taken from the four corner intersections.
        PartGroup.drawContourPlates(args, argh, argt, a_p, data, str, cBMaterialCatalog, weldingType, lineSegment4, lineSegment5, lineSegment6, lineSegment7);
    }

    /// <summary>
    /// The plate is built from Point1 of each corner segment in the order given, so the argument
    /// order sets the contour winding.
    /// </summary>
    private static void drawContourPlates(ComponentSettings args, LabelSettings argh, FrameGenerator argt, Assembly a_p
        , string str1, string str2, string str3, string str4, LineSegment lineArgs2_3_4, LineSegment lineArgs3_4, LineSegment lineArgs4_1
        , LineSegment lineArgs1_2)
    {
        ContourPlate meta = new ContourPlate();
        meta.Class = argh.Number;
        meta.Material.MaterialString = argh.Material;
        // With an empty name the default depends on PositionKind; a PositionKind outside line1 to
        // line3 leaves the plate's name unset.
        bool flag = argh.Name != string.Empty;
        if (!flag)
        {
            if (args.PositionKind == ComponentSettings.PositionMode.line1)
            {
                meta.Name = StringTable.bsu(22427);
            }
            else if (args.PositionKind == ComponentSettings.PositionMode.line2)
            {
                meta.Name = StringTable.bsu(22417);
            }
            else if (args.PositionKind == ComponentSettings.PositionMode.line3)
            {
                meta.Name = StringTable.bsu(22380);
            }
        }
        else
        {
            meta.Name = argh.Name;
        }
        meta.PartNumber.Prefix = argh.Prefix;
        meta.PartNumber.StartNumber = argh.StartNumber;
        meta.Profile.ProfileString = argh.Profile;
        // Position1 outside 0 to 2 leaves the depth at its default while DepthOffset is still
        // applied.
        if (argt.Position1 == 0)
        {
            meta.Position.Depth = Position.DepthEnum.MIDDLE;
        }
        else if (argt.Position1 == 1)
        {
            meta.Position.Depth = Position.DepthEnum.FRONT;
        }
        else if (argt.Position1 == 2)
        {
            meta.Position.Depth = Position.DepthEnum.BEHIND;
        }
        meta.Position.DepthOffset = argt.Position2;
        meta.Contour.AddContourPoint(new ContourPoint(lineArgs2_3_4.Point1, new Chamfer()));
        meta.Contour.AddContourPoint(new ContourPoint(lineArgs3_4.Point1, new Chamfer()));
        meta.Contour.AddContourPoint(new ContourPoint(lineArgs4_1.Point1, new Chamfer()));
        meta.Contour.AddContourPoint(new ContourPoint(lineArgs1_2.Point1, new Chamfer()));
        // Tags and assembly membership are applied only after a successful insert, since they need
        // an existing model object.
        if (meta.Insert())
        {
            meta.SetUserProperty(StringTable.bsu(22036)
                , argh.Comment);
            meta.SetUserProperty(StringTable.bsu(22486)
                , str1);
            meta.SetUserProperty(StringTable.bsu(22437)
                , str2);
            meta.SetUserProperty(StringTable.bsu(22452)
                , str3);
            meta.SetUserProperty(StringTable.bsu(22409)
                , str4);
            if (a_p == null)
                return;
            a_p.Add(meta);
            a_p.Modify();
        }
    }

    /// <summary>
    /// Returns a tag value for the exact combination of the four layout modes; any combination not
    /// listed returns an empty string.
    /// </summary>
    private static string GetWeldingType(ComponentSettings args)
    {
        string emptyString = string.Empty;
        if (args.PositionKind == ComponentSettings.PositionMode.line1
            && args.ReferenceKind == ComponentSettings.ReferenceMode.unknown
            && args.AlignmentKind == ComponentSettings.AlignmentMode.optype0
            && args.OffsetKind == ComponentSettings.OffsetMode.optype0)
        {
            emptyString = StringTable.bsu(22373);
        }
        else if (args.PositionKind == ComponentSettings.PositionMode.line2)
        {
            if (args.ReferenceKind == ComponentSettings.ReferenceMode.unknown && args.OffsetKind == ComponentSettings.OffsetMode.optype0)
            {
                if (args.AlignmentKind == ComponentSettings.AlignmentMode.optype1)
                {
                    emptyString = StringTable.bsu(22368);
                }
                else if (args.AlignmentKind == ComponentSettings.AlignmentMode.optype2)
                {
                    emptyString = StringTable.bsu(22388);
                }
                else if (args.AlignmentKind == ComponentSettings.AlignmentMode.optype3)
                {
                    emptyString = StringTable.bsu(22345);
                }
                else if (args.AlignmentKind == ComponentSettings.AlignmentMode.optype4)
                {
                    emptyString = StringTable.bsu(22364);
                }
            }
        }
        else if (args.PositionKind == ComponentSettings.PositionMode.line3)
        {
            if (args.ReferenceKind == ComponentSettings.ReferenceMode.unknown)
            {
                if (args.AlignmentKind == ComponentSettings.AlignmentMode.optype0)
                {
                    if (args.OffsetKind == ComponentSettings.OffsetMode.optype1)
                    {
                        emptyString = StringTable.bsu(22352);
                    }
                    else if (args.OffsetKind == ComponentSettings.OffsetMode.optype2)
                    {
                        emptyString = StringTable.bsu(22310);
                    }
                    else if (args.OffsetKind == ComponentSettings.OffsetMode.optype3)
                    {
                        emptyString = StringTable.bsu(22325);
                    }
                    else if (args.OffsetKind == ComponentSettings.OffsetMode.optype4)
                    {
                        emptyString = StringTable.bsu(22280);
                    }
                }
                else if (args.AlignmentKind == ComponentSettings.AlignmentMode.optype1 && args.OffsetKind == ComponentSettings.OffsetMode.optype0)
                {
                    emptyString = StringTable.bsu(22303);
                }
                else if (args.AlignmentKind == ComponentSettings.AlignmentMode.optype2 && args.OffsetKind == ComponentSettings.OffsetMode.optype0)
                {
                    emptyString = StringTable.bsu(22291);
                }
            }
            else if (args.ReferenceKind == ComponentSettings.ReferenceMode.line1)
            {
                if (args.AlignmentKind == ComponentSettings.AlignmentMode.optype0)
                {
                    if (args.OffsetKind == ComponentSettings.OffsetMode.optype0)
                    {
                        emptyString = StringTable.bsu(20708);
                    }
                    else if (args.OffsetKind == ComponentSettings.OffsetMode.optype1)
                    {
                        emptyString = StringTable.bsu(20704);
                    }
                    else if (args.OffsetKind == ComponentSettings.OffsetMode.optype2)
                    {
                        emptyString = StringTable.bsu(20722);
                    }
                }
                else if (args.AlignmentKind == ComponentSettings.AlignmentMode.optype1 && args.OffsetKind == ComponentSettings.OffsetMode.optype0)
                {
                    emptyString = StringTable.bsu(20701);
                }
                else if (args.AlignmentKind == ComponentSettings.AlignmentMode.optype2 && args.OffsetKind == ComponentSettings.OffsetMode.optype0)
                {
                    emptyString = StringTable.bsu(20652);
                }
            }
            else if (args.ReferenceKind == ComponentSettings.ReferenceMode.line2)
            {
                if (args.AlignmentKind == ComponentSettings.AlignmentMode.optype0 && args.OffsetKind == ComponentSettings.OffsetMode.optype0)
                {
                    emptyString = StringTable.bsu(20668);
                }
            }
            else if (args.ReferenceKind == ComponentSettings.ReferenceMode.line3
                && args.AlignmentKind == ComponentSettings.AlignmentMode.optype0
                && args.OffsetKind == ComponentSettings.OffsetMode.optype0)
            {
                emptyString = StringTable.bsu(20661);
            }
        }
        return emptyString;
    }

    /// <summary>
    /// Returns null when both points are equal so no zero-length member is inserted; callers skip
    /// null entries.
    /// </summary>
    private static Beam Create_PBeam(Point point1, Point point2, LabelSettings argh, FrameGenerator argt)
    {
        Beam beam = null;
        if (point1 != point2)
        {
            Beam beam1 = new Beam()
            {
                StartPoint = new Point(point1),
                EndPoint = new Point(point2)
            };
            beam1.Class = argh.Number;
            beam1.Material.MaterialString = argh.Material;
            beam1.Name = argh.Name;
            beam1.PartNumber.Prefix = argh.Prefix;
            beam1.PartNumber.StartNumber = argh.StartNumber;
            beam1.Profile.ProfileString = argh.Profile;
            if (argt.Position1 == 0)
            {
                beam1.Position.Depth = Position.DepthEnum.MIDDLE;
            }
            else if (argt.Position1 == 1)
            {
                beam1.Position.Depth = Position.DepthEnum.FRONT;
            }
            else if (argt.Position1 == 2)
            {
                beam1.Position.Depth = Position.DepthEnum.BEHIND;
            }
            beam1.Position.DepthOffset = argt.Position2;
            // The insert result is not checked, so the comment property is set and the member
            // returned even if insertion failed.
            beam1.Insert();
            beam1.SetUserProperty(StringTable.bsu(22036), argh.Comment);
            beam = beam1;
        }
        return beam;
    }
}
