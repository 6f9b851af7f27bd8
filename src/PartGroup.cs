/*
 * Turns a group of frame members into model objects: a set of label beams laid out inside the
 * opening and a contour plate that fills it. IsComplete, Overlaps and ContainsPart check a group's
 * selection state and membership, with membership matched by member Index. CreateFrame picks the
 * four outermost members and moves each member line inward by half of its profile dimension 3. It
 * intersects those lines to get the inner corners, then inserts beams chosen by the reference,
 * alignment and offset settings. The beams are tagged with the shared user properties and added to
 * or removed from the first part's assembly before CreateContourPlate places the plate on the
 * unlifted corners.
 */
using System.Collections.Generic;
using System.Globalization;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

using cs_net_lib;

using CS_Generate_window_frame_Net_m054;

/// <summary>
/// Holds the boundary members of one opening together with the inner members that must stay
/// inactive; each instance takes its id from the shared counter when it is constructed.
/// </summary>
class PartGroup
{
    /// <summary>
    /// Shared by all instances: each constructor call takes the current value and then increments
    /// it, so ids start at 1 and rise in creation order.
    /// </summary>
    public static int NextInstanceId = 1;
    /// <summary>
    /// Members lying inside the group; IsComplete requires every one of them to be inactive.
    /// </summary>
    private List<BeamItem> _innerParts;
    private int _instanceId;
    private List<BeamItem> _parts;
    private const string AssemblyName = "MANUFACTURER";
    private const string AssemblyWWW = "MANUFACTURER_WWW";
    private const string AssemblyDescription = "PANEL_DESCRIPTION";
    private const string AssemblyPanelSide = "PANEL_SIDE";

    /// <summary>
    /// Both lists are stored as the same references the caller passed in, so any later change the
    /// caller makes to them is seen by IsComplete and CreateFrame.
    /// </summary>
    public PartGroup(List<BeamItem> parts, List<BeamItem> innerParts)
    {
        this.InstanceId = PartGroup.NextInstanceId++;
        this.Parts = parts;
        this._innerParts = innerParts;
    }

    public int InstanceId
    {
        get
        {
            return this._instanceId;
        }

        private set
        {
            this._instanceId = value;
        }
    }

    public List<BeamItem> Parts
    {
        get
        {
            return this._parts;
        }

        private set
        {
            this._parts = value;
        }
    }

    /// <summary>
    /// Returns true only when every boundary part is active and every inner part is inactive. Each
    /// loop stops at its first failure. An empty list passes its check, so a group with no parts
    /// and no inner parts counts as complete. Example: three active parts plus one active inner
    /// part gives false.
    /// </summary>
    public bool IsComplete()
    {
        bool flag = true;
        foreach (BeamItem part in this.Parts)
        {
            flag = part.IsActive;
            if (!flag)
            {
                break;
            }
        }
        if (flag)
        {
            foreach (BeamItem innerPart in this._innerParts)
            {
                flag = !innerPart.IsActive;
                if (!flag)
                {
                    break;
                }
            }
        }
        return flag;
    }

    /// <summary>
    /// True as soon as any member of other has the same Index as a member of this group; if other
    /// has no parts, the result is false.
    /// </summary>
    public bool Overlaps(PartGroup other)
    {
        bool flag = false;
        foreach (BeamItem otherPart in other.Parts)
        {
            flag = this.ContainsPart(otherPart);
            if (flag)
            {
                break;
            }
        }
        return flag;
    }

    /// <summary>
    /// Matching is by Index, not by object identity, so two separate BeamItem objects that share an
    /// Index count as the same member.
    /// </summary>
    public bool ContainsPart(BeamItem member)
    {
        bool flag = false;
        foreach (BeamItem part in this.Parts)
        {
            if (member.Index != part.Index)
            {
                continue;
            }
            flag = true;
            break;
        }
        return flag;
    }

