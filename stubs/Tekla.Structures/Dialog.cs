// Host stand-in (not the CAD host's own code): the dialog base class with its attribute binding,
// the image combo box and the catalog pickers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Plugins;

namespace Tekla.Structures.Dialog
{
    /// <summary>
    /// Binds controls to attribute names. Apply and Modify save the bound values to the attributes
    /// file that the host's run reads; Get and the dialog's opening load it.
    /// </summary>
    public class PluginFormBase : Form
    {
        private sealed class AttributeBinding
        {
            public string Name;
            public Control Control;
            public CheckBox Check;
        }

        private readonly List<AttributeBinding> bindings = new List<AttributeBinding>();

        public string AttributesPath { get; set; } = AttributesFile.DefaultPath;

        /// <summary>Binds a text box (its text) or a combo box (its selected index), with an optional check box that marks the value for Modify.</summary>
        protected void BindAttribute(Control control, string name, CheckBox check = null) =>
            bindings.Add(new AttributeBinding { Name = name, Control = control, Check = check });

        protected T GetAttributeValue<T>(Control control) =>
            (T)Convert.ChangeType(control is ComboBox combo ? (object)combo.SelectedIndex : control.Text, typeof(T), CultureInfo.InvariantCulture);

        public void SetAttributeValue(Control control, object value)
        {
            if (control is ComboBox combo)
                combo.SelectedIndex = Math.Min(Convert.ToInt32(value, CultureInfo.InvariantCulture), combo.Items.Count - 1);
            else
                control.Text = Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Saves every bound value.</summary>
        public void Apply() => Save(bindings);

        /// <summary>Saves the values whose check box is checked, keeping the rest of the file.</summary>
        public void Modify() => Save(bindings.Where(b => b.Check != null && b.Check.Checked));

        public void Get()
        {
            if (!File.Exists(AttributesPath)) return;
            Dictionary<string, string> values = AttributesFile.Read(AttributesPath);
            foreach (AttributeBinding binding in bindings)
            {
                if (values.TryGetValue(binding.Name, out string value) && value.Length > 0)
                    SetAttributeValue(binding.Control, value);
            }
        }

        /// <summary>Flips every check box of the dialog's values.</summary>
        public void ToggleSelection()
        {
            foreach (CheckBox check in bindings.Select(b => b.Check).Where(c => c != null).Distinct())
                check.Checked = !check.Checked;
        }

        protected override void OnLoad(EventArgs e)
        {
            Get();
            base.OnLoad(e);
        }

        private void Save(IEnumerable<AttributeBinding> chosen)
        {
            Dictionary<string, string> values = File.Exists(AttributesPath) ? AttributesFile.Read(AttributesPath) : new Dictionary<string, string>();
            foreach (AttributeBinding binding in chosen)
                values[binding.Name] = GetAttributeValue<string>(binding.Control);
            AttributesFile.Write(AttributesPath, values);
        }
    }
}

namespace Tekla.Structures.Dialog.UIControls
{
    /// <summary>A drop-down list whose items the dialog shows as pictures.</summary>
    public class ImageListComboBox : ComboBox
    {
        public ImageListComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }
    }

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
