// Stand-in for FastColoredTextBox's completion menu (AutocompleteMenu, AutocompleteItem and the menu's
// item list; namespace FastColoredTextBoxNS, not served by the package registry here). Own code on
// Windows Forms: a list shown at the caret of the editor while a word is typed, holding the items
// that start with the typed fragment; Up/Down pick, Enter/Tab or a double click put the item in
// place of the fragment, Escape closes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public class AutocompleteItem
    {
        public readonly string Text;
        public int ImageIndex;
        private readonly string menuText;
        public string ToolTipTitle;
        public string ToolTipText;

        public AutocompleteItem(string text)
            : this(text, -1, text)
        {
        }

        public AutocompleteItem(string text, int imageIndex, string menuText)
            : this(text, imageIndex, menuText, null, null)
        {
        }

        public AutocompleteItem(string text, int imageIndex, string menuText, string toolTipTitle, string toolTipText)
        {
            Text = text;
            ImageIndex = imageIndex;
            this.menuText = menuText;
            ToolTipTitle = toolTipTitle;
            ToolTipText = toolTipText;
        }

        /// <summary>
        /// What the menu shows; the item's text if none was given.
        /// </summary>
        public string MenuText
        {
            get { return menuText ?? Text; }
        }

        public override string ToString()
        {
            return MenuText;
        }
    }

    /// <summary>
    /// The items a completion menu chooses from.
    /// </summary>
    public class AutocompleteItemSet
    {
        private readonly AutocompleteMenu menu;
        internal List<AutocompleteItem> All = new List<AutocompleteItem>();

        internal AutocompleteItemSet(AutocompleteMenu menu)
        {
            this.menu = menu;
        }

        /// <summary>
        /// Takes a copy of the items; an open menu shows the new ones at once.
        /// </summary>
        public void SetAutocompleteItems(IEnumerable<AutocompleteItem> items)
        {
            All = items == null ? new List<AutocompleteItem>() : new List<AutocompleteItem>(items);
            menu.Refresh();
        }
    }

    public class AutocompleteMenu
    {
        private readonly FastColoredTextBox tb;
        private readonly ListBox list = new ListBox();
        private readonly ToolTip toolTip = new ToolTip();
        // True while the text is being typed on one line, the only time the menu opens.
        private bool typing;
        private bool completing;

        public AutocompleteMenu(FastColoredTextBox tb)
        {
            this.tb = tb;
            Items = new AutocompleteItemSet(this);
            list.Visible = false;
            list.TabStop = false;
            list.IntegralHeight = true;
            list.Size = new Size(220, 150);
            list.DoubleClick += (s, e) => Complete();
            list.SelectedIndexChanged += list_SelectedIndexChanged;
            tb.Controls.Add(list);
            tb.Menu = this;
            tb.TextChanged += tb_TextChanged;
        }

        public AutocompleteItemSet Items { get; private set; }

        /// <summary>
        /// Characters to be typed before the menu opens; with 0 it opens at a blank too.
        /// </summary>
        public int MinFragmentLength { get; set; }

        private void tb_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (completing)
                return;
            int caret = tb.SelectionStart;
            typing = tb.Text.IndexOf('\n', e.ChangedRange.Start, e.ChangedRange.End - e.ChangedRange.Start) < 0
                     && caret >= e.ChangedRange.Start && caret <= e.ChangedRange.End;
            Refresh();
        }

        /// <summary>
        /// Start of the word the caret stands at the end of.
        /// </summary>
        private int FragmentStart()
        {
            string text = tb.Text;
            int start = Math.Min(tb.SelectionStart, text.Length);
            while (start > 0 && (char.IsLetterOrDigit(text[start - 1]) || text[start - 1] == '_' || text[start - 1] == '.' || text[start - 1] == '#'))
                start--;
            return start;
        }

        internal void Refresh()
        {
            if (!typing)
            {
                Hide();
                return;
            }
            int start = FragmentStart();
            string fragment = tb.Text.Substring(start, tb.SelectionStart - start);
            list.BeginUpdate();
            list.Items.Clear();
            if (fragment.Length >= MinFragmentLength)
                foreach (AutocompleteItem item in Items.All)
                    if (item.Text.StartsWith(fragment, StringComparison.OrdinalIgnoreCase))
                        list.Items.Add(item);
            list.EndUpdate();
            if (list.Items.Count == 0)
            {
                list.Visible = false;
                return;
            }
            list.SelectedIndex = 0;
            Point p = tb.PositionOf(start);
            int lineHeight = tb.Font.Height;
            list.Location = new Point(Math.Max(0, Math.Min(p.X, tb.Width - list.Width)), p.Y + lineHeight);
            list.Font = tb.Font;
            list.Visible = true;
            list.BringToFront();
        }

        private void Hide()
        {
            typing = false;
            list.Visible = false;
            toolTip.Hide(tb);
        }

        private void list_SelectedIndexChanged(object sender, EventArgs e)
        {
            AutocompleteItem item = list.SelectedItem as AutocompleteItem;
            if (item == null || string.IsNullOrEmpty(item.ToolTipText) || !list.Visible)
            {
                toolTip.Hide(tb);
                return;
            }
            toolTip.ToolTipTitle = item.ToolTipTitle ?? string.Empty;
            toolTip.Show(item.ToolTipText, tb, list.Right + 4, list.Top);
        }

        /// <summary>
        /// Puts the picked item in place of the fragment.
        /// </summary>
        private void Complete()
        {
            AutocompleteItem item = list.SelectedItem as AutocompleteItem;
            if (item == null)
                return;
            int start = FragmentStart();
            Hide();
            completing = true;
            try
            {
                tb.ReplaceText(start, tb.SelectionStart - start, item.Text);
            }
            finally
            {
                completing = false;
            }
        }

        /// <summary>
        /// Keys for the open menu; false lets the editor have the key.
        /// </summary>
        internal bool ProcessKey(Keys key)
        {
            if (!list.Visible)
                return false;
            switch (key)
            {
                case Keys.Up:
                    list.SelectedIndex = Math.Max(0, list.SelectedIndex - 1);
                    return true;
                case Keys.Down:
                    list.SelectedIndex = Math.Min(list.Items.Count - 1, list.SelectedIndex + 1);
                    return true;
                case Keys.Enter:
                case Keys.Tab:
                    Complete();
                    return true;
                case Keys.Escape:
                    Hide();
                    return true;
            }
            return false;
        }
    }
}