    /// <summary>
    /// Needs at least one horizontal and at least one non-horizontal member in Parts, because all
    /// four chosen members are dereferenced without a null check. It also needs a non-empty Parts
    /// list, since Parts[0] supplies the assembly. The beams are built first on the lifted corners;
    /// the plate comes last, on the unlifted intersection points.
    /// </summary>
    public void CreateFrame(ComponentSettings settings, LabelSettings plateSettings, FrameGenerator generator)
    {
        BeamItem bottomObject = null;
        BeamItem rightObject = null;
        BeamItem topObject = null;
        BeamItem leftObject = null;
        // The extreme starting values let the first member of each kind win both comparisons, so a
        // lone member of a kind fills both slots for that kind.
        double maxX = double.MinValue;
        double minX = double.MaxValue;
        double maxY = double.MinValue;
        double minY = double.MaxValue;
        // Horizontal members are ranked by Y (largest becomes top, smallest bottom); the
        // rest are ranked by X (largest right, smallest left). A single member of a kind becomes
        // both ends of that pair.
        foreach (BeamItem part in this.Parts)
        {
            if (part.IsHorizontal)
            {
                // The comparison is strict, so when two members tie, the earlier one in Parts
                // keeps the slot.
                if (Compare.GT(part.OffsetPoint.Y, maxY))
                {
                    maxY = part.OffsetPoint.Y;
                    topObject = part;
                }
                // When the value is not below the current minimum, continue skips only the bottom
                // or left update for this member; the loop goes on with the next member.
                if (!Compare.LT(part.OffsetPoint.Y, minY))
                {
                    continue;
                }
                minY = part.OffsetPoint.Y;
                bottomObject = part;
            }
            else
            {
                if (Compare.GT(part.OffsetPoint.X, maxX))
                {
                    maxX = part.OffsetPoint.X;
                    rightObject = part;
                }
                if (!Compare.LT(part.OffsetPoint.X, minX))
                {
                    continue;
                }
                minX = part.OffsetPoint.X;
                leftObject = part;
            }
        }
        LineSegment bottomSegment = new LineSegment();
        LineSegment rightSegment = new LineSegment();
        LineSegment topSegment = new LineSegment();
        LineSegment leftSegment = new LineSegment();
        // Index 3 of the returned list is used as the member depth, so the catalog must return at
        // least four values. Half of it moves the bottom line up. For example, a depth of 60 with
        // a start Y of 0 puts the segment at Y 30.
        List<double> dimensions = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetLibraryProfileDimensions(bottomObject.Beam.Profile.ProfileString
            , bottomObject.Beam.Position.Rotation);
        bottomSegment.Point1 = new Point(bottomObject.Beam.StartPoint);
        bottomSegment.Point1.Y = bottomSegment.Point1.Y + dimensions[3] / 2;
        bottomSegment.Point2 = new Point(bottomObject.Beam.EndPoint);
        bottomSegment.Point2.Y = bottomSegment.Point2.Y + dimensions[3] / 2;
        // The right line moves down in X, the top line down in Y and the left line up in X. With
        // the ranking above, all four lines move toward the inside of the opening.
        dimensions = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetLibraryProfileDimensions(rightObject.Beam.Profile.ProfileString
            , rightObject.Beam.Position.Rotation);
        rightSegment.Point1 = new Point(rightObject.Beam.StartPoint);
        rightSegment.Point1.X = rightSegment.Point1.X - dimensions[3] / 2;
        rightSegment.Point2 = new Point(rightObject.Beam.EndPoint);
        rightSegment.Point2.X = rightSegment.Point2.X - dimensions[3] / 2;
        dimensions = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetLibraryProfileDimensions(topObject.Beam.Profile.ProfileString
            , topObject.Beam.Position.Rotation);
        topSegment.Point1 = new Point(topObject.Beam.StartPoint);
        topSegment.Point1.Y = topSegment.Point1.Y - dimensions[3] / 2;
        topSegment.Point2 = new Point(topObject.Beam.EndPoint);
        topSegment.Point2.Y = topSegment.Point2.Y - dimensions[3] / 2;
        dimensions = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetLibraryProfileDimensions(leftObject.Beam.Profile.ProfileString
            , leftObject.Beam.Position.Rotation);
        leftSegment.Point1 = new Point(leftObject.Beam.StartPoint);
        leftSegment.Point1.X = leftSegment.Point1.X + dimensions[3] / 2;
        leftSegment.Point2 = new Point(leftObject.Beam.EndPoint);
        leftSegment.Point2.X = leftSegment.Point2.X + dimensions[3] / 2;

        // The segments are turned into unbounded lines, so corners are found even when members
        // stop short of each other; Point1 of each intersection result is taken as the corner.
        Line bottomLine = new Line(bottomSegment);
        Line rightLine = new Line(rightSegment);
        Line topLine = new Line(topSegment);
        Line leftLine = new Line(leftSegment);
        LineSegment bottomLeft = Intersection.LineToLine(bottomLine, leftLine);
        LineSegment bottomRight = Intersection.LineToLine(bottomLine, rightLine);
        LineSegment topRight = Intersection.LineToLine(topLine, rightLine);
        LineSegment topLeft = Intersection.LineToLine(topLine, leftLine);

        // plateSettings.Profile must parse as an invariant-culture number. With Position1 0 half of
        // it is used, with 2 the label profile's dimension 3 replaces it, and otherwise the full
        // value lifts the corners in Z.
        double lift = double.Parse(plateSettings.Profile, CultureInfo.InvariantCulture);
        if (generator.Position1 == 0)
        {
            lift = lift / 2;
        }
        else
        {
            if (generator.Position1 == 2)
            {
                // Uses GetProfileDimensions on the label profile and rotation, not the library
                // lookup used for the members, and again reads index 3.
                List<double> labelDimensions = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetProfileDimensions(settings.Label.Profile, settings.Label.Rotation);
                lift = labelDimensions[3];
            }
        }
        // Only the copies are lifted, so bottomLeft through topLeft still hold the unlifted points
        // that CreateContourPlate uses as the plate contour.
        Point corner1 = new Point(bottomLeft.Point1);
        Point corner2 = new Point(bottomRight.Point1);
        Point corner3 = new Point(topRight.Point1);
        Point corner4 = new Point(topLeft.Point1);
        corner1.Z = corner1.Z + lift;
        corner2.Z = corner2.Z + lift;
        corner3.Z = corner3.Z + lift;
        corner4.Z = corner4.Z + lift;
        // Edge midpoints of corner1-corner2 (bottom), corner2-corner3 (right), corner3-corner4
        // (top) and corner1-corner4 (left), and the quarter points on the bottom and top edges.
        Point bottomMiddle = Geo.GetCenterPoint3D(corner1, corner2);
        Point rightMiddle = Geo.GetCenterPoint3D(corner2, corner3);
        Point topMiddle = Geo.GetCenterPoint3D(corner3, corner4);
        Point leftMiddle = Geo.GetCenterPoint3D(corner1, corner4);
        Point bottomLeftQuarter = Geo.GetCenterPoint3D(corner1, bottomMiddle);
        Point bottomRightQuarter = Geo.GetCenterPoint3D(corner2, bottomMiddle);
        Point topRightQuarter = Geo.GetCenterPoint3D(corner3, topMiddle);
        Point topLeftQuarter = Geo.GetCenterPoint3D(corner4, topMiddle);
        // Width is measured along the bottom edge and height along the left edge, both in 3D, and
        // they scale every arrow offset below.
        double width = Geo.GetDistanceBeetveenTwoPoints3D(corner1, corner2);
        double height = Geo.GetDistanceBeetveenTwoPoints3D(corner1, corner4);
        // The bottom arrow tip sits a quarter of the height above the bottom midpoint. Its barbs
        // lie width/10 to each side and a further height/5 up, so the head points at the bottom
        // edge. Example with width 1000, height 2000 and the bottom midpoint at (500,0): tip
        // (500,500), barbs (400,900) and (600,900).
        Point bottomArrowTip = Geo.GetCenterPoint3D(corner1, corner2);
        bottomArrowTip.Y = bottomArrowTip.Y + height / 4;
        Point bottomArrowLeft = new Point(bottomArrowTip);
        bottomArrowLeft.X = bottomArrowLeft.X - width / 10;
        bottomArrowLeft.Y = bottomArrowLeft.Y + height / 5;
        Point bottomArrowRight = new Point(bottomArrowTip);
        bottomArrowRight.X = bottomArrowRight.X + width / 10;
        bottomArrowRight.Y = bottomArrowRight.Y + height / 5;
        // The right arrow tip sits width/4 left of the right midpoint. Its barbs lie a further
        // width/5 left and height/10 above and below, so the head points at the right edge. All
        // offsets are applied in global X and Y.
        Point rightArrowTip = Geo.GetCenterPoint3D(corner2, corner3);
        rightArrowTip.X = rightArrowTip.X - width / 4;
        Point rightArrowLower = new Point(rightArrowTip);
        rightArrowLower.X = rightArrowLower.X - width / 5;
        rightArrowLower.Y = rightArrowLower.Y - height / 10;
        Point rightArrowUpper = new Point(rightArrowTip);
        rightArrowUpper.X = rightArrowUpper.X - width / 5;
        rightArrowUpper.Y = rightArrowUpper.Y + height / 10;
        // Mirror of the bottom arrow: the tip is height/4 below the top midpoint and the barbs are
        // height/5 lower, so the head points at the top edge.
        Point topArrowTip = Geo.GetCenterPoint3D(corner3, corner4);
        topArrowTip.Y = topArrowTip.Y - height / 4;
        Point topArrowRight = new Point(topArrowTip);
        topArrowRight.X = topArrowRight.X + width / 10;
        topArrowRight.Y = topArrowRight.Y - height / 5;
        Point topArrowLeft = new Point(topArrowTip);
        topArrowLeft.X = topArrowLeft.X - width / 10;
        topArrowLeft.Y = topArrowLeft.Y - height / 5;
        // Mirror of the right arrow: the tip is width/4 right of the left midpoint and the barbs
        // are width/5 further right, so the head points at the left edge.
        Point leftArrowTip = Geo.GetCenterPoint3D(corner1, corner4);
        leftArrowTip.X = leftArrowTip.X + width / 4;
        Point leftArrowUpper = new Point(leftArrowTip);
        leftArrowUpper.X = leftArrowUpper.X + width / 5;
        leftArrowUpper.Y = leftArrowUpper.Y + height / 10;
        Point leftArrowLower = new Point(leftArrowTip);
        leftArrowLower.X = leftArrowLower.X + width / 5;
        leftArrowLower.Y = leftArrowLower.Y - height / 10;
        // May hold null entries, because CreatePanelBeam returns null for a zero-length line; the
        // tagging loop skips them.
        List<Beam> beams = new List<Beam>();
        // Read once and reused, so every beam and the plate carry identical tag values.
        string firstTag = StringTable.bsu(22516);
        string secondTag = StringTable.bsu(22475);
        string direction = settings.Direction;
        // Computed from the same setting kinds that choose the beams below, so the tag matches the
        // drawn pattern only for the combinations GetSashType lists.
        string sashType = GetSashType(settings);
        // line1 draws two lines from the bottom corners up to the top midpoint. line2 runs from
        // top-left down to the bottom midpoint and back up to top-right. line3 draws a single
        // horizontal line between the side midpoints. Any other value adds no beams.
        switch (settings.ReferenceKind)
        {
            case ComponentSettings.ReferenceMode.line1:
                {
                    beams.Add(CreatePanelBeam(corner1, topMiddle, settings.Label, generator));
                    beams.Add(CreatePanelBeam(corner2, topMiddle, settings.Label, generator));
                    break;
                }
            case ComponentSettings.ReferenceMode.line2:
                {
                    beams.Add(CreatePanelBeam(corner4, bottomMiddle, settings.Label, generator));
                    beams.Add(CreatePanelBeam(bottomMiddle, corner3, settings.Label, generator));
                    break;
                }
            case ComponentSettings.ReferenceMode.line3:
                {
                    beams.Add(CreatePanelBeam(leftMiddle, rightMiddle, settings.Label, generator));
                    break;
                }
        }
        // optype1 joins both right corners to the left midpoint, and optype2 joins both left
        // corners to the right midpoint. optype3 and optype4 draw one vertical line through the
        // left or the right quarter points. Any other value adds nothing.
        switch (settings.AlignmentKind)
        {
            case ComponentSettings.AlignmentMode.optype1:
                {
                    beams.Add(CreatePanelBeam(corner2, leftMiddle, settings.Label, generator));
                    beams.Add(CreatePanelBeam(leftMiddle, corner3, settings.Label, generator));
                    break;
                }
            case ComponentSettings.AlignmentMode.optype2:
                {
                    beams.Add(CreatePanelBeam(corner1, rightMiddle, settings.Label, generator));
                    beams.Add(CreatePanelBeam(rightMiddle, corner4, settings.Label, generator));
                    break;
                }
            case ComponentSettings.AlignmentMode.optype3:
                {
                    beams.Add(CreatePanelBeam(bottomLeftQuarter, topLeftQuarter, settings.Label, generator));
                    break;
                }
            case ComponentSettings.AlignmentMode.optype4:
                {
                    beams.Add(CreatePanelBeam(bottomRightQuarter, topRightQuarter, settings.Label, generator));
                    break;
                }
        }
        // Each case draws one arrow, a shaft plus two barbs from its head. optype1 points right,
        // optype2 left, optype3 toward the bottom edge and optype4 toward the top edge.
        switch (settings.OffsetKind)
        {
            case ComponentSettings.OffsetMode.optype1:
                {
                    beams.Add(CreatePanelBeam(leftArrowTip, rightArrowTip, settings.Label, generator));
                    beams.Add(CreatePanelBeam(rightArrowTip, rightArrowLower, settings.Label, generator));
                    beams.Add(CreatePanelBeam(rightArrowTip, rightArrowUpper, settings.Label, generator));
                    break;
                }
            case ComponentSettings.OffsetMode.optype2:
                {
                    beams.Add(CreatePanelBeam(leftArrowTip, rightArrowTip, settings.Label, generator));
                    beams.Add(CreatePanelBeam(leftArrowTip, leftArrowLower, settings.Label, generator));
                    beams.Add(CreatePanelBeam(leftArrowTip, leftArrowUpper, settings.Label, generator));
                    break;
                }
            case ComponentSettings.OffsetMode.optype3:
                {
                    beams.Add(CreatePanelBeam(bottomArrowTip, topArrowTip, settings.Label, generator));
                    beams.Add(CreatePanelBeam(bottomArrowTip, bottomArrowLeft, settings.Label, generator));
                    beams.Add(CreatePanelBeam(bottomArrowTip, bottomArrowRight, settings.Label, generator));
                    break;
                }
            case ComponentSettings.OffsetMode.optype4:
                {
                    beams.Add(CreatePanelBeam(bottomArrowTip, topArrowTip, settings.Label, generator));
                    beams.Add(CreatePanelBeam(topArrowTip, topArrowLeft, settings.Label, generator));
                    beams.Add(CreatePanelBeam(topArrowTip, topArrowRight, settings.Label, generator));
                    break;
                }
        }
        // Every inserted beam and the plate are attached to or detached from this one assembly;
        // when it is null, the objects are only inserted.
        Assembly assembly = this.Parts[0].Beam.GetAssembly();
        foreach (Beam beam in beams)
        {
            if (beam == null)
            {
                continue;
            }
            beam.SetUserProperty(StringTable.bsu(22486), firstTag);
            beam.SetUserProperty(StringTable.bsu(22437), secondTag);
            beam.SetUserProperty(StringTable.bsu(22452)
                , direction);
            beam.SetUserProperty(StringTable.bsu(22409)
                , sashType);
            // With IncludeSide set, each beam joins the assembly; otherwise it is removed. Modify
            // follows each change so the change is stored in the model.
            if (generator.IncludeSide && assembly != null)
            {
                assembly.Add(beam);
                assembly.Modify();
            }
            else if (assembly != null)
            {
                assembly.Remove(beam);
                assembly.Modify();
            }
        }
        // Receives the unlifted intersection results, so the plate lies on the member plane while
        // the beams sit lift higher in Z.
        PartGroup.CreateContourPlate(settings, plateSettings, generator, assembly, firstTag, secondTag, direction, sashType, bottomLeft, bottomRight, topRight, topLeft);
    }

