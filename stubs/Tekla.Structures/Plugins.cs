// Host stand-in (not the CAD host's own code): the plug-in base class, its attributes and default
// markers, and the attributes file that the dialog saves and the host's run reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Plugins
{
    public abstract class PluginBase
    {
        public enum InputObjectDependency { GEOMETRICALLY_DEPENDENT }

        /// <summary>
        /// This stub's input wraps a single picked point only; the host's InputDefinition also has
        /// constructors for other inputs, such as two points or an object identifier.
        /// </summary>
        public class InputDefinition
        {
            private readonly object input;

            public InputDefinition(Point point)
            {
                input = point;
            }

            public object GetInput() => input;
        }

        public abstract List<InputDefinition> DefineInput();

        public abstract bool Run(List<InputDefinition> input);

        // The host fills a field that has no value with these markers.
        public bool IsDefaultValue(int value) => value == int.MinValue;

        public bool IsDefaultValue(double value) => value == int.MinValue;

        public bool IsDefaultValue(string value) => value == string.Empty;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PluginAttribute : Attribute
    {
        public PluginAttribute(string name) { Name = name; }

        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PluginUserInterfaceAttribute : Attribute
    {
        public PluginUserInterfaceAttribute(string description) { Description = description; }

        /// <summary>The full name of the dialog class.</summary>
        public string Description { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class InputObjectDependencyAttribute : Attribute
    {
        public InputObjectDependencyAttribute(PluginBase.InputObjectDependency dependency) { Dependency = dependency; }

        public PluginBase.InputObjectDependency Dependency { get; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class StructuresFieldAttribute : Attribute
    {
        public StructuresFieldAttribute(string attributeName) { AttributeName = attributeName; }

        public string AttributeName { get; }
    }

    /// <summary>The attributes file: one "Name value" line per StructuresField name.</summary>
    public static class AttributesFile
    {
        public const string DefaultPath = "plugin.attributes";

        public static Dictionary<string, string> Read(string path)
        {
            var values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
                int space = line.IndexOf(' ');
                values[space < 0 ? line : line.Substring(0, space)] = space < 0 ? string.Empty : line.Substring(space + 1);
            }
            return values;
        }

        public static void Write(string path, IDictionary<string, string> values) =>
            File.WriteAllLines(path, values.Select(pair => pair.Key + " " + pair.Value));

        /// <summary>Fills each StructuresField of T from the values; a field without a value gets its default marker.</summary>
        public static T Fill<T>(IDictionary<string, string> values) where T : new()
        {
            T data = new T();
            foreach (FieldInfo field in typeof(T).GetFields())
            {
                var attribute = field.GetCustomAttribute<StructuresFieldAttribute>();
                if (attribute == null) continue;
                bool has = values.TryGetValue(attribute.AttributeName, out string text) && text.Length > 0;
                if (field.FieldType == typeof(int))
                    field.SetValue(data, has ? int.Parse(text, CultureInfo.InvariantCulture) : int.MinValue);
                else if (field.FieldType == typeof(double))
                    field.SetValue(data, has ? double.Parse(text, CultureInfo.InvariantCulture) : int.MinValue);
                else
                    field.SetValue(data, has ? text : string.Empty);
            }
            return data;
        }
    }
}
