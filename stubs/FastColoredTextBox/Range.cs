// Stand-in for FastColoredTextBox's Place, Range and styles (namespace FastColoredTextBoxNS), a
// package no registry here serves. Written from its callers only.
using System.Drawing;
using System.Text.RegularExpressions;

namespace FastColoredTextBoxNS
{
    public struct Place
    {
        public int iChar;
        public int iLine;

        public Place(int iChar, int iLine)
        {
            this.iChar = iChar;
            this.iLine = iLine;
        }
    }

    /// <summary>
    /// FastColoredTextBox's Style declares an abstract Draw that paints styled text. This stub's
    /// Style has no members, and a style only stands for the bit of the per-character style masks
    /// that Range sets and clears.
    /// </summary>
    public abstract class Style
    {
    }

    public class TextStyle : Style
    {
        public Brush ForeBrush;
        public Brush BackgroundBrush;
        public FontStyle FontStyle;

        public TextStyle(Brush foreBrush, Brush backgroundBrush, FontStyle fontStyle)
        {
            ForeBrush = foreBrush;
            BackgroundBrush = backgroundBrush;
            FontStyle = fontStyle;
        }
    }

    public class Range
    {
        private readonly FastColoredTextBox tb;

        public Range(FastColoredTextBox tb, Place start, Place end)
        {
            this.tb = tb;
            Start = start;
            End = end;
        }

        public Place Start { get; set; }
        public Place End { get; set; }

        /// <summary>
        /// Widens the range to the whole lines it touches.
        /// </summary>
        public void Expand()
        {
            Start = new Place(0, Start.iLine);
            End = new Place(tb.LineLength(End.iLine), End.iLine);
        }

        /// <summary>
        /// With no style given, every style is cleared.
        /// </summary>
        public void ClearStyle(params Style[] styles)
        {
            int mask = styles.Length == 0 ? ~0 : 0;
            foreach (Style style in styles) mask |= tb.StyleBit(style);
            int start = tb.IndexOf(Start), end = tb.IndexOf(End);
            Change(start, end, mask, 0);
            tb.Render(start, end);
        }

        public void SetStyle(Style style)
        {
            int start = tb.IndexOf(Start), end = tb.IndexOf(End);
            Change(start, end, 0, tb.StyleBit(style));
            tb.Render(start, end);
        }

        public void SetStyle(Style style, string regexPattern, RegexOptions options)
        {
            int bit = tb.StyleBit(style), start = tb.IndexOf(Start), end = tb.IndexOf(End);
            foreach (Match match in Regex.Matches(tb.Text.Substring(start, end - start), regexPattern, options))
                Change(start + match.Index, start + match.Index + match.Length, 0, bit);
            tb.Render(start, end);
        }

        private void Change(int from, int to, int clear, int set)
        {
            for (int i = from; i < to; i++) tb.styleMasks[i] = (tb.styleMasks[i] & ~clear) | set;
        }
    }
}