    /// <summary>
    /// Builds and inserts the plate from plateSettings, with the contour running bottom-left,
    /// bottom-right, top-right, top-left. The user properties and the assembly link are applied
    /// only when Insert returns true.
    /// </summary>
    private static void CreateContourPlate(ComponentSettings settings, LabelSettings plateSettings, FrameGenerator generator, Assembly assembly
        , string firstTag, string secondTag, string direction, string sashType, LineSegment bottomLeft, LineSegment bottomRight, LineSegment topRight
        , LineSegment topLeft)
    {
        ContourPlate plate = new ContourPlate();
        plate.Class = plateSettings.Number;
        plate.Material.MaterialString = plateSettings.Material;
        // Only an exactly empty name counts as missing. A default name is then chosen by
        // PositionKind, and any other PositionKind leaves Name unset.
        bool hasName = plateSettings.Name != string.Empty;
        if (!hasName)
        {
            if (settings.PositionKind == ComponentSettings.PositionMode.line1)
            {
                plate.Name = StringTable.bsu(22427);
            }
            else if (settings.PositionKind == ComponentSettings.PositionMode.line2)
            {
                plate.Name = StringTable.bsu(22417);
            }
            else if (settings.PositionKind == ComponentSettings.PositionMode.line3)
            {
                plate.Name = StringTable.bsu(22380);
            }
        }
        else
        {
            plate.Name = plateSettings.Name;
        }
        plate.PartNumber.Prefix = plateSettings.Prefix;
        plate.PartNumber.StartNumber = plateSettings.StartNumber;
        plate.Profile.ProfileString = plateSettings.Profile;
        // Position1 0, 1 and 2 map to MIDDLE, FRONT and BEHIND depth, the same mapping
        // CreatePanelBeam uses; any other value keeps the default depth.
        if (generator.Position1 == 0)
        {
            plate.Position.Depth = Position.DepthEnum.MIDDLE;
        }
        else if (generator.Position1 == 1)
        {
            plate.Position.Depth = Position.DepthEnum.FRONT;
        }
        else if (generator.Position1 == 2)
        {
            plate.Position.Depth = Position.DepthEnum.BEHIND;
        }
        plate.Position.DepthOffset = generator.Position2;
        plate.Contour.AddContourPoint(new ContourPoint(bottomLeft.Point1, new Chamfer()));
        plate.Contour.AddContourPoint(new ContourPoint(bottomRight.Point1, new Chamfer()));
        plate.Contour.AddContourPoint(new ContourPoint(topRight.Point1, new Chamfer()));
        plate.Contour.AddContourPoint(new ContourPoint(topLeft.Point1, new Chamfer()));
        if (plate.Insert())
        {
            plate.SetUserProperty(StringTable.bsu(22036)
                , plateSettings.Comment);
            plate.SetUserProperty(StringTable.bsu(22486)
                , firstTag);
            plate.SetUserProperty(StringTable.bsu(22437)
                , secondTag);
            plate.SetUserProperty(StringTable.bsu(22452)
                , direction);
            plate.SetUserProperty(StringTable.bsu(22409)
                , sashType);
            // With no assembly, the plate stays a standalone part that still carries its user
            // properties.
            if (assembly == null)
                return;
            assembly.Add(plate);
            assembly.Modify();
        }
    }

