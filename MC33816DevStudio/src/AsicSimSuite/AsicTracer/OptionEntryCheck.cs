/*
 * Builds a small option control: a check box labelled with a slash and the option name, plus a
 * tooltip that shows OptMessage while the pointer is over the box. The constructor lays out the
 * control first, then wires the hover handlers and creates the tooltip inside the components
 * container, which Dispose releases. The check box's CheckedChanged goes to a virtual handler that
 * does nothing here, and Value is virtual. Derived entries use both to enable their own input
 * field from the check state and to report their own value.
 */
namespace AsicSimSuite.AsicTracer
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class OptionEntryCheck : UserControl
    {
        private IContainer components;
        protected CheckBox optCheckBox;
        protected string optMessage;
        protected string optName;
        private ToolTip toolTip1;

        public OptionEntryCheck()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, because it hooks events on optCheckBox, which
            // exists only after that call.
            this.CustomConstructor();
        }

        private void CustomConstructor()
        {
            this.optCheckBox.MouseEnter += new EventHandler(this.optCheckBox_MouseEnter);
            this.optCheckBox.MouseLeave += new EventHandler(this.optCheckBox_MouseLeave);
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            base.Controls.Add(this.optCheckBox);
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
            this.optCheckBox = new CheckBox();
            base.SuspendLayout();
            this.optCheckBox.AutoSize = true;
            this.optCheckBox.Location = new System.Drawing.Point(0, 4);
            this.optCheckBox.Name = "optCheckBox";
            this.optCheckBox.Size = new System.Drawing.Size(0x1f, 0x11);
            this.optCheckBox.TabIndex = 0;
            this.optCheckBox.Text = "/";
            this.optCheckBox.UseVisualStyleBackColor = true;
            this.optCheckBox.CheckedChanged += new EventHandler(this.optCheckBox_CheckedChanged);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.optCheckBox);
            base.Name = "OptionEntryCheck";
            base.Size = new System.Drawing.Size(60, 0x19);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// The base entry ignores the change. Overrides receive every actual change of the check
        /// state, including one made through SetCheck, because InitializeComponent wires this
        /// handler.
        /// </summary>
        protected virtual void optCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void optCheckBox_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.SetToolTip(this.optCheckBox, this.OptMessage);
        }

        private void optCheckBox_MouseLeave(object sender, EventArgs e)
        {
            this.toolTip1.Hide(this.optCheckBox);
        }

        public void SetCheck(bool bChecked)
        {
            this.optCheckBox.Checked = bChecked;
        }

        public bool Checked
        {
            get
            {
                return this.optCheckBox.Checked;
            }
        }

        public string OptMessage
        {
            get
            {
                return this.optMessage;
            }
            set
            {
                this.optMessage = value;
            }
        }

        public string OptName
        {
            get
            {
                return this.optName;
            }
            set
            {
                this.optName = value;
                // The label is rebuilt on each assignment, so setting OptName to "abc" shows
                // "/abc". The name also serves as the base Value.
                this.optCheckBox.Text = "/" + this.optName;
            }
        }

        public virtual string Value
        {
            get
            {
                return this.optName;
            }
            // Assignments are ignored. Derived entries that override only the getter inherit this
            // empty setter.
            set
            {
            }
        }
    }
}
