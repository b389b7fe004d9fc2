/*
 * Shows where generated files were written and lets the user open that folder from the dialog. The
 * caller sets the path with SetFileLink before showing the dialog, and a click on the link hands
 * that same text to Process.Start. If that fails, the only result is a message box. OK, or Enter
 * through AcceptButton, sets DialogResult, which ends a modal ShowDialog.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace MC33816DevStudio
{
    /// <summary>
    /// Result dialog: names the output folder as a link that opens it.
    /// </summary>
    public class CodeGenResultsForm : System.Windows.Forms.Form
    {
        public CodeGenResultsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the folder path as the link text; clicking it opens the folder.
        /// </summary>
        public void SetFileLink(string strPath)
        {
            linkOutputFolder.Text = strPath;
        }

        private void linkOutputFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The link's own text is the path, so an empty link (SetFileLink never called)
                // goes straight to Process.Start as well; any exception falls to the message
                // below.
                Process.Start(linkOutputFolder.Text);
            }
            catch
            {
                MessageBox.Show("Unable to open the folder " + linkOutputFolder.Text, ApplicationForm.cstrAppTitle);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Protected so a derived dialog such as CsvResultsForm can replace the message text after
        /// construction.
        /// </summary>
        protected System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.LinkLabel linkOutputFolder;
        private System.Windows.Forms.Button btnOK;

        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.linkOutputFolder = new System.Windows.Forms.LinkLabel();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(12, 15);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Text = "The sample MCU code files were generated in this folder:";
            // 
            // linkOutputFolder
            // 
            this.linkOutputFolder.AutoSize = true;
            this.linkOutputFolder.Location = new System.Drawing.Point(12, 40);
            this.linkOutputFolder.Name = "linkOutputFolder";
            this.linkOutputFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOutputFolder_LinkClicked);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(377, 70);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // CodeGenResultsForm
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(464, 105);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.linkOutputFolder);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CodeGenResultsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MCU Code Generation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
