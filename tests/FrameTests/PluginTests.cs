using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CS_Generate_window_frame_Net_m054;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Xunit;

public class PluginTests
{
    private static string WithConsole(string typed, Action action)
    {
        // Console streams are restored in finally so a failing action does not leave later tests
        // redirected.
        TextReader oldIn = Console.In;
        TextWriter oldOut = Console.Out;
        var output = new StringWriter();
        Console.SetIn(new StringReader(typed));
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetIn(oldIn); Console.SetOut(oldOut); }
        return output.ToString();
    }

    [Fact]
    public void DefineInput_reads_the_three_typed_points()
    {
        var plugin = new CSGeneratewindowframeNetm054Plugin(Frame.Data(Frame.ExampleAttributes()));
        List<Tekla.Structures.Plugins.PluginBase.InputDefinition> input = null;
        string prompts = WithConsole("0 0 0\n2000 0 0\n0 0 1500\n", () => input = plugin.DefineInput());

        // Prompts are printed as their string-table keys, one per point.
        Assert.Equal(new[] { "word_set03", "word_set04", "word_set05" }, prompts.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries));
        Assert.Equal(new[] { "(0, 0, 0)", "(2000, 0, 0)", "(0, 0, 1500)" }, input.Select(i => i.GetInput().ToString()));
        Assert.True(Frame.Generator(plugin).IsValid);
    }

    [Fact]
    public void DefineInput_interrupted_pick_keeps_no_points_and_the_input_is_invalid()
    {
        var plugin = new CSGeneratewindowframeNetm054Plugin(Frame.Data(Frame.ExampleAttributes()));
        List<Tekla.Structures.Plugins.PluginBase.InputDefinition> input = null;
        // Only two points are typed; the third read hits end of input, and no partial list is
        // kept.
        WithConsole("0 0 0\n2000 0 0\n", () => input = plugin.DefineInput());

        Assert.Empty(input);
        Assert.False(Frame.Generator(plugin).IsValid);
    }

    [Fact]
    public void Run_is_refused_by_the_licence_and_builds_nothing()
    {
        var plugin = new CSGeneratewindowframeNetm054Plugin(Frame.Data(Frame.ExampleAttributes()));
        int before = new Model().Parts.Count;
        bool result = false;
        string printed = WithConsole("", () => result = plugin.Run(Frame.ExamplePoints()));

        // A refused run still returns true, prints nothing and adds no part.
        Assert.True(result);
        Assert.Equal(before, new Model().Parts.Count);
        Assert.Equal("", printed);
    }

    [Fact]
    public void Example_frame_builds_its_members_one_assembly_and_a_plate_with_sash_members_per_opening()
    {
        var plugin = new CSGeneratewindowframeNetm054Plugin(Frame.Data(Frame.ExampleAttributes()));
        List<Part> parts = Frame.BuildBehindLicence(plugin, Frame.ExamplePoints());

        // Outline members sit on the frame's outer lines and run round it one way (counter-clockwise);
        // the middle column stays on its axis at ColOneWidth.
        Assert.Equal(new[]
        {
            "(0, 0, 0) (2000, 0, 0) LEFT",
            "(2000, 0, 1500) (0, 0, 1500) LEFT",
            "(0, 0, 1400) (0, 0, 100) LEFT",
            "(1000, 0, 100) (1000, 0, 1400) MIDDLE",
            "(2000, 0, 100) (2000, 0, 1400) LEFT",
        }, parts.OfType<Beam>().Where(b => b.Name == "FRAME").Select(b => string.Join(" ", b.GlobalPoints) + " " + b.Position.Plane));

        // All added parts, members, plates and sash, share one assembly.
        Assert.Single(parts.Select(p => p.GetAssembly()).Distinct());
        Assert.Equal("W_FRAME", parts[0].GetAssembly().Name);

        // One plate per opening on the members' inner faces.
        Assert.Equal(new[]
        {
            "(100, 0, 100) (950, 0, 100) (950, 0, 1400) (100, 0, 1400)",
            "(1050, 0, 100) (1900, 0, 100) (1900, 0, 1400) (1050, 0, 1400)",
        }, parts.OfType<ContourPlate>().Select(p => string.Join(" ", p.GlobalPoints)));

        // Panel 1's type gives two sash members, panel 2's three; all lie one plate thickness off
        // the frame plane.
        List<Beam> sash = parts.OfType<Beam>().Where(b => b.Name == "SASH").ToList();
        // Sash members are assigned to an opening by whether all their points fall in that plate's
        // X range.
        Assert.Equal(2, sash.Count(b => b.GlobalPoints.All(p => p.X >= 100 && p.X <= 950)));
        Assert.Equal(3, sash.Count(b => b.GlobalPoints.All(p => p.X >= 1050 && p.X <= 1900)));
        // Compared to 6 decimal places.
        Assert.All(sash.SelectMany(b => b.GlobalPoints), p => Assert.Equal(-10, p.Y, 6));
    }

    [Fact]
    public void Tenth_plate_set_is_used_for_a_panel()
    {
        var values = Frame.ExampleAttributes();
        // ProfileType1 of 9 selects the tenth plate set, so P10's profile and name appear on the
        // first plate; the second keeps GLASS 10.
        values["ProfileType1"] = "9";
        values["ProfileP10"] = "12";
        values["NameP10"] = "PANEL";
        var plugin = new CSGeneratewindowframeNetm054Plugin(Frame.Data(values));
        List<Part> parts = Frame.BuildBehindLicence(plugin, Frame.ExamplePoints());

        Assert.Equal(new[] { "PANEL 12", "GLASS 10" }, parts.OfType<ContourPlate>().Select(p => p.Name + " " + p.Profile.ProfileString));
    }

    [Fact]
    public void Picked_width_below_the_first_column_is_reported_as_a_side_code()
    {
        var values = Frame.ExampleAttributes();
        // A first column wider than the 2000 pick is reported as SideColumnsInvalid, not
        // FirstColumnInvalid.
        values["ColOneWidth"] = "3000";
        var plugin = new CSGeneratewindowframeNetm054Plugin(Frame.Data(values));
        FrameGenerator generator = Frame.Generator(plugin);
        generator.ValidateGeometry(Frame.ExamplePoints());

        Assert.False(generator.IsValid);
        Assert.Equal(FrameGenerator.ValidationError.SideColumnsInvalid, generator.ValidationCode);
    }

    [Fact]
    public void Third_point_on_the_base_line_is_invalid()
    {
        var plugin = new CSGeneratewindowframeNetm054Plugin(Frame.Data(Frame.ExampleAttributes()));
        FrameGenerator generator = Frame.Generator(plugin);
        // A third point on the base line gives no height and a zero plane normal, so validation
        // must fail.
        generator.ValidateGeometry(Frame.Points(new Point(0, 0, 0), new Point(2000, 0, 0), new Point(500, 0, 0)));

        Assert.False(generator.IsValid);
    }
}
