/*
 * Edits one 16-bit DRAM word as a pair of linked hex and decimal text boxes, plus a free-text
 * label. Editing either number box rewrites the other through Transformation. Each handler
 * detaches the opposite handler while it writes, so the update does not bounce back. The getters
 * first fill any blank number box through CheckForBlankValues, so callers read filled-in values,
 * and GetBin derives its binary string from the hex text. The Set methods write the boxes directly
 * and so fire the same handlers.
 */
using System;
using System.Windows.Forms;

namespace MC33816DevStudio
{
    public class DRAMControl : UserControl
    {
        public int Line
        {
            get;
            set;
        }

        public DRAMControl()
        {
            InitializeComponent();
            toolTip1.SetToolTip(textDec, "Enter a DEC value between 0-65535");
            toolTip1.SetToolTip(textHex, "Enter a HEX value between 0x0000-0xFFFF");
            toolTip1.SetToolTip(textLabel, "Enter a DRAM label");
        }

        public string GetLabel()
        {
            return textLabel.Text;
        }

        public string GetBin()
        {
            CheckForBlankValues();
            return Transformation.HexToBin(GetHex());
        }

        public string GetDec()
        {
            CheckForBlankValues();
            return textDec.Text;
        }

        public string GetHex()
        {
            CheckForBlankValues();
            return textHex.Text;
        }

        /// <summary>
        /// Event handling for textHex, calls its transformation function.
        /// </summary>
        private void textHex_TextChanged(object sender, EventArgs e)
        {
            // An empty box is left alone here; CheckForBlankValues fills it later, when a getter
            // is called.
            if (string.IsNullOrEmpty(textHex.Text)) return;

            // Only text that passes the hex check is converted; other text leaves the decimal box
            // unchanged.
            if (ApplicationForm.IsHex(textHex.Text))
            {
                // Detaching the decimal handler stops the write below from converting back into
                // this box and looping.
                textDec.TextChanged -= textDec_TextChanged;
                textDec.Text = Transformation.HexToDec(textHex.Text);
                textDec.TextChanged += textDec_TextChanged;
            }
        }

        /// <summary>
        /// Event handling for textDec, calls its transformation function.
        /// </summary>
        private void textDec_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textDec.Text)) return;

            if (ApplicationForm.IsInt(textDec.Text))
            {
                // MaxLength 5 lets the box hold up to 99999, so a value such as 70000 is caught
                // here: the message is shown, the text is selected for retyping, and the hex box
                // keeps its previous value.
                if (int.Parse(textDec.Text) > 65535)
                {
                    MessageBox.Show("Please enter an integer from 0 to 65535.");
                    textDec.SelectAll();
                    return;
                }

                // This is the same detach, write and reattach pattern as the hex handler, in the
                // other direction.
                textHex.TextChanged -= textHex_TextChanged;
                textHex.Text = Transformation.DecToHex(textDec.Text);
                textHex.TextChanged += textHex_TextChanged;
            }
        }

        internal void SetLabelText(string line)
        {
            textLabel.Text = line;
        }

        /// <summary>
        /// Writing the text fires textDec_TextChanged, so the hex box also updates when the text
        /// passes the integer check.
        /// </summary>
        internal void SetDecText(string line)
        {
            textDec.Text = line;
        }

        internal void SetHexText(string line)
        {
            textHex.Text = line;
        }

        internal void SetDecFocus()
        {
            textDec.Focus();
        }

        /// <summary>
        /// Check if textDec or textHex is empty, if it is, make it 0 and fill
        /// the textbox next to it with corrisponding 0.
        /// </summary>
        private void CheckForBlankValues()
        {
            // Example: with hex blank and decimal "12", hex becomes DecToHex("12"); with both
            // blank, each becomes "0".
            if (textHex.Text.Length == 0)
            {
                if (textDec.Text.Length == 0)
                {
                    textHex.Text = "0";
                    textDec.Text = "0";
                }
                else
                {
                    textHex.Text = Transformation.DecToHex(textDec.Text);
                }
            }

            // This is reached with a blank decimal when the hex box had text, which is then
            // converted; the inner branch covers hex still being blank after the first block.
            if (textDec.Text.Length == 0)
            {
                if (textHex.Text.Length == 0)
                {
                    textHex.Text = "0";
                    textDec.Text = "0";
                    return;
                }
                else
                {
                    textDec.Text = Transformation.HexToDec(textHex.Text);
                }
            }
        }
        #region Designer Code - Components
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.textDec = new MC33816DevStudio.TextBoxDec();
            this.textLabel = new MC33816DevStudio.TextBoxBin();
            this.textHex = new MC33816DevStudio.TextBoxHex();
            this.SuspendLayout();
            // 
            // textDec
            // 
            this.textDec.Location = new System.Drawing.Point(52, 2);
            this.textDec.MaxLength = 5;
            this.textDec.Name = "textDec";
            this.textDec.Notation = MC33816DevStudio.Enums.Notation.Bin;
            this.textDec.Size = new System.Drawing.Size(40, 20);
            this.textDec.TabIndex = 5;
            this.textDec.Text = "00000";
            this.textDec.TextChanged += new System.EventHandler(this.textDec_TextChanged);
            // 
            // textLabel
            // 
            this.textLabel.Location = new System.Drawing.Point(99, 2);
            this.textLabel.MaxLength = 20;
            this.textLabel.Name = "textLabel";
            this.textLabel.Notation = MC33816DevStudio.Enums.Notation.Bin;
            this.textLabel.Size = new System.Drawing.Size(104, 20);
            this.textLabel.TabIndex = 4;
            // 
            // textHex
            // 
            this.textHex.AllowDrop = true;
            this.textHex.Location = new System.Drawing.Point(5, 2);
            this.textHex.MaxLength = 4;
            this.textHex.Name = "textHex";
            this.textHex.Notation = MC33816DevStudio.Enums.Notation.Bin;
            this.textHex.Size = new System.Drawing.Size(40, 20);
            this.textHex.TabIndex = 3;
            this.textHex.Text = "0000";
            this.textHex.TextChanged += new System.EventHandler(this.textHex_TextChanged);
            // 
            // DRAMControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.textDec);
            this.Controls.Add(this.textLabel);
            this.Controls.Add(this.textHex);
            this.Name = "DRAMControl";
            this.Size = new System.Drawing.Size(210, 25);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        /// <summary>
        /// Holds at most 4 hex digits, matching the 0x0000-0xFFFF range in its tooltip.
        /// </summary>
        private TextBoxHex textHex;
        private TextBoxBin textLabel;
        /// <summary>
        /// Holds at most 5 digits; the upper bound of 65535 is enforced in textDec_TextChanged.
        /// </summary>
        private TextBoxDec textDec;
    }
}
