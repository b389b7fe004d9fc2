namespace MC33816DevStudio
{
    public partial class ApplicationForm : System.Windows.Forms.Form
    {
        private void InitializeComponentPart15()
        {
            this.w1OptionEntryTextHex.Size = new System.Drawing.Size(185, 25);
            this.w1OptionEntryTextHex.TabIndex = 101;
            this.w1OptionEntryTextHex.Value = 0;

            this.w4OptionEntryTextHex.Format = AsicSimSuite.AsicTracer.IOFormat.Hex;
            this.w4OptionEntryTextHex.Location = new System.Drawing.Point(219, 173);
            this.w4OptionEntryTextHex.Name = "w4OptionEntryTextHex";
            this.w4OptionEntryTextHex.OptMessage = "Specify the initial state for the destination wait entry 4";
            this.w4OptionEntryTextHex.OptName = "w4";
            this.w4OptionEntryTextHex.Size = new System.Drawing.Size(185, 25);
            this.w4OptionEntryTextHex.TabIndex = 104;
            this.w4OptionEntryTextHex.Value = 0;

            this.w3OptionEntryTextHex.Format = AsicSimSuite.AsicTracer.IOFormat.Hex;
            this.w3OptionEntryTextHex.Location = new System.Drawing.Point(219, 143);
            this.w3OptionEntryTextHex.Name = "w3OptionEntryTextHex";
            this.w3OptionEntryTextHex.OptMessage = "Specify the initial state for the destination wait entry 3";
            this.w3OptionEntryTextHex.OptName = "w3";
            this.w3OptionEntryTextHex.Size = new System.Drawing.Size(185, 25);
            this.w3OptionEntryTextHex.TabIndex = 103;
            this.w3OptionEntryTextHex.Value = 0;

            this.groupBox4.Controls.Add(this.tbEntryPointAddress);
            this.groupBox4.Controls.Add(this.tbDriverDisabledAddress);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.tbTraceStartAddress);
            this.groupBox4.Controls.Add(this.tbDiagIsrAddress);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.tbTraceStopAddress);
            this.groupBox4.Controls.Add(this.tbSoftwareIsrAddress);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Location = new System.Drawing.Point(21, 113);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 222);
            this.groupBox4.TabIndex = 134;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Addresses (hexadecimal)";

            this.tbEntryPointAddress.Location = new System.Drawing.Point(117, 27);
            this.tbEntryPointAddress.Name = "tbEntryPointAddress";
            this.tbEntryPointAddress.ReadOnly = true;
            this.tbEntryPointAddress.Size = new System.Drawing.Size(57, 20);
            this.tbEntryPointAddress.TabIndex = 1;

            this.tbDriverDisabledAddress.Location = new System.Drawing.Point(117, 177);
            this.tbDriverDisabledAddress.Name = "tbDriverDisabledAddress";
            this.tbDriverDisabledAddress.ReadOnly = true;
            this.tbDriverDisabledAddress.Size = new System.Drawing.Size(57, 20);
            this.tbDriverDisabledAddress.TabIndex = 11;

            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(23, 31);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Entry Point";

            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(23, 181);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(81, 13);
            this.label14.TabIndex = 10;
            this.label14.Text = "Driver Disabled";

            this.tbTraceStartAddress.Location = new System.Drawing.Point(117, 57);
            this.tbTraceStartAddress.Name = "tbTraceStartAddress";
            this.tbTraceStartAddress.ReadOnly = true;
            this.tbTraceStartAddress.Size = new System.Drawing.Size(57, 20);
            this.tbTraceStartAddress.TabIndex = 3;

            this.tbDiagIsrAddress.Location = new System.Drawing.Point(117, 147);
            this.tbDiagIsrAddress.Name = "tbDiagIsrAddress";
            this.tbDiagIsrAddress.ReadOnly = true;
            this.tbDiagIsrAddress.Size = new System.Drawing.Size(57, 20);
            this.tbDiagIsrAddress.TabIndex = 9;

            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(23, 61);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Trace Start";

            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(23, 151);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(78, 13);
            this.label13.TabIndex = 8;
            this.label13.Text = "Diagnostic ISR";

            this.tbTraceStopAddress.Location = new System.Drawing.Point(117, 87);
            this.tbTraceStopAddress.Name = "tbTraceStopAddress";
            this.tbTraceStopAddress.ReadOnly = true;
            this.tbTraceStopAddress.Size = new System.Drawing.Size(57, 20);
            this.tbTraceStopAddress.TabIndex = 5;

            this.tbSoftwareIsrAddress.Location = new System.Drawing.Point(117, 117);
            this.tbSoftwareIsrAddress.Name = "tbSoftwareIsrAddress";
            this.tbSoftwareIsrAddress.ReadOnly = true;
            this.tbSoftwareIsrAddress.Size = new System.Drawing.Size(57, 20);
            this.tbSoftwareIsrAddress.TabIndex = 7;

            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(23, 91);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Trace Stop";

            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(23, 121);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 13);
            this.label12.TabIndex = 6;
            this.label12.Text = "Software ISR";
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label5.Location = new System.Drawing.Point(8, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(185, 24);
            this.label5.TabIndex = 133;
            this.label5.Text = "Tracer Configuration";

            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.Location = new System.Drawing.Point(3, 20);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.syntaxTextBox);
            this.splitContainer2.Panel2.Controls.Add(this.textBoxBuildOutput);
            this.splitContainer2.Panel2.Controls.Add(this.label3);
            this.splitContainer2.Panel2.Controls.Add(this.btnBuild);
            this.splitContainer2.Panel2.Controls.Add(this.btnLaunchSpigen);
            this.splitContainer2.Size = new System.Drawing.Size(342, 746);
            this.splitContainer2.SplitterDistance = 357;
            this.splitContainer2.TabIndex = 1;

            this.syntaxTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.syntaxTextBox.Font = new System.Drawing.Font("Courier New", 9F);
            this.syntaxTextBox.Location = new System.Drawing.Point(0, 0);
            this.syntaxTextBox.Name = "syntaxTextBox";
            this.syntaxTextBox.ReadOnly = true;
            this.syntaxTextBox.Size = new System.Drawing.Size(342, 357);
            this.syntaxTextBox.TabIndex = 0;
            this.syntaxTextBox.Text = "";
            this.syntaxTextBox.Enter += new System.EventHandler(this.SyntaxTextBox_FocusEnter);
            this.syntaxTextBox.Leave += new System.EventHandler(this.SyntaxTextBox_FocusLeave);

            this.textBoxBuildOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBuildOutput.Location = new System.Drawing.Point(3, 20);
            this.textBoxBuildOutput.Multiline = true;
            this.textBoxBuildOutput.Name = "textBoxBuildOutput";
            this.textBoxBuildOutput.ReadOnly = true;
            this.textBoxBuildOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxBuildOutput.Size = new System.Drawing.Size(336, 330);
            this.textBoxBuildOutput.TabIndex = 1;

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Build Output";

            this.btnBuild.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnBuild.Location = new System.Drawing.Point(39, 356);
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.Size = new System.Drawing.Size(92, 23);
            this.btnBuild.TabIndex = 9;
            this.btnBuild.Text = "Build";
            this.toolTip1.SetToolTip(this.btnBuild, "Click to build the microcode of both channels");
            this.btnBuild.UseVisualStyleBackColor = true;
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);

            this.syntaxBoxLabel.AutoSize = true;
            this.syntaxBoxLabel.Location = new System.Drawing.Point(3, 3);
            this.syntaxBoxLabel.Name = "syntaxBoxLabel";
            this.syntaxBoxLabel.Size = new System.Drawing.Size(95, 13);
            this.syntaxBoxLabel.TabIndex = 0;
            this.syntaxBoxLabel.Text = "Instruction Syntax";

            this.tracerUpdateTimer.Interval = 500;
            this.tracerUpdateTimer.Tick += new System.EventHandler(this.tracerUpdateTimer_Tick);

            this.btnCommentCode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCommentCode.ForeColor = System.Drawing.Color.White;
            this.btnCommentCode.Name = "btnCommentCode";
            this.btnCommentCode.Size = new System.Drawing.Size(58, 22);
            this.btnCommentCode.Text = "Comment";
            this.btnCommentCode.ToolTipText = "Comment Selected Lines";
            this.btnCommentCode.Click += new System.EventHandler(this.btnCommentCode_Click);

            this.btnUncommentCode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnUncommentCode.ForeColor = System.Drawing.Color.White;
            this.btnUncommentCode.Name = "btnUncommentCode";
            this.btnUncommentCode.Size = new System.Drawing.Size(72, 22);
            this.btnUncommentCode.Text = "Uncomment";
            this.btnUncommentCode.ToolTipText = "Uncomment Selected Lines";
            this.btnUncommentCode.Click += new System.EventHandler(this.btnUncommentCode_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 842);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ApplicationForm";
            this.Text = cstrAppTitle;

            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabCtrlRegisters.ResumeLayout(false);
            this.tabMicroCode.ResumeLayout(false);
            this.tabMicroCode.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControlMicroCode.ResumeLayout(false);
            this.tabMicroCodeCh1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.microCodeTextBox1)).EndInit();
            this.tabMicroCodeCh2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.microCodeTextBox2)).EndInit();
            this.tabChannel1Reg.ResumeLayout(false);
            this.tabChannel1Reg.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabChannel2Reg.ResumeLayout(false);
            this.tabChannel2Reg.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tabMainReg.ResumeLayout(false);
            this.tabMainReg.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tabIoReg.ResumeLayout(false);
            this.tabIoReg.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.tabDiagReg.ResumeLayout(false);
            this.tabDiagReg.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.tabDRAM1.ResumeLayout(false);
            this.tabDRAM2.ResumeLayout(false);
            this.tabTools.ResumeLayout(false);
            this.tabTools.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabTracer.ResumeLayout(false);
            this.tabTracer.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
