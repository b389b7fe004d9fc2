/*
 * A dialog the caller fills with the Set methods, shows, and then reads back through the Get
 * methods and UsePartNameForFilesAndArrays. The two radio buttons share the form as their
 * container, so checking one unchecks the other. The naming choice is read from the part-number
 * button alone. OK and Cancel close the dialog through their DialogResult values.
 */
using System;
using System.Windows.Forms;

namespace MC33816DevStudio
{
    /// <summary>
    /// Tools > Set Project and File Names: edits the ECU name and version of the project, and
    /// chooses whether generated files and arrays are named after the part number or the project.
    /// </summary>
    public class ProjectNameForm : Form
    {
        private Label labelEcuName;
        private TextBox tbEcuName;
        private Label labelVersion;
        private TextBox tbVersion;
        private RadioButton rbPartNumberNaming;
        private RadioButton rbProjectNaming;
        private Button btnOK;
        private Button btnCancel;

        public ProjectNameForm()
        {
            InitializeComponent();
        }

        public void SetEcuName(string strEcuName) { tbEcuName.Text = strEcuName; }
        public string GetEcuName() { return tbEcuName.Text; }
        public void SetVersionName(string strVersion) { tbVersion.Text = strVersion; }
        public string GetVersionName() { return tbVersion.Text; }
        /// <summary>
        /// If neither Set call checks a button, UsePartNameForFilesAndArrays returns false, the
        /// project naming.
        /// </summary>
        public void SetPartNumberNaming(bool bChecked) { rbPartNumberNaming.Checked = bChecked; }
        public void SetProjectNaming(bool bChecked) { rbProjectNaming.Checked = bChecked; }
        public bool UsePartNameForFilesAndArrays() { return rbPartNumberNaming.Checked; }

        private void InitializeComponent()
        {
            this.labelEcuName = new Label();
            this.tbEcuName = new TextBox();
            this.labelVersion = new Label();
            this.tbVersion = new TextBox();
            this.rbPartNumberNaming = new RadioButton();
            this.rbProjectNaming = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // labelEcuName
            // 
            this.labelEcuName.AutoSize = true;
            this.labelEcuName.Location = new System.Drawing.Point(12, 15);
            this.labelEcuName.Name = "labelEcuName";
            this.labelEcuName.Text = "ECU Name:";
            // 
            // tbEcuName
            // 
            this.tbEcuName.Location = new System.Drawing.Point(100, 12);
            this.tbEcuName.Name = "tbEcuName";
            this.tbEcuName.Size = new System.Drawing.Size(220, 20);
            this.tbEcuName.TabIndex = 0;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(12, 41);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Text = "Version:";
            // 
            // tbVersion
            // 
            this.tbVersion.Location = new System.Drawing.Point(100, 38);
            this.tbVersion.Name = "tbVersion";
            this.tbVersion.Size = new System.Drawing.Size(220, 20);
            this.tbVersion.TabIndex = 1;
            // 
            // rbPartNumberNaming
            // 
            this.rbPartNumberNaming.AutoSize = true;
            this.rbPartNumberNaming.Location = new System.Drawing.Point(15, 70);
            this.rbPartNumberNaming.Name = "rbPartNumberNaming";
            this.rbPartNumberNaming.TabIndex = 2;
            this.rbPartNumberNaming.Text = "Name generated files and arrays after the part number (" + ApplicationForm.cstrPartNumber + ")";
            // 
            // rbProjectNaming
            // 
            this.rbProjectNaming.AutoSize = true;
            this.rbProjectNaming.Location = new System.Drawing.Point(15, 93);
            this.rbProjectNaming.Name = "rbProjectNaming";
            this.rbProjectNaming.TabIndex = 3;
            this.rbProjectNaming.Text = "Name generated files and arrays after the project version";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(164, 125);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(245, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // ProjectNameForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 160);
            this.Controls.Add(this.labelEcuName);
            this.Controls.Add(this.tbEcuName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.tbVersion);
            this.Controls.Add(this.rbPartNumberNaming);
            this.Controls.Add(this.rbProjectNaming);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectNameForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Set Project and File Names";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
