// Stand-in for the FastColoredTextBox control (namespace FastColoredTextBoxNS), which no registry
// here serves. Written from its callers only: an editable RichTextBox that keeps a set of styles
// for each character, raises TextChanged with the changed lines after each edit, and shows the
// tooltip that ToolTipNeeded fills in when the mouse rests over a line.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public class FastColoredTextBox : RichTextBox, ISupportInitialize
    {
        internal readonly List<Style> styles = new List<Style>();
        // One bit per style in styles, one mask per character of the text.
        internal readonly List<int> styleMasks = new List<int>();
        private string lastText = "";
        private bool formatting;
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Timer hoverTimer = new Timer { Interval = 500 };
        private Point mouseLocation;

        public FastColoredTextBox()
        {
            hoverTimer.Tick += (sender, e) => { hoverTimer.Stop(); OnToolTipNeeded(); };
        }

        public new event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<ToolTipNeededEventArgs> ToolTipNeeded;
        public event EventHandler Load;

        // Designer settings of the real control; the stand-in only keeps them.
        public char[] AutoCompleteBracketsList { get; set; }
        public Size AutoScrollMinSize { get; set; }
        public Brush BackBrush { get; set; }
        public int CharHeight { get; set; }
        public int CharWidth { get; set; }
        public Color DisabledColor { get; set; }
        public bool IsReplaceMode { get; set; }
        public int LeftPadding { get; set; }
        public Padding Paddings { get; set; }
        public new Color SelectionColor { get; set; }
        public object ServiceColors { get; set; }
        public int Zoom { get; set; }

        public List<Bookmark> Bookmarks { get; } = new List<Bookmark>();

        public int LinesCount
        {
            get { return Text.Split('\n').Length; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void AddStyle(Style style)
        {
            if (!styles.Contains(style)) styles.Add(style);
        }

        public Range GetRange(Place fromPlace, Place toPlace)
        {
            return new Range(this, fromPlace, toPlace);
        }

        internal int StyleBit(Style style)
        {
            AddStyle(style);
            return 1 << styles.IndexOf(style);
        }

        internal int LineLength(int iLine)
        {
            string[] lines = Text.Split('\n');
            return iLine >= 0 && iLine < lines.Length ? lines[iLine].Length : 0;
        }

        internal int IndexOf(Place place)
        {
            string[] lines = Text.Split('\n');
            int index = 0;
            for (int i = 0; i < place.iLine && i < lines.Length; i++) index += lines[i].Length + 1;
            return Math.Max(0, Math.Min(index + place.iChar, TextLength));
        }

        internal Place PlaceOf(int index)
        {
            string before = Text.Substring(0, index);
            int lineStart = before.LastIndexOf('\n') + 1;
            return new Place(index - lineStart, before.Split('\n').Length - 1);
        }

        /// <summary>
        /// Shows each run of characters in the first added style it carries. Line endings stay
        /// unformatted: Mono's RichTextBox puts the caret after a formatted line ending, so what
        /// is typed at the end of that line would go to the start of the next.
        /// </summary>
        internal void Render(int from, int to)
        {
            int selectionStart = SelectionStart, selectionLength = SelectionLength;
            string text = Text;
            formatting = true;
            for (int runStart = from; runStart < to;)
            {
                if (text[runStart] == '\n') { runStart++; continue; }
                int mask = styleMasks[runStart], runEnd = runStart + 1;
                while (runEnd < to && styleMasks[runEnd] == mask && text[runEnd] != '\n') runEnd++;
                TextStyle style = null;
                for (int i = 0; i < styles.Count && style == null; i++)
                    if ((mask & (1 << i)) != 0) style = styles[i] as TextStyle;
                Select(runStart, runEnd - runStart);
                base.SelectionColor = style != null && style.ForeBrush is SolidBrush ? ((SolidBrush)style.ForeBrush).Color : ForeColor;
                SelectionBackColor = style != null && style.BackgroundBrush is SolidBrush ? ((SolidBrush)style.BackgroundBrush).Color : BackColor;
                SelectionFont = new Font(Font, style != null ? style.FontStyle : FontStyle.Regular);
                runStart = runEnd;
            }
            Select(selectionStart, selectionLength);
            formatting = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            string text = Text;
            if (formatting || text == lastText) return;

            int prefix = 0;
            while (prefix < text.Length && prefix < lastText.Length && text[prefix] == lastText[prefix]) prefix++;
            int suffix = 0;
            while (suffix < text.Length - prefix && suffix < lastText.Length - prefix && text[text.Length - 1 - suffix] == lastText[lastText.Length - 1 - suffix]) suffix++;
            styleMasks.RemoveRange(prefix, lastText.Length - prefix - suffix);
            styleMasks.InsertRange(prefix, new int[text.Length - prefix - suffix]);
            lastText = text;

            Range changed = new Range(this, PlaceOf(prefix), PlaceOf(text.Length - suffix));
            changed.Expand();
            TextChanged?.Invoke(this, new TextChangedEventArgs(changed));
            Render(IndexOf(changed.Start), IndexOf(changed.End));
        }

        /// <summary>
        /// Enter puts a line ending in place of the selection as pasted text does. Mono's own Enter
        /// gives the line's last character the formatting of the one before it, and can leave empty
        /// style runs after the new line ending, where a click at the line's end puts the caret.
        /// The whole control is repainted: Mono repaints the changed lines, not those moved down.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.KeyChar != '\r' || e.Handled) return;
            SelectedText = "\n";
            Invalidate();
            e.Handled = true;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Load?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Location == mouseLocation) return;
            mouseLocation = e.Location;
            toolTip.Hide(this);
            hoverTimer.Stop();
            hoverTimer.Start();
        }

        private void OnToolTipNeeded()
        {
            ToolTipNeededEventArgs args = new ToolTipNeededEventArgs(PlaceOf(GetCharIndexFromPosition(mouseLocation)));
            ToolTipNeeded?.Invoke(this, args);
            if (!string.IsNullOrEmpty(args.ToolTipText))
            {
                toolTip.ToolTipTitle = args.ToolTipTitle;
                toolTip.Show(args.ToolTipText, this, mouseLocation.X, mouseLocation.Y + Font.Height + 4, 5000);
            }
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Range changedRange)
        {
            ChangedRange = changedRange;
        }

        public Range ChangedRange { get; }
    }

    public class ToolTipNeededEventArgs : EventArgs
    {
        public ToolTipNeededEventArgs(Place place)
        {
            Place = place;
        }

        public Place Place { get; }
        public string ToolTipTitle { get; set; }
        public string ToolTipText { get; set; }
    }

    public class Bookmark
    {
        public Bookmark(FastColoredTextBox tb, string name, int lineIndex)
        {
            Name = name;
            LineIndex = lineIndex;
        }

        public string Name { get; set; }
        public int LineIndex { get; set; }
        public Color Color { get; set; }
    }
}
