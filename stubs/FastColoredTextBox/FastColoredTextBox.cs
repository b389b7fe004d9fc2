// Stand-in for FastColoredTextBox, the code editor control of the FastColoredTextBoxNS library (not
// served by the package registry here). Own code on a Windows Forms RichTextBox, with only the members
// the project calls: text styles that colour the ranges given to them, FindLines, Lines, OpenFile and
// SaveToFile, CommentSelected and UncommentSelected, TextChanged with the changed lines, the caret,
// the properties the main window's designer sets, auto-indent and ISupportInitialize.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public class FastColoredTextBox : UserControl, ISupportInitialize
    {
        private readonly RichTextBox box;
        private readonly List<Style> styles = new List<Style>();
        // Index into styles of each character of the text, -1 for none.
        private readonly List<int> charStyles = new List<int>();
        private readonly Dictionary<FontStyle, Font> fonts = new Dictionary<FontStyle, Font>();
        private string text = string.Empty;
        private string[] lines;
        private int[] lineStarts;
        private int initCount;
        private int dispatching;
        private int dirtyStart;
        private int dirtyEnd;
        private bool formatting;
        // Line break written by SaveToFile: the one of the file opened last.
        private string newLine = Environment.NewLine;
        private Brush backBrush;
        private Color disabledColor;
        private int zoom = 100;
        internal AutocompleteMenu Menu;

        public FastColoredTextBox()
        {
            box = new RichTextBox();
            box.Dock = DockStyle.Fill;
            box.BorderStyle = BorderStyle.None;
            box.WordWrap = false;
            box.AcceptsTab = true;
            box.DetectUrls = false;
            box.HideSelection = false;
            box.TextChanged += box_TextChanged;
            box.KeyDown += box_KeyDown;
            box.KeyPress += box_KeyPress;
            Controls.Add(box);
        }

        /// <summary>
        /// Raised after each change of the text, with the whole lines the change touched; not
        /// raised between BeginInit and EndInit.
        /// </summary>
        public new event EventHandler<TextChangedEventArgs> TextChanged;

        #region Text

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return text; }
            set { box.Text = (value ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n'); }
        }

        public IList<string> Lines
        {
            get
            {
                if (lines == null)
                    lines = text.Split('\n');
                return lines;
            }
        }

        /// <summary>
        /// Indexes of the lines where a match of the pattern starts; the pattern runs over the
        /// whole text, so a match may run on past the end of its line.
        /// </summary>
        public int[] FindLines(string searchPattern, RegexOptions options)
        {
            List<int> found = new List<int>();
            foreach (Match m in Regex.Matches(text, searchPattern, options))
            {
                int line = GetLineFromCharIndex(m.Index);
                if (found.Count == 0 || found[found.Count - 1] != line)
                    found.Add(line);
            }
            return found.ToArray();
        }

        public int GetLineFromCharIndex(int index)
        {
            if (lineStarts == null)
            {
                List<int> starts = new List<int> { 0 };
                for (int i = 0; i < text.Length; i++)
                    if (text[i] == '\n')
                        starts.Add(i + 1);
                lineStarts = starts.ToArray();
            }
            int line = Array.BinarySearch(lineStarts, index);
            return line >= 0 ? line : ~line - 1;
        }

        public int SelectionStart
        {
            get { return box.SelectionStart; }
            set { box.SelectionStart = value; }
        }

        /// <summary>
        /// Characters selected, counted in the text (a line break is one).
        /// </summary>
        public int SelectionLength
        {
            get { return box.SelectedText.Length; }
            set { box.Select(box.SelectionStart, value); }
        }

        public void Select(int start, int length)
        {
            box.Select(start, length);
        }

        public void OpenFile(string fileName)
        {
            SetFileText(File.ReadAllText(fileName));
        }

        public void OpenFile(string fileName, Encoding enc)
        {
            SetFileText(File.ReadAllText(fileName, enc));
        }

        private void SetFileText(string fileText)
        {
            newLine = fileText.Contains("\r\n") ? "\r\n" : (fileText.Contains("\n") ? "\n" : Environment.NewLine);
            Text = fileText;
            box.Select(0, 0);
            box.ClearUndo();
        }

        public void SaveToFile(string fileName, Encoding enc)
        {
            File.WriteAllText(fileName, string.Join(newLine, Lines), enc);
        }

        /// <summary>
        /// Puts the prefix before the text of each non-blank line of the selection (after its
        /// indentation).
        /// </summary>
        public void CommentSelected(string commentPrefix)
        {
            ChangeSelectedLines(line =>
            {
                string body = line.TrimStart();
                if (body.Length == 0)
                    return line;
                return line.Substring(0, line.Length - body.Length) + commentPrefix + body;
            });
        }

        /// <summary>
        /// Takes the prefix away from each line of the selection that starts with it (after its
        /// indentation).
        /// </summary>
        public void UncommentSelected(string commentPrefix)
        {
            ChangeSelectedLines(line =>
            {
                string body = line.TrimStart();
                if (!body.StartsWith(commentPrefix))
                    return line;
                return line.Substring(0, line.Length - body.Length) + body.Substring(commentPrefix.Length);
            });
        }

        /// <summary>
        /// Replaces the lines the selection touches in one change and selects them; a selection
        /// that ends at the start of a line leaves that line out.
        /// </summary>
        private void ChangeSelectedLines(Func<string, string> change)
        {
            int selStart = box.SelectionStart;
            int selEnd = selStart + SelectionLength;
            int first = GetLineFromCharIndex(selStart);
            int last = GetLineFromCharIndex(selEnd);
            if (last > first && lineStarts[last] == selEnd)
                last--;
            int start = lineStarts[first];
            int end = start;
            string[] changed = new string[last - first + 1];
            for (int i = first; i <= last; i++)
            {
                end = lineStarts[i] + Lines[i].Length;
                changed[i - first] = change(Lines[i]);
            }
            string replacement = string.Join("\n", changed);
            ReplaceText(start, end - start, replacement);
            box.Select(start, replacement.Length);
        }

        private void box_TextChanged(object sender, EventArgs e)
        {
            if (formatting)
                return;
            string newText = box.Text;
            // The change is what lies between the parts the old and new text have in common at
            // their start and end.
            int max = Math.Min(newText.Length, text.Length);
            int prefix = 0;
            while (prefix < max && newText[prefix] == text[prefix])
                prefix++;
            int suffix = 0;
            while (suffix < max - prefix && newText[newText.Length - 1 - suffix] == text[text.Length - 1 - suffix])
                suffix++;
            charStyles.RemoveRange(prefix, text.Length - prefix - suffix);
            charStyles.InsertRange(prefix, new int[newText.Length - suffix - prefix].Select(i => -1));
            text = newText;
            lines = null;
            lineStarts = null;
            if (initCount > 0)
                return;
            int from = GetLineFromCharIndex(prefix);
            int to = GetLineFromCharIndex(newText.Length - suffix);
            RaiseTextChanged(lineStarts[from], lineStarts[to] + Lines[to].Length);
        }

        /// <summary>
        /// Styles set or cleared by the handlers are painted once, when all have run.
        /// </summary>
        private void RaiseTextChanged(int start, int end)
        {
            if (dispatching == 0)
            {
                dirtyStart = int.MaxValue;
                dirtyEnd = -1;
            }
            dispatching++;
            try
            {
                if (TextChanged != null)
                    TextChanged(this, new TextChangedEventArgs(new Range(this, start, end)));
            }
            finally
            {
                dispatching--;
            }
            if (dispatching == 0 && dirtyEnd > dirtyStart)
                Render(dirtyStart, Math.Min(dirtyEnd, text.Length));
        }

        #endregion

        #region Styles

        public int AddStyle(Style style)
        {
            if (!styles.Contains(style))
                styles.Add(style);
            return styles.IndexOf(style);
        }

        internal void SetStyle(Style style, int start, int end)
        {
            int index = AddStyle(style);
            for (int i = start; i < end; i++)
                if (charStyles[i] < 0)
                    charStyles[i] = index;
        }

        internal void ClearStyles(int start, int end, Style[] cleared)
        {
            for (int i = start; i < end; i++)
                if (charStyles[i] >= 0 && Array.IndexOf(cleared, styles[charStyles[i]]) >= 0)
                    charStyles[i] = -1;
            Render(start, end);
        }

        /// <summary>
        /// Paints the characters of the stretch with their styles, in runs of one style, keeping
        /// the selection.
        /// </summary>
        internal void Render(int start, int end)
        {
            if (dispatching > 0)
            {
                dirtyStart = Math.Min(dirtyStart, start);
                dirtyEnd = Math.Max(dirtyEnd, end);
                return;
            }
            if (initCount > 0 || end <= start)
                return;
            formatting = true;
            int selStart = box.SelectionStart;
            int selLength = SelectionLength;
            int i = start;
            while (i < end)
            {
                int style = charStyles[i];
                int j = i + 1;
                while (j < end && charStyles[j] == style)
                    j++;
                Style s = style >= 0 ? styles[style] : null;
                box.Select(i, j - i);
                box.SelectionColor = (s != null ? s.ForeColor : null) ?? ForeColor;
                box.SelectionBackColor = Opaque((s != null ? s.BackColor : null) ?? box.BackColor);
                box.SelectionFont = FontOf(s != null ? s.FontStyle : FontStyle.Regular);
                i = j;
            }
            box.Select(selStart, selLength);
            formatting = false;
        }

        private Font FontOf(FontStyle fontStyle)
        {
            Font f;
            if (!fonts.TryGetValue(fontStyle, out f))
            {
                f = new Font(Font, fontStyle);
                fonts[fontStyle] = f;
            }
            return f;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            fonts.Clear();
            box.Font = Font;
        }

        /// <summary>
        /// A see-through colour laid over the editor's background, as the text control takes only
        /// solid colours.
        /// </summary>
        private Color Opaque(Color c)
        {
            Color under = BackColor.A == 255 ? BackColor : SystemColors.Window;
            if (c.A == 255)
                return c;
            return Color.FromArgb((c.R * c.A + under.R * (255 - c.A)) / 255,
                                  (c.G * c.A + under.G * (255 - c.A)) / 255,
                                  (c.B * c.A + under.B * (255 - c.A)) / 255);
        }

        #endregion

        #region Look and typing

        public char[] AutoCompleteBracketsList { get; set; }
        public bool AutoIndent { get; set; }
        public bool AutoIndentExistingLines { get; set; }
        public int CharHeight { get; set; }
        public int CharWidth { get; set; }
        public bool IsReplaceMode { get; set; }
        public Color SelectionColor { get; set; }
        public ServiceColors ServiceColors { get; set; }

        /// <summary>
        /// Paints the text area's background; null gives the control's BackColor.
        /// </summary>
        public Brush BackBrush
        {
            get { return backBrush; }
            set { backBrush = value; UpdateBackColor(); }
        }

        public Color DisabledColor
        {
            get { return disabledColor; }
            set { disabledColor = value; UpdateBackColor(); }
        }

        public Padding Paddings
        {
            get { return Padding; }
            set { Padding = value; }
        }

        /// <summary>
        /// Text size in percent.
        /// </summary>
        public int Zoom
        {
            get { return zoom; }
            set { zoom = value; box.ZoomFactor = value / 100f; }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            UpdateBackColor();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            UpdateBackColor();
        }

        private void UpdateBackColor()
        {
            Color? brushColor = Style.ColorOf(backBrush);
            Color back = brushColor ?? BackColor;
            if (!Enabled && disabledColor != Color.Empty)
                back = disabledColor;
            box.BackColor = Opaque(back);
        }

        private void box_KeyDown(object sender, KeyEventArgs e)
        {
            if (Menu != null && Menu.ProcessKey(e.KeyCode))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            if (e.KeyCode == Keys.Enter && e.Modifiers == Keys.None && AutoIndent)
            {
                // The new line starts with the indentation of the line the caret is on.
                string line = Lines[GetLineFromCharIndex(box.SelectionStart)];
                box.SelectedText = "\n" + line.Substring(0, line.Length - line.TrimStart().Length);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void box_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
                return;
            // An opening bracket of the list (even places) brings its closing one (the next
            // place), with the caret between them.
            char[] brackets = AutoCompleteBracketsList;
            if (brackets != null)
            {
                for (int i = 0; i + 1 < brackets.Length; i += 2)
                {
                    if (brackets[i] == e.KeyChar)
                    {
                        int at = box.SelectionStart;
                        box.SelectedText = e.KeyChar.ToString() + brackets[i + 1];
                        box.Select(at + 1, 0);
                        e.Handled = true;
                        return;
                    }
                }
            }
            // In replace mode a typed character takes the place of the one after the caret.
            if (IsReplaceMode && SelectionLength == 0 && box.SelectionStart < text.Length && text[box.SelectionStart] != '\n')
                box.Select(box.SelectionStart, 1);
        }

        /// <summary>
        /// Where a character of the text is shown, relative to this control.
        /// </summary>
        internal Point PositionOf(int index)
        {
            Point p = box.GetPositionFromCharIndex(index);
            return new Point(p.X + box.Left, p.Y + box.Top);
        }

        /// <summary>
        /// The text control drops the colours of all it replaces, also of the parts that come back
        /// unchanged, so the whole stretch is painted again.
        /// </summary>
        internal void ReplaceText(int start, int length, string replacement)
        {
            box.Select(start, length);
            box.SelectedText = replacement;
            Render(start, start + replacement.Length);
        }

        #endregion

        #region ISupportInitialize

        public void BeginInit()
        {
            initCount++;
        }

        /// <summary>
        /// Text set during initialisation is announced once, as one change of the whole text.
        /// </summary>
        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0 && text.Length > 0)
                RaiseTextChanged(0, text.Length);
        }

        #endregion
    }
}
