// Replacement of the maker's library cs_net_lib (own code, not the maker's): no translation data
// ships, so a text is its key.
using System.Windows.Forms;

namespace cs_net_lib
{
    public class CSLocalization
    {
        public string word_set03 = "word_set03";
        public string word_set04 = "word_set04";
        public string word_set05 = "word_set05";

        public CSLocalization(string name) { }

        public string GetText(string key) => key;

        /// <summary>Puts each control's text through GetText.</summary>
        public void Localize(Control control)
        {
            control.Text = GetText(control.Text);
            foreach (Control child in control.Controls)
                Localize(child);
        }
    }
}
