/*
 * A modal settings dialog for the microcode editor holds an editor executable path and two
 * auto-indent options. The caller seeds it with SetEditorPath and the SetAutoIndent methods, shows
 * it, and reads the getters once the result is OK. The OK and Cancel handlers set that result,
 * which also closes the form. The designer hides the path box, the Browse button and the related
 * labels and links. In this layout only the two checkboxes and the buttons show.
 */
using System;
using System.Windows.Forms;

namespace MC33816DevStudio
{
    public class EditorSelectionDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Editor path that GetEditorPath returns; SetEditorPath, Browse and OK write it.
        /// </summary>
        private string strEditorPath;

        public EditorSelectionDlg()
        {
            InitializeComponent();
        }

        #region Methods

        // Call the OpenFileDialog box
        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            // Preloads the name box with an executable wildcard, so the dialog starts by listing
            // programs.
            openFileDialog1.FileName = "*.exe";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Stored at once, so GetEditorPath returns the browsed path even if the dialog is
                // then cancelled.
                strEditorPath = openFileDialog1.FileName;
                tboxPathName.Text = strEditorPath;
            }
        }

        public string GetEditorPath()
        {
            return strEditorPath;
        }

        public void SetEditorPath(string strPath)
        {
            strEditorPath = strPath;
            tboxPathName.Text = this.strEditorPath;
        }

        public bool GetAutoIndentNewLines()
        {
            return cbAutoIndentNew.Checked;
        }

        public bool GetAutoIndentExistingLines()
        {
            return cbAutoIndentExisting.Checked;
        }

        public void SetAutoIndentNewLines(bool bChecked)
        {
            cbAutoIndentNew.Checked = bChecked;
        }

        public void SetAutoIndentExistingLines(bool bChecked)
        {
            cbAutoIndentExisting.Checked = bChecked;
        }
        #endregion

        #region Events

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Reading the box here picks up a path typed by hand as well as one chosen with
            // Browse.
            strEditorPath = tboxPathName.Text;
            // On a modal form, setting DialogResult closes it and becomes the value ShowDialog
            // returns.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void linkDnloadNpp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opens the download page in the system's default handler for web addresses.
            System.Diagnostics.Process.Start("http://notepad-plus-plus.org/");
        }

        private void linkNppSyntaxFile_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Example: an executable at C:\Apps\Tool.exe is cut at its last backslash to C:\Apps,
            // and then the subfolder name is appended.
            string strAbsPath = Application.ExecutablePath;

            int nIndex = strAbsPath.LastIndexOf("\\");

            strAbsPath = strAbsPath.Substring(0, nIndex);

            strAbsPath += "\\notepad++";

            // Open the Notepad++ folder beside the application
            // using Windows Explorer
            try
            {
                // Starting a folder path opens it in the shell's file browser; a failure shows a
                // message box instead of propagating.
                System.Diagnostics.Process.Start(strAbsPath);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Failed to open Notepad++ folder.");
            }
        }
        #endregion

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tboxPathName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.linkDnloadNpp = new System.Windows.Forms.LinkLabel();
            this.linkNppSyntaxFile = new System.Windows.Forms.LinkLabel();
            this.cbAutoIndentNew = new System.Windows.Forms.CheckBox();
            this.cbAutoIndentExisting = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // tboxPathName
            // 
            this.tboxPathName.Location = new System.Drawing.Point(12, 91);
            this.tboxPathName.Name = "tboxPathName";
            this.tboxPathName.Size = new System.Drawing.Size(360, 20);
            this.tboxPathName.TabIndex = 0;
            this.tboxPathName.Visible = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(378, 89);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Visible = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(153, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(234, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(145, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Full Path of Editor Application";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 118);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(340, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Notepad++ is the recommended application for editing micro code files.";
            this.label2.Visible = false;
            // 
            // linkDnloadNpp
            // 
            this.linkDnloadNpp.AutoSize = true;
            this.linkDnloadNpp.Location = new System.Drawing.Point(12, 134);
            this.linkDnloadNpp.Name = "linkDnloadNpp";
            this.linkDnloadNpp.Size = new System.Drawing.Size(203, 13);
            this.linkDnloadNpp.TabIndex = 6;
            this.linkDnloadNpp.TabStop = true;
            this.linkDnloadNpp.Text = "Click on this link to download Notepad++.";
            this.linkDnloadNpp.Visible = false;
            this.linkDnloadNpp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDnloadNpp_LinkClicked);
            // 
            // linkNppSyntaxFile
            // 
            this.linkNppSyntaxFile.AutoSize = true;
            this.linkNppSyntaxFile.Location = new System.Drawing.Point(12, 152);
            this.linkNppSyntaxFile.Name = "linkNppSyntaxFile";
            this.linkNppSyntaxFile.Size = new System.Drawing.Size(365, 13);
            this.linkNppSyntaxFile.TabIndex = 7;
            this.linkNppSyntaxFile.TabStop = true;
            this.linkNppSyntaxFile.Text = "Click here for instructions on installing the Notepad++ syntax highlighting file." +
                "";
            this.linkNppSyntaxFile.Visible = false;
            this.linkNppSyntaxFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNppSyntaxFile_LinkClicked);
            // 
            // cbAutoIndentNew
            // 
            this.cbAutoIndentNew.AutoSize = true;
            this.cbAutoIndentNew.Location = new System.Drawing.Point(15, 27);
            this.cbAutoIndentNew.Name = "cbAutoIndentNew";
            this.cbAutoIndentNew.Size = new System.Drawing.Size(134, 17);
            this.cbAutoIndentNew.TabIndex = 8;
            this.cbAutoIndentNew.Text = "Auto-Indent New Lines";
            this.toolTip1.SetToolTip(this.cbAutoIndentNew, "Indent new lines of code when the Enter key is pressed.");
            this.cbAutoIndentNew.UseVisualStyleBackColor = true;
            // 
            // cbAutoIndentExisting
            // 
            this.cbAutoIndentExisting.AutoSize = true;
            this.cbAutoIndentExisting.Location = new System.Drawing.Point(15, 50);
            this.cbAutoIndentExisting.Name = "cbAutoIndentExisting";
            this.cbAutoIndentExisting.Size = new System.Drawing.Size(148, 17);
            this.cbAutoIndentExisting.TabIndex = 9;
            this.cbAutoIndentExisting.Text = "Auto-Indent Existing Lines";
            this.toolTip1.SetToolTip(this.cbAutoIndentExisting, "Indent existing lines of code when they are edited.");
            this.cbAutoIndentExisting.UseVisualStyleBackColor = true;
            // 
            // EditorSelectionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(462, 204);
            this.Controls.Add(this.cbAutoIndentExisting);
            this.Controls.Add(this.cbAutoIndentNew);
            this.Controls.Add(this.linkNppSyntaxFile);
            this.Controls.Add(this.linkDnloadNpp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.tboxPathName);
            this.MaximumSize = new System.Drawing.Size(478, 242);
            this.MinimumSize = new System.Drawing.Size(478, 177);
            this.Name = "EditorSelectionDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Microcode Editor Options";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        private System.ComponentModel.IContainer components;
        private OpenFileDialog openFileDialog1;
        private TextBox tboxPathName;
        private Button btnBrowse;
        private Button btnOK;
        private Button btnCancel;
        private Label label1;
        private Label label2;
        private LinkLabel linkDnloadNpp;
        private LinkLabel linkNppSyntaxFile;
        private CheckBox cbAutoIndentNew;
        private CheckBox cbAutoIndentExisting;
        private ToolTip toolTip1;
    }
}
