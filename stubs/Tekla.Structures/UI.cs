// Host stand-in (not the CAD host's own code): picking reads typed points from standard input,
// and prompts go to standard output.
using System;
using System.Globalization;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model.UI
{
    public class Picker
    {
        /// <summary>Prints the prompt and reads "x y z"; end of input or any other line is the user interrupting.</summary>
        public Point PickPoint(string prompt)
        {
            Console.WriteLine(prompt);
            string line = Console.In.ReadLine();
            string[] parts = (line ?? string.Empty).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            double[] values = new double[3];
            if (parts.Length != 3 || !Array.TrueForAll(new[] { 0, 1, 2 },
                i => double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out values[i])))
            {
                throw new ApplicationException("User interrupt");
            }
            return new Point(values[0], values[1], values[2]);
        }
    }
}

namespace Tekla.Structures.Model.Operations
{
    public static class Operation
    {
        public static void DisplayPrompt(string message) => Console.WriteLine(message);
    }
}
