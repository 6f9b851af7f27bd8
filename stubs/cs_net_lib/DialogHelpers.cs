// Replacement of the maker's library cs_net_lib (own code, not the maker's): small dialog helpers.
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace cs_net_lib
{
    /// <summary>Keeps a dialog's place on the screen between openings.</summary>
    public class UIPosition
    {
        private static readonly Dictionary<string, Point> places = new Dictionary<string, Point>();

        public UIPosition(Form form, bool restore)
        {
            string key = form.GetType().FullName;
            if (restore && places.TryGetValue(key, out Point place))
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = place;
            }
            form.FormClosing += (sender, e) => places[key] = form.Location;
        }
    }

    /// <summary>Ties the dialog and its save/load bar to the help provider under the dialog's name.</summary>
    public class UIHelp
    {
        public UIHelp(Form form, HelpProvider helpProvider, Control saveLoad, string name)
        {
            foreach (Control control in new[] { form, saveLoad })
            {
                helpProvider.SetHelpKeyword(control, name);
                helpProvider.SetShowHelp(control, true);
            }
        }
    }

    public static class Constants
    {
        /// <summary>The version of the assembly that asks.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetProtectedVersion() => Assembly.GetCallingAssembly().GetName().Version.ToString();
    }
}
