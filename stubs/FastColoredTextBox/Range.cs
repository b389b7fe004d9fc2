// Stand-in for FastColoredTextBox's Range and TextChangedEventArgs (namespace FastColoredTextBoxNS,
// not served by the package registry here): a stretch of the editor's text that styles are set on
// or cleared from.
using System;
using System.Text.RegularExpressions;

namespace FastColoredTextBoxNS
{
    public class Range
    {
        private readonly FastColoredTextBox tb;
        // Character indexes into the editor's text, end excluded.
        internal int Start;
        internal int End;

        /// <summary>
        /// An empty range at the start of the text; SelectAll widens it.
        /// </summary>
        public Range(FastColoredTextBox tb)
        {
            this.tb = tb;
        }

        internal Range(FastColoredTextBox tb, int start, int end)
        {
            this.tb = tb;
            Start = start;
            End = end;
        }

        public void SelectAll()
        {
            Start = 0;
            End = tb.Text.Length;
        }

        /// <summary>
        /// Removes these styles from the range's characters; other styles stay.
        /// </summary>
        public void ClearStyle(params Style[] styles)
        {
            tb.ClearStyles(Start, End, styles);
        }

        public void SetStyle(Style style, string regexPattern)
        {
            SetStyle(style, regexPattern, RegexOptions.None);
        }

        /// <summary>
        /// Gives the style to each match of the pattern in the range, or to its group named "range"
        /// where the pattern has one. Characters that already carry a style keep it, so styles set
        /// first take precedence (comments before keywords).
        /// </summary>
        public void SetStyle(Style style, string regexPattern, RegexOptions options)
        {
            string text = tb.Text.Substring(Start, End - Start);
            foreach (Match m in Regex.Matches(text, regexPattern, options))
            {
                Group g = m.Groups["range"];
                Capture c = g.Success ? (Capture)g : m;
                if (c.Length > 0)
                    tb.SetStyle(style, Start + c.Index, Start + c.Index + c.Length);
            }
            tb.Render(Start, End);
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Range changedRange)
        {
            ChangedRange = changedRange;
        }

        /// <summary>
        /// The whole lines that the change touched.
        /// </summary>
        public Range ChangedRange { get; private set; }
    }
}