    /// <summary>
    /// Maps a combination of position, reference, alignment and offset kinds to a tag string. Any
    /// combination not listed returns an empty string. PositionMode line1 needs the other three at
    /// unknown/optype0, and line2 needs reference unknown and offset optype0, with the tag picked
    /// by alignment 1 to 4. line3 branches first on reference, then on alignment and offset. For
    /// example, line3 with reference line1, alignment optype0 and offset optype1 yields the 20704
    /// entry.
    /// </summary>
    private static string GetSashType(ComponentSettings settings)
    {
        string sashType = string.Empty;
        if (settings.PositionKind == ComponentSettings.PositionMode.line1
            && settings.ReferenceKind == ComponentSettings.ReferenceMode.unknown
            && settings.AlignmentKind == ComponentSettings.AlignmentMode.optype0
            && settings.OffsetKind == ComponentSettings.OffsetMode.optype0)
        {
            sashType = StringTable.bsu(22373);
        }
        else if (settings.PositionKind == ComponentSettings.PositionMode.line2)
        {
            if (settings.ReferenceKind == ComponentSettings.ReferenceMode.unknown && settings.OffsetKind == ComponentSettings.OffsetMode.optype0)
            {
                if (settings.AlignmentKind == ComponentSettings.AlignmentMode.optype1)
                {
                    sashType = StringTable.bsu(22368);
                }
                else if (settings.AlignmentKind == ComponentSettings.AlignmentMode.optype2)
                {
                    sashType = StringTable.bsu(22388);
                }
                else if (settings.AlignmentKind == ComponentSettings.AlignmentMode.optype3)
                {
                    sashType = StringTable.bsu(22345);
                }
                else if (settings.AlignmentKind == ComponentSettings.AlignmentMode.optype4)
                {
                    sashType = StringTable.bsu(22364);
                }
            }
        }
        else if (settings.PositionKind == ComponentSettings.PositionMode.line3)
        {
            if (settings.ReferenceKind == ComponentSettings.ReferenceMode.unknown)
            {
                if (settings.AlignmentKind == ComponentSettings.AlignmentMode.optype0)
                {
                    if (settings.OffsetKind == ComponentSettings.OffsetMode.optype1)
                    {
                        sashType = StringTable.bsu(22352);
                    }
                    else if (settings.OffsetKind == ComponentSettings.OffsetMode.optype2)
                    {
                        sashType = StringTable.bsu(22310);
                    }
                    else if (settings.OffsetKind == ComponentSettings.OffsetMode.optype3)
                    {
                        sashType = StringTable.bsu(22325);
                    }
                    else if (settings.OffsetKind == ComponentSettings.OffsetMode.optype4)
                    {
                        sashType = StringTable.bsu(22280);
                    }
                }
                else if (settings.AlignmentKind == ComponentSettings.AlignmentMode.optype1 && settings.OffsetKind == ComponentSettings.OffsetMode.optype0)
                {
                    sashType = StringTable.bsu(22303);
                }
                else if (settings.AlignmentKind == ComponentSettings.AlignmentMode.optype2 && settings.OffsetKind == ComponentSettings.OffsetMode.optype0)
                {
                    sashType = StringTable.bsu(22291);
                }
            }
            else if (settings.ReferenceKind == ComponentSettings.ReferenceMode.line1)
            {
                if (settings.AlignmentKind == ComponentSettings.AlignmentMode.optype0)
                {
                    if (settings.OffsetKind == ComponentSettings.OffsetMode.optype0)
                    {
                        sashType = StringTable.bsu(20708);
                    }
                    else if (settings.OffsetKind == ComponentSettings.OffsetMode.optype1)
                    {
                        sashType = StringTable.bsu(20704);
                    }
                    else if (settings.OffsetKind == ComponentSettings.OffsetMode.optype2)
                    {
                        sashType = StringTable.bsu(20722);
                    }
                }
                else if (settings.AlignmentKind == ComponentSettings.AlignmentMode.optype1 && settings.OffsetKind == ComponentSettings.OffsetMode.optype0)
                {
                    sashType = StringTable.bsu(20701);
                }
                else if (settings.AlignmentKind == ComponentSettings.AlignmentMode.optype2 && settings.OffsetKind == ComponentSettings.OffsetMode.optype0)
                {
                    sashType = StringTable.bsu(20652);
                }
            }
            else if (settings.ReferenceKind == ComponentSettings.ReferenceMode.line2)
            {
                if (settings.AlignmentKind == ComponentSettings.AlignmentMode.optype0 && settings.OffsetKind == ComponentSettings.OffsetMode.optype0)
                {
                    sashType = StringTable.bsu(20668);
                }
            }
            else if (settings.ReferenceKind == ComponentSettings.ReferenceMode.line3
                && settings.AlignmentKind == ComponentSettings.AlignmentMode.optype0
                && settings.OffsetKind == ComponentSettings.OffsetMode.optype0)
            {
                sashType = StringTable.bsu(20661);
            }
        }
        return sashType;
    }

