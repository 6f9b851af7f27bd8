using System.Collections.Generic;
using System.Linq;
using cs_net_lib.PolygonOperation;
using CS_Generate_window_frame_Net_m054;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Xunit;
using Profiles = CS_Generate_window_frame_Net_m054.CSGeneratewindowframeNetm054Form.ProfileCatalog;

public class GeometryTests
{
    /// <summary>
    /// All segments lie in the XY plane at Z = 0.
    /// </summary>
    private static LineSegment S(double x1, double y1, double x2, double y2) => new LineSegment(new Point(x1, y1, 0), new Point(x2, y2, 0));

    private static List<string> Outlines(params LineSegment[] segments)
    {
        var polygons = new List<Polygon>();
        new CreatePolygons().Create(segments.ToList(), ref polygons);
        // Each polygon becomes its points in order, so the expected strings also check the start
        // point and direction.
        return polygons.Select(p => string.Join(" ", p.Points.Cast<Point>())).ToList();
    }

    [Fact]
    public void A_ring_in_any_order_becomes_one_closed_polygon()
    {
        // Segments are given shuffled; the result starts at the origin and runs counter-clockwise.
        Assert.Equal(new[] { "(0, 0, 0) (1000, 0, 0) (1000, 1000, 0) (0, 1000, 0)" },
            Outlines(S(1000, 0, 1000, 1000), S(1000, 1000, 0, 1000), S(0, 0, 1000, 0), S(0, 1000, 0, 0)));
    }

    [Fact]
    public void A_grid_gives_its_outer_boundary_only_and_one_polygon_per_connected_set()
    {
        // The inner vertical at 1000 is dropped from the outline; the detached segment at 3000
        // becomes a separate two-point entry.
        Assert.Equal(new[]
        {
            "(0, 0, 0) (1000, 0, 0) (2000, 0, 0) (2000, 1000, 0) (1000, 1000, 0) (0, 1000, 0)",
            "(3000, 0, 0) (3000, 1000, 0)",
        }, Outlines(S(0, 0, 1000, 0), S(1000, 0, 2000, 0), S(0, 1000, 1000, 1000), S(1000, 1000, 2000, 1000),
            S(0, 0, 0, 1000), S(1000, 0, 1000, 1000), S(2000, 0, 2000, 1000), S(3000, 0, 3000, 1000)));
    }

    [Fact]
    public void Height_times_width_names_give_dimensions_ordered_by_rotation()
    {
        // "100*50" gives 50 in the first slot and 100 in the fourth for FRONT; TOP swaps them.
        Assert.Equal(new[] { 50.0, 0, 0, 100, 0, 0 }, Profiles.GetLibraryProfileDimensions("100*50", Position.RotationEnum.FRONT));
        Assert.Equal(new[] { 100.0, 0, 0, 50, 0, 0 }, Profiles.GetLibraryProfileDimensions("100*50", Position.RotationEnum.TOP));
    }

    [Fact]
    public void Other_names_are_read_from_the_catalog_and_only_the_full_lookup_reads_parametric_profiles()
    {
        Assert.Equal(new[] { 200.0, 6.5, 10, 190, 0, 0 }, Profiles.GetLibraryProfileDimensions("HEA200", Position.RotationEnum.BACK));
        // The library lookup returns all zeros for a parametric plate, while the full lookup below
        // gives 200 and 10.
        Assert.Equal(new[] { 0.0, 0, 0, 0, 0, 0 }, Profiles.GetLibraryProfileDimensions("PL10*200", Position.RotationEnum.FRONT));
        Assert.Equal(new[] { 200.0, 10, 0, 0, 0, 0 }, Profiles.GetProfileDimensions("PL10*200", Position.RotationEnum.FRONT));
        // A round bar's diameter fills both the first and fourth slots.
        Assert.Equal(new[] { 20.0, 0, 0, 20, 0, 0 }, Profiles.GetProfileDimensions("D20", Position.RotationEnum.FRONT));
    }
}
