// The example host: does the CAD host's part for the plug-in and no more.
//   run [attributes file]  fills StructuresData from the file, runs the plug-in on points typed on
//                          standard input ("x y z" a line) and prints every part in the model.
//   dialog                 opens the dialog named by the plug-in's PluginUserInterface attribute; its
//                          Apply saves the attributes file that run reads by default.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CS_Generate_window_frame_Net_m054;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

internal static class Program
{
    [STAThread]
    private static int Main(string[] args)
    {
        if (args.Length == 1 && args[0] == "dialog")
        {
            var dialog = (PluginUserInterfaceAttribute)Attribute.GetCustomAttribute(typeof(CSGeneratewindowframeNetm054Plugin), typeof(PluginUserInterfaceAttribute));
            Application.Run((Form)Activator.CreateInstance(typeof(CSGeneratewindowframeNetm054Plugin).Assembly.GetType(dialog.Description)));
            return 0;
        }
        if (args.Length >= 1 && args[0] == "run")
        {
            Run(args.Length > 1 ? args[1] : AttributesFile.DefaultPath);
            return 0;
        }
        Console.Error.WriteLine("usage: FrameHost.exe run [attributes file] | dialog");
        return 2;
    }

    private static void Run(string attributesPath)
    {
        StructuresData data = AttributesFile.Fill<StructuresData>(AttributesFile.Read(attributesPath));
        var plugin = new CSGeneratewindowframeNetm054Plugin(data);
        plugin.Run(plugin.DefineInput());
        var assemblies = new List<Assembly>();
        foreach (Part part in new Model().Parts)
        {
            if (!assemblies.Contains(part.GetAssembly())) assemblies.Add(part.GetAssembly());
            Console.WriteLine("{0} '{1}' {2} {3} assembly {4} '{5}'", part.GetType().Name, part.Name, part.Profile.ProfileString,
                string.Join(" ", part.GlobalPoints.Select(p => p.ToString())), assemblies.IndexOf(part.GetAssembly()) + 1, part.GetAssembly().Name);
        }
        Console.WriteLine("{0} parts", new Model().Parts.Count);
    }
}
