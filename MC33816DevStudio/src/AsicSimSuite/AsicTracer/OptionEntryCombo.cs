/*
 * Adds to the check-box entry a drop-down list of enum names, enabled only while the box is
 * checked. EnumType fills the list, SetSelectedText picks an item by exact text, and Valid and
 * Value report the current selection.
 */
namespace AsicSimSuite.AsicTracer
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class OptionEntryCombo : OptionEntryCheck
    {
        private IContainer components;
        private ComboBox optComboBox;

        public OptionEntryCombo()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.optComboBox = new ComboBox();
            this.SuspendLayout();
            this.optComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.optComboBox.Enabled = false;
            this.optComboBox.FormattingEnabled = true;
            this.optComboBox.Location = new System.Drawing.Point(0x4b, 2);
            this.optComboBox.Name = "optComboBox";
            this.optComboBox.Size = new System.Drawing.Size(100, 0x15);
            this.optComboBox.Sorted = true;
            this.optComboBox.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.optComboBox);
            this.Name = "OptionEntryCombo";
            this.Size = new System.Drawing.Size(0xd7, 0x19);
            this.Controls.SetChildIndex(this.optCheckBox, 0);
            this.Controls.SetChildIndex(this.optComboBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void optCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (base.optCheckBox.Checked)
            {
                this.optComboBox.Enabled = true;
            }
            else
            {
                this.optComboBox.Enabled = false;
            }
        }

        public void SetCheck(bool bChecked)
        {
            base.optCheckBox.Checked = bChecked;
        }

        public void SetSelectedText(string text)
        {
            // FindStringExact returns -1 when no item matches. That clears the selection and makes
            // Valid false.
            this.optComboBox.SelectedIndex = this.optComboBox.FindStringExact(text);
        }

        public Type EnumType
        {
            set
            {
                this.optComboBox.Items.Clear();
                // The list is Sorted, so names appear alphabetically rather than in declaration
                // order.
                this.optComboBox.Items.AddRange(Enum.GetNames(value));
            }
        }

        public bool Valid
        {
            get
            {
                return (this.optComboBox.SelectedIndex != -1);
            }
        }

        public override string Value
        {
            get
            {
                // Empty while nothing is selected, since a DropDownList shows only chosen items.
                return this.optComboBox.Text;
            }
        }
    }
}
