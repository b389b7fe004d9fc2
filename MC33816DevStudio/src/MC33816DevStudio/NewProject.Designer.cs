namespace MC33816DevStudio
{
    partial class NewProject
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.tbProjectName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbProjectLocation = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbCh1SourceFile = new System.Windows.Forms.TextBox();
            this.tbCh2SourceFile = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnBrowseLocation = new System.Windows.Forms.Button();
            this.btnBrowseCh1SourceFile = new System.Windows.Forms.Button();
            this.btnBrowseCh2SourceFile = new System.Windows.Forms.Button();
            this.chkbGenerateSourceFiles = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.locationBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbProjectName
            // 
            this.tbProjectName.Location = new System.Drawing.Point(26, 78);
            this.tbProjectName.Name = "tbProjectName";
            this.tbProjectName.Size = new System.Drawing.Size(312, 20);
            this.tbProjectName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Location";
            // 
            // tbProjectLocation
            // 
            this.tbProjectLocation.Location = new System.Drawing.Point(26, 122);
            this.tbProjectLocation.Name = "tbProjectLocation";
            this.tbProjectLocation.Size = new System.Drawing.Size(471, 20);
            this.tbProjectLocation.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 159);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(111, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Channel 1 Source File";
            // 
            // tbCh1SourceFile
            // 
            this.tbCh1SourceFile.Location = new System.Drawing.Point(26, 176);
            this.tbCh1SourceFile.Name = "tbCh1SourceFile";
            this.tbCh1SourceFile.Size = new System.Drawing.Size(471, 20);
            this.tbCh1SourceFile.TabIndex = 5;
            // 
            // tbCh2SourceFile
            // 
            this.tbCh2SourceFile.Location = new System.Drawing.Point(26, 225);
            this.tbCh2SourceFile.Name = "tbCh2SourceFile";
            this.tbCh2SourceFile.Size = new System.Drawing.Size(471, 20);
            this.tbCh2SourceFile.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 206);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(111, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Channel 2 Source File";
            // 
            // btnBrowseLocation
            // 
            this.btnBrowseLocation.Location = new System.Drawing.Point(506, 120);
            this.btnBrowseLocation.Name = "btnBrowseLocation";
            this.btnBrowseLocation.Size = new System.Drawing.Size(55, 23);
            this.btnBrowseLocation.TabIndex = 8;
            this.btnBrowseLocation.Text = "Browse";
            this.btnBrowseLocation.UseVisualStyleBackColor = true;
            this.btnBrowseLocation.Click += new System.EventHandler(this.btnBrowseLocation_Click);
            // 
            // btnBrowseCh1SourceFile
            // 
            this.btnBrowseCh1SourceFile.Location = new System.Drawing.Point(506, 174);
            this.btnBrowseCh1SourceFile.Name = "btnBrowseCh1SourceFile";
            this.btnBrowseCh1SourceFile.Size = new System.Drawing.Size(55, 23);
            this.btnBrowseCh1SourceFile.TabIndex = 9;
            this.btnBrowseCh1SourceFile.Text = "Browse";
            this.btnBrowseCh1SourceFile.UseVisualStyleBackColor = true;
            this.btnBrowseCh1SourceFile.Click += new System.EventHandler(this.btnBrowseCh1SourceFile_Click);
            // 
            // btnBrowseCh2SourceFile
            // 
            this.btnBrowseCh2SourceFile.Location = new System.Drawing.Point(506, 223);
            this.btnBrowseCh2SourceFile.Name = "btnBrowseCh2SourceFile";
            this.btnBrowseCh2SourceFile.Size = new System.Drawing.Size(55, 23);
            this.btnBrowseCh2SourceFile.TabIndex = 10;
            this.btnBrowseCh2SourceFile.Text = "Browse";
            this.btnBrowseCh2SourceFile.UseVisualStyleBackColor = true;
            this.btnBrowseCh2SourceFile.Click += new System.EventHandler(this.btnBrowseCh2SourceFile_Click);
            // 
            // chkbGenerateSourceFiles
            // 
            this.chkbGenerateSourceFiles.AutoSize = true;
            this.chkbGenerateSourceFiles.Location = new System.Drawing.Point(26, 265);
            this.chkbGenerateSourceFiles.Name = "chkbGenerateSourceFiles";
            this.chkbGenerateSourceFiles.Size = new System.Drawing.Size(156, 17);
            this.chkbGenerateSourceFiles.TabIndex = 11;
            this.chkbGenerateSourceFiles.Text = "Generate New Source Files";
            this.chkbGenerateSourceFiles.UseVisualStyleBackColor = true;
            this.chkbGenerateSourceFiles.CheckedChanged += new System.EventHandler(this.chkbGenerateSourceFiles_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.WindowText;
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(590, 37);
            this.panel1.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.GreenYellow;
            this.label5.Location = new System.Drawing.Point(12, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(259, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "Create a New MC33816 Project";
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(506, 45);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 23);
            this.btnCreate.TabIndex = 13;
            this.btnCreate.Text = "Create";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(506, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // NewProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 291);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chkbGenerateSourceFiles);
            this.Controls.Add(this.btnBrowseCh2SourceFile);
            this.Controls.Add(this.btnBrowseCh1SourceFile);
            this.Controls.Add(this.btnBrowseLocation);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbCh2SourceFile);
            this.Controls.Add(this.tbCh1SourceFile);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbProjectLocation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbProjectName);
            this.Name = "NewProject";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NewProject";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbProjectName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbProjectLocation;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbCh1SourceFile;
        private System.Windows.Forms.TextBox tbCh2SourceFile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnBrowseLocation;
        private System.Windows.Forms.Button btnBrowseCh1SourceFile;
        private System.Windows.Forms.Button btnBrowseCh2SourceFile;
        private System.Windows.Forms.CheckBox chkbGenerateSourceFiles;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog locationBrowserDlg;
    }
}
