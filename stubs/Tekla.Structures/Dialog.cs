// Host stand-in (not the CAD host's own code): the dialog base class and the catalog pickers.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Catalogs;

namespace Tekla.Structures.Dialog
{
    public class PluginFormBase : Form
    {
    }
}

namespace Tekla.Structures.Dialog.UIControls
{
    /// <summary>Lists names; OK returns the chosen one.</summary>
    public class CatalogSelectionForm : Form
    {
        protected readonly ListBox list = new ListBox { Dock = DockStyle.Fill };

        protected CatalogSelectionForm(IEnumerable<string> names, string current)
        {
            list.Items.AddRange(names.Cast<object>().ToArray());
            list.SelectedItem = current;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(list);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        protected string Selected => list.SelectedItem as string;
    }

    public class MaterialSelectionForm : CatalogSelectionForm
    {
        public MaterialSelectionForm(List<MaterialItem> materials, string current)
            : base(materials.Select(m => m.MaterialName), current) { }

        public string SelectedMaterial => Selected;
    }

    public class ProfileSelectionForm : CatalogSelectionForm
    {
        public ProfileSelectionForm(List<LibraryProfileItem> library, List<ParametricProfileItem> parametric, string current)
            : base(library.Concat<ProfileItem>(parametric).Select(p => p.ProfileName), current) { }

        public string SelectedProfile => Selected;
    }
}
