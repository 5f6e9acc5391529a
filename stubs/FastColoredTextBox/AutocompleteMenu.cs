// Stand-in for FastColoredTextBox's AutocompleteMenu (namespace FastColoredTextBoxNS), a package
// no registry here serves. Written from its callers only: a drop-down of the items that begin
// with the word at the caret; choosing one puts it in place of that word.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public class AutocompleteMenu
    {
        private readonly FastColoredTextBox tb;
        internal readonly ToolStripDropDown dropDown = new ToolStripDropDownMenu();

        public AutocompleteMenu(FastColoredTextBox tb)
        {
            this.tb = tb;
        }

        public int MinFragmentLength { get; set; } = 2;
        public AutocompleteItems Items { get; } = new AutocompleteItems();

        public void Show(bool forced)
        {
            string text = tb.Text;
            int end = tb.SelectionStart, start = end;
            while (start > 0 && (char.IsLetterOrDigit(text[start - 1]) || text[start - 1] == '_')) start--;
            string fragment = text.Substring(start, end - start);
            bool showAll = fragment.Length < MinFragmentLength;
            if (showAll && !forced) return;

            dropDown.Items.Clear();
            foreach (string item in Items.items)
            {
                if (showAll || item.StartsWith(fragment, StringComparison.OrdinalIgnoreCase))
                    dropDown.Items.Add(item, null, (sender, e) => { tb.Select(start, end - start); tb.SelectedText = item; });
            }
            if (dropDown.Items.Count == 0) return;
            Point caret = tb.GetPositionFromCharIndex(end);
            dropDown.Show(tb, new Point(caret.X, caret.Y + tb.Font.Height));
        }
    }

    public class AutocompleteItems
    {
        internal List<string> items = new List<string>();

        public void SetAutocompleteItems(IEnumerable<string> items)
        {
            this.items = new List<string>(items);
        }
    }
}
