using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CS_Generate_window_frame_Net_m054;
using cs_net_lib;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Xunit;

// The host's model is shared by every instance, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the plug-in as the host does, and performs Run's steps behind the licence check.</summary>
internal static class Frame
{
    public static Dictionary<string, string> ExampleAttributes() =>
        AttributesFile.Read(Path.Combine(Path.GetDirectoryName(new Uri(typeof(Frame).Assembly.CodeBase).LocalPath), "frame.attributes"));

    public static StructuresData Data(Dictionary<string, string> values) => AttributesFile.Fill<StructuresData>(values);

    /// <summary>The ActiveBlocks list with the given member numbers (1..24) on.</summary>
    public static string Blocks(params int[] on) =>
        string.Join(";", Enumerable.Range(1, 24).Select(n => on.Contains(n) ? "7232" : "7238"));

    /// <summary>A generator for the example's settings with some values changed.</summary>
    public static FrameGenerator Generator(params string[] nameValuePairs)
    {
        Dictionary<string, string> values = ExampleAttributes();
        for (int i = 0; i < nameValuePairs.Length; i += 2)
        {
            if (nameValuePairs[i + 1] == null) values.Remove(nameValuePairs[i]);
            else values[nameValuePairs[i]] = nameValuePairs[i + 1];
        }
        return Generator(new CSGeneratewindowframeNetm054Plugin(Data(values)));
    }

    public static List<PluginBase.InputDefinition> Points(params Point[] points) =>
        points.Select(p => new PluginBase.InputDefinition(p)).ToList();

    /// <summary>The example's 2 x 1 frame picked 2000 wide and 1500 high, starting at the origin.</summary>
    public static List<PluginBase.InputDefinition> ExamplePoints() =>
        Points(new Point(0, 0, 0), new Point(2000, 0, 0), new Point(0, 0, 1500));

    public static FrameGenerator Generator(CSGeneratewindowframeNetm054Plugin plugin) =>
        (FrameGenerator)typeof(CSGeneratewindowframeNetm054Plugin).GetField("_frame_generator", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plugin);

    private static void Call(object plugin, string method) =>
        typeof(CSGeneratewindowframeNetm054Plugin).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugin, null);

    /// <summary>Run's steps after the licence check, joined as Run joins them; returns the parts it added.</summary>
    public static List<Part> BuildBehindLicence(CSGeneratewindowframeNetm054Plugin plugin, List<PluginBase.InputDefinition> input)
    {
        int before = new Model().Parts.Count;
        FrameGenerator main = Generator(plugin);
        main.ValidateGeometry(input);
        Assert.True(main.IsValid, "invalid input: " + main.ValidationCode);
        SetPlane plane = new SetPlane(main.Model);
        plane.AddPoints(new[] { main.Point1, main.Point2, main.Point3 });
        Vector x = Geo.GetVectorLineSegment(main.Point2, main.Point1);
        Vector z = Geo.GetVectorLineSegment(main.Point3, main.Point1);
        plane.Begin(main.Point1, x, x.Cross(z));
        Point origin = new Point(main.Point1);
        origin.X += main.OffsetLeft;
        bool up = Compare.GT(main.Point3.Z, 0);
        origin.Z += up ? main.OffsetBottom : -main.OffsetBottom;
        plane.Begin(origin, new Vector(1, 0, 0), new Vector(0, 0, up ? 1 : -1));
        try
        {
            Call(plugin, "List_beam_info_");
            Call(plugin, "Create_assembly_");
            int count = 0;
            foreach (PartGroup group in main.Faces)
            {
                if (group.IsComplete() && main.IsPrimarySide)
                {
                    ComponentSettings panel = main.Panels[count];
                    group.CreateFrame(panel, main.PlateComponents[panel.LabelIndex], main);
                    count++;
                }
            }
            Call(plugin, "Sort_asm_global_");
        }
        finally
        {
            plane.End();
            plane.End();
        }
        return new Model().Parts.Skip(before).ToList();
    }
}
