/*
 * Adds to the check-box entry a text box, enabled only while checked, that holds an integer typed
 * in decimal (Source) or hexadecimal (Hex). content keeps the last parsed value and oldContent the
 * last accepted one, both as boxed ints. ProcessContent parses the text; on success it raises
 * ValidatedCorrect and copies content to oldContent, and on failure it restores oldContent into
 * the box, then it may raise Closing. Changing Format rewrites the box from content, so the same
 * number appears in the new base.
 */
namespace AsicSimSuite.AsicTracer
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    public class OptionEntryTextHex : OptionEntryCheck
    {
        protected bool allowEmpty;
        protected object content;
        protected string contentName;
        private IContainer components;
        private IOFormat format;
        protected object oldContent;
        private TextBox optTextBox;

        [Category("Property Changed")]
        public event EventHandler ValidatedCorrect;

        public event EventHandler Closing;

        public OptionEntryTextHex()
        {
            this.InitializeComponent();
            // Must be set before Format, whose setter calls UpdateGui and unboxes content as an
            // int; a null here would throw.
            this.content = 0;
            this.oldContent = 0;
            this.Format = IOFormat.Source;
        }

        protected bool ContentChanged()
        {
            try
            {
                int num = 0;
                switch (this.format)
                {
                    case IOFormat.Source:
                        num = int.Parse(this.optTextBox.Text);
                        break;

                    case IOFormat.Hex:
                        num = int.Parse(this.optTextBox.Text, NumberStyles.HexNumber);
                        break;
                }
                // Equals on boxed ints compares values, so the text "0A" in Hex against an old
                // value of 10 reports no change.
                return !this.oldContent.Equals(num);
            }
            catch
            {
                return true;
            }
        }

        protected bool ContentValidate()
        {
            // Null means the text failed to parse, and content then keeps its previous value.
            object second = this.TextToContent();
            if (second == null)
            {
                return false;
            }
            this.content = second;
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void formatLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // Commits the text in the current format before switching, so the value survives the
            // switch. With 255 in Source, switching rewrites the box as "00FF".
            this.ProcessContent(false);
            if (e.Button == MouseButtons.Left)
            {
                switch (this.Format)
                {
                    case IOFormat.Source:
                        this.Format = IOFormat.Hex;
                        break;

                    case IOFormat.Hex:
                        this.Format = IOFormat.Source;
                        break;
                }
            }
            this.optTextBox.Focus();
        }

        public void Focus()
        {
            // Hides Control.Focus and moves input focus to the inner text box instead of the user
            // control.
            this.optTextBox.Select();
        }

        private void InitializeComponent()
        {
            this.optTextBox = new TextBox();
            base.SuspendLayout();
            this.optTextBox.Enabled = false;
            this.optTextBox.Location = new System.Drawing.Point(0x4b, 2);
            this.optTextBox.Name = "optTextBox";
            this.optTextBox.Size = new System.Drawing.Size(100, 20);
            this.optTextBox.TabIndex = 2;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.optTextBox);
            base.Name = "OptionEntryTextHex";
            base.Size = new System.Drawing.Size(0xba, 0x19);
            base.Controls.SetChildIndex(this.optCheckBox, 0);
            base.Controls.SetChildIndex(this.optTextBox, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        protected override void optCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (base.optCheckBox.Checked)
            {
                this.optTextBox.Enabled = true;
            }
            else
            {
                this.optTextBox.Enabled = false;
            }
        }

        protected void ProcessContent(bool closeEntry)
        {
            // With allowEmpty set, an empty box is skipped entirely: no validation, no restore and
            // no Closing.
            if ((this.optTextBox.Text != string.Empty) || !this.allowEmpty)
            {
                if (this.ContentValidate())
                {
                    if (this.ValidatedCorrect != null)
                    {
                        this.ValidatedCorrect(this, null);
                    }
                    this.UpdateOldContent();
                }
                else
                {
                    // This reverts to the last accepted value and rewrites the box in either
                    // format.
                    this.RestoreOldContent();
                }
                // Closing is raised even after a failed parse, once the box has been restored.
                if (closeEntry && (this.Closing != null))
                {
                    this.Closing(this, null);
                }
            }
        }

        private void RestoreOldContent()
        {
            this.Content = this.OldContent;
        }

        public void SetCheck(bool bChecked)
        {
            base.optCheckBox.Checked = bChecked;
        }

        protected object TextToContent()
        {
            int result;
            try
            {
                switch (this.format)
                {
                    case IOFormat.Source:
                        result = int.Parse(this.optTextBox.Text);
                        break;

                    case IOFormat.Hex:
                        result = int.Parse(this.optTextBox.Text, NumberStyles.HexNumber);
                        break;

                    default:
                        result = 0x7fffffff;
                        break;
                }
            }
            catch (Exception)
            {
                // This message box appears on every failed parse, including reads of Valid and
                // Value.
                MessageBox.Show("Incorrectly formatted Number for \"" + this.OptName + "\"");
                return null;
            }
            return result;
        }

        public void UpdateOldContent()
        {
            this.OldContent = this.Content;
        }

        protected void UpdateGui()
        {
            if (this.format == IOFormat.Hex)
            {
                // X4 pads to at least four hex digits: 10 becomes "000A", and -1 becomes
                // "FFFFFFFF", which HexNumber parsing reads back as -1.
                this.optTextBox.Text = ((int)this.content).ToString("X4");
            }
            else
            {
                this.optTextBox.Text = ((int)this.content).ToString();
            }
        }

        private void TextBoxValid_Validated(object sender, EventArgs e)
        {
            this.ProcessContent(true);
        }

        private bool AllowEmpty
        {
            get
            {
                return this.allowEmpty;
            }
            set
            {
                this.allowEmpty = value;
            }
        }

        protected object Content
        {
            get
            {
                return this.content;
            }
            set
            {
                this.content = value;
                // Every assignment rewrites the box, which is how RestoreOldContent replaces
                // rejected text.
                this.UpdateGui();
            }
        }

        public IOFormat Format
        {
            get
            {
                return this.format;
            }
            set
            {
                // Only these two formats have a parse path in TextToContent and ContentChanged.
                // Any other value throws and leaves format unchanged.
                if ((value == IOFormat.Source) || (value == IOFormat.Hex))
                {
                    this.format = value;
                    this.UpdateGui();
                }
                else
                {
                    throw new Exception("Format not valid for Text Box Limit");
                }
            }
        }

        protected object OldContent
        {
            get
            {
                return this.oldContent;
            }
            set
            {
                this.oldContent = value;
            }
        }

        public virtual bool Valid
        {
            get
            {
                // Reading Valid has side effects: on success it overwrites content, and on failure
                // it shows a message box.
                return this.ContentValidate();
            }
        }

        public object Value
        {
            get
            {
                // Returns a boxed int, or null when the text does not parse.
                return this.TextToContent();
            }
            set
            {
                // Writes the text as given, without converting it to the current format or
                // updating content. In Hex, setting 255 later parses as 0x255, which is 597. A
                // null value throws.
                this.optTextBox.Text = value.ToString();
            }
        }
    }
}