    /// <summary>
    /// Returns null and inserts nothing when start equals end. Otherwise it copies both points,
    /// applies every label setting plus the same depth mapping as the plate, inserts the beam and
    /// then writes the comment property.
    /// </summary>
    private static Beam CreatePanelBeam(Point start, Point end, LabelSettings label, FrameGenerator generator)
    {
        Beam beam = null;
        if (start != end)
        {
            Beam beam1 = new Beam()
            {
                StartPoint = new Point(start),
                EndPoint = new Point(end)
            };
            beam1.Class = label.Number;
            beam1.Material.MaterialString = label.Material;
            beam1.Name = label.Name;
            beam1.PartNumber.Prefix = label.Prefix;
            beam1.PartNumber.StartNumber = label.StartNumber;
            beam1.Profile.ProfileString = label.Profile;
            if (generator.Position1 == 0)
            {
                beam1.Position.Depth = Position.DepthEnum.MIDDLE;
            }
            else if (generator.Position1 == 1)
            {
                beam1.Position.Depth = Position.DepthEnum.FRONT;
            }
            else if (generator.Position1 == 2)
            {
                beam1.Position.Depth = Position.DepthEnum.BEHIND;
            }
            beam1.Position.DepthOffset = generator.Position2;
            beam1.Insert();
            beam1.SetUserProperty(StringTable.bsu(22036), label.Comment);
            beam = beam1;
        }
        return beam;
    }
}
