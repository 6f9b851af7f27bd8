// Host stand-in (not the CAD host's own code): the catalogs, read from catalog.txt beside this
// assembly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Tekla.Structures.Catalogs
{
    public class CatalogHandler
    {
        /// <summary>
        /// Unlike the host's handler, which reads the catalogs of the running model, this stub
        /// rereads catalog.txt beside the assembly on every call and keeps the lines whose first
        /// word is the kind and which have at least one more word, so a missing file throws.
        /// </summary>
        internal static IEnumerable<string[]> Lines(string kind)
        {
            string folder = Path.GetDirectoryName(new Uri(typeof(CatalogHandler).Assembly.CodeBase).LocalPath);
            return File.ReadAllLines(Path.Combine(folder, "catalog.txt"))
                .Select(line => line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(words => words.Length > 1 && words[0] == kind);
        }

        public MaterialItemEnumerator GetMaterialItems() =>
            new MaterialItemEnumerator(Lines("material").Select(words => new MaterialItem { MaterialName = words[1] }).ToList());

        public ProfileItemEnumerator GetLibraryProfileItems() =>
            new ProfileItemEnumerator(Lines("library").Select(words =>
            {
                var item = new LibraryProfileItem();
                item.Select(words[1]);
                return (ProfileItem)item;
            }).ToList());

        public ProfileItemEnumerator GetParametricProfileItems() =>
            new ProfileItemEnumerator(Lines("parametric").Select(words => (ProfileItem)new ParametricProfileItem { ProfileName = words[1] }).ToList());
    }

    public class MaterialItem
    {
        public string MaterialName;
    }

    public class ProfileItemParameter
    {
        public string Symbol;
        public double Value;
    }

    public abstract class ProfileItem
    {
        public string ProfileName = string.Empty;
        public ArrayList aProfileItemParameters = new ArrayList();

        protected void SetParameter(string symbol, string value) =>
            aProfileItemParameters.Add(new ProfileItemParameter { Symbol = symbol, Value = double.Parse(value, CultureInfo.InvariantCulture) });
    }

    public class LibraryProfileItem : ProfileItem
    {
        /// <summary>Loads the library profile of that name; false when the catalog has none.</summary>
        public bool Select(string name)
        {
            string[] words = CatalogHandler.Lines("library").FirstOrDefault(w => w[1] == name);
            if (words == null) return false;
            ProfileName = name;
            aProfileItemParameters.Clear();
            foreach (string[] pair in words.Skip(2).Select(w => w.Split('=')))
                SetParameter(pair[0], pair[1]);
            return true;
        }
    }

    public class ParametricProfileItem : ProfileItem
    {
        /// <summary>Reads a name made of a catalog prefix and one number per parameter, joined by '*'.</summary>
        public bool Select(string name)
        {
            foreach (string[] words in CatalogHandler.Lines("parametric").Where(w => name.StartsWith(w[1], StringComparison.Ordinal)))
            {
                string[] numbers = name.Substring(words[1].Length).Split('*');
                if (numbers.Length != words.Length - 2 || !numbers.All(n => double.TryParse(n, NumberStyles.Float, CultureInfo.InvariantCulture, out _)))
                    continue;
                ProfileName = name;
                aProfileItemParameters.Clear();
                for (int i = 0; i < numbers.Length; i++)
                    SetParameter(words[i + 2], numbers[i]);
                return true;
            }
            return false;
        }
    }

    public class MaterialItemEnumerator
    {
        private readonly List<MaterialItem> items;
        private int index = -1;

        internal MaterialItemEnumerator(List<MaterialItem> items) { this.items = items; }

        public MaterialItem Current => items[index];

        public bool MoveNext() => ++index < items.Count;
    }

    public class ProfileItemEnumerator
    {
        private readonly List<ProfileItem> items;
        private int index = -1;

        internal ProfileItemEnumerator(List<ProfileItem> items) { this.items = items; }

        public ProfileItem Current => items[index];

        public int GetSize() => items.Count;

        public bool MoveNext() => ++index < items.Count;
    }
}
