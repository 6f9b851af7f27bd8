using Xunit;
using Code = FrameGenerator.ValidationError;

public class GeneratorTests
{
    [Fact]
    public void Missing_sizes_are_derived_from_the_total_and_from_the_first()
    {
        // With only the total width set, the first width is a third of it and the second twice
        // that: 900 gives 300 and 600.
        FrameGenerator generator = Frame.Generator("InputType", "3", "SizeEnabled", "7238;7232;7238;7238",
            "ColOneWidth", null, "ColOneTwoWidth", null, "ColAllWidth", "900", "RowOneHeight", "500");
        generator.ValidateGeometry(Frame.ExamplePoints());

        Assert.True(generator.IsValid);
        Assert.Equal(new[] { 300.0, 600.0, 900.0 }, new[] { generator.ColumnWidthOne, generator.ColumnWidthOneTwo, generator.ColumnWidthAll });
        // Rows double the first height, 500 to 1000; the last row is unbounded (double.MaxValue).
        Assert.Equal(new[] { 500.0, 1000.0, double.MaxValue }, new[] { generator.RowOneHeight, generator.RowOneTwoHeight, generator.RowAllHeight });
    }

    [Fact]
    public void First_size_with_nothing_to_derive_it_from_is_invalid()
    {
        // With every size flag off and no first width, the first column has no source and is
        // rejected.
        FrameGenerator generator = Frame.Generator("InputType", "3", "SizeEnabled", "7238;7238;7238;7238", "ColOneWidth", null);
        generator.ValidateGeometry(Frame.ExamplePoints());

        Assert.False(generator.IsValid);
        Assert.Equal(Code.FirstColumnInvalid, generator.ValidationCode);
    }

    [Fact]
    public void Input_type_1_takes_the_width_less_the_side_offsets_and_the_height_from_the_settings()
    {
        // Width is the picked 2000 less OffsetLeft 100 and OffsetRight 150, giving 1750;
        // OffsetBottom does not reduce the 1500 height.
        FrameGenerator generator = Frame.Generator("InputType", "1", "OffsetLeft", "100", "OffsetRight", "150", "OffsetBottom", "50");
        generator.ValidateGeometry(Frame.ExamplePoints());

        Assert.True(generator.IsValid);
        Assert.Equal(1750.0, generator.ColumnWidthOneTwo);
        Assert.Equal(1500.0, generator.RowOneHeight);
    }

    [Fact]
    public void Row_heights_out_of_order_are_reported()
    {
        FrameGenerator generator = Frame.Generator("InputType", "3", "SizeEnabled", "7232;7238;7232;7238", "RowOneTwoHeight", "1000");
        generator.ValidateGeometry(Frame.ExamplePoints());

        Assert.False(generator.IsValid);
        Assert.Equal(Code.SecondRowInvalid, generator.ValidationCode);
    }

    [Fact]
    public void Openings_that_share_no_member_are_a_face_count_mismatch()
    {
        // On a 3000-wide pick, these members make two openings with no member in common.
        FrameGenerator generator = Frame.Generator("SizeEnabled", "7232;7232;7238;7238", "ColOneTwoWidth", "2000",
            "ActiveBlocks", Frame.Blocks(1, 3, 4, 6, 13, 14, 15, 16));
        generator.ValidateGeometry(Frame.Points(new Tekla.Structures.Geometry3d.Point(0, 0, 0),
            new Tekla.Structures.Geometry3d.Point(3000, 0, 0), new Tekla.Structures.Geometry3d.Point(0, 0, 1500)));

        Assert.False(generator.IsValid);
        Assert.Equal(Code.FaceCountMismatch, generator.ValidationCode);
    }

    [Fact]
    public void A_member_outside_every_opening_is_invalid()
    {
        // Member 7 is on but bounds none of the openings the other members form.
        FrameGenerator generator = Frame.Generator("ActiveBlocks", Frame.Blocks(1, 2, 4, 5, 7, 13, 14, 15));
        generator.ValidateGeometry(Frame.ExamplePoints());

        Assert.False(generator.IsValid);
        Assert.Equal(Code.MemberOutsideFaces, generator.ValidationCode);
    }

    [Fact]
    public void An_opening_away_from_the_first_column_is_invalid()
    {
        // The only opening lies away from the first column, so it is reported as an empty first
        // row or column.
        FrameGenerator generator = Frame.Generator("ActiveBlocks", Frame.Blocks(2, 5, 14, 15));
        generator.ValidateGeometry(Frame.ExamplePoints());

        Assert.False(generator.IsValid);
        Assert.Equal(Code.FirstRowOrColumnEmpty, generator.ValidationCode);
    }
}
