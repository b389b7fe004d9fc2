namespace QualaVio
{
    partial class Psc16BitRegister
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label registerName;
        private System.Windows.Forms.ToolTip toolTip1;
        private QualaVio.CRegisterBitLabel bit15;
        private QualaVio.CRegisterBitLabel bit14;
        private QualaVio.CRegisterBitLabel bit13;
        private QualaVio.CRegisterBitLabel bit12;
        private QualaVio.CRegisterBitLabel bit11;
        private QualaVio.CRegisterBitLabel bit10;
        private QualaVio.CRegisterBitLabel bit9;
        private QualaVio.CRegisterBitLabel bit8;
        private QualaVio.CRegisterBitLabel bit7;
        private QualaVio.CRegisterBitLabel bit6;
        private QualaVio.CRegisterBitLabel bit5;
        private QualaVio.CRegisterBitLabel bit4;
        private QualaVio.CRegisterBitLabel bit3;
        private QualaVio.CRegisterBitLabel bit2;
        private QualaVio.CRegisterBitLabel bit1;
        private QualaVio.CRegisterBitLabel bit0;
        private System.Windows.Forms.Label hexValue;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.Button btnSetAll;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.registerName = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.hexValue = new System.Windows.Forms.Label();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnSetAll = new System.Windows.Forms.Button();
            this.bit0 = new QualaVio.CRegisterBitLabel();
            this.bit1 = new QualaVio.CRegisterBitLabel();
            this.bit2 = new QualaVio.CRegisterBitLabel();
            this.bit3 = new QualaVio.CRegisterBitLabel();
            this.bit4 = new QualaVio.CRegisterBitLabel();
            this.bit5 = new QualaVio.CRegisterBitLabel();
            this.bit6 = new QualaVio.CRegisterBitLabel();
            this.bit7 = new QualaVio.CRegisterBitLabel();
            this.bit8 = new QualaVio.CRegisterBitLabel();
            this.bit9 = new QualaVio.CRegisterBitLabel();
            this.bit10 = new QualaVio.CRegisterBitLabel();
            this.bit11 = new QualaVio.CRegisterBitLabel();
            this.bit12 = new QualaVio.CRegisterBitLabel();
            this.bit13 = new QualaVio.CRegisterBitLabel();
            this.bit14 = new QualaVio.CRegisterBitLabel();
            this.bit15 = new QualaVio.CRegisterBitLabel();
            this.SuspendLayout();
            // 
            // registerName
            // 
            this.registerName.AutoSize = true;
            this.registerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.registerName.Location = new System.Drawing.Point(4, 3);
            this.registerName.Name = "registerName";
            this.registerName.Size = new System.Drawing.Size(83, 13);
            this.registerName.TabIndex = 0;
            this.registerName.Text = "register name";
            // 
            // hexValue
            // 
            this.hexValue.AutoSize = true;
            this.hexValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hexValue.Location = new System.Drawing.Point(628, 3);
            this.hexValue.Name = "hexValue";
            this.hexValue.Size = new System.Drawing.Size(48, 13);
            this.hexValue.TabIndex = 17;
            this.hexValue.Text = "0x0000";
            // 
            // btnClearAll
            // 
            this.btnClearAll.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnClearAll.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.btnClearAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClearAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearAll.Location = new System.Drawing.Point(344, 1);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(45, 18);
            this.btnClearAll.TabIndex = 18;
            this.btnClearAll.Text = "clear all";
            this.btnClearAll.UseVisualStyleBackColor = false;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnSetAll
            // 
            this.btnSetAll.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnSetAll.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.btnSetAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSetAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetAll.Location = new System.Drawing.Point(296, 1);
            this.btnSetAll.Name = "btnSetAll";
            this.btnSetAll.Size = new System.Drawing.Size(45, 18);
            this.btnSetAll.TabIndex = 19;
            this.btnSetAll.Text = "set all";
            this.btnSetAll.UseVisualStyleBackColor = false;
            this.btnSetAll.Click += new System.EventHandler(this.btnSetAll_Click);
            // 
            // bit0
            // 
            this.bit0.BackColor = System.Drawing.SystemColors.Window;
            this.bit0.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bit0.Location = new System.Drawing.Point(637, 20);
            this.bit0.Name = "bit0";
            this.bit0.Size = new System.Drawing.Size(41, 48);
            this.bit0.TabIndex = 16;
            this.bit0.Text = "0";
            this.bit0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.bit0, "Bit 0");
            // 
            // bit1
            // 
            this.bit1.BackColor = System.Drawing.SystemColors.Window;
            this.bit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bit1.Location = new System.Drawing.Point(595, 20);
            this.bit1.Name = "bit1";
            this.bit1.Size = new System.Drawing.Size(41, 48);
            this.bit1.TabIndex = 15;
            this.bit1.Text = "1";
            this.bit1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.bit1, "Bit 1");
            // 
            // bit2
            // 
            this.bit2.BackColor = System.Drawing.SystemColors.Window;
            this.bit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bit2.Location = new System.Drawing.Point(553, 20);
            this.bit2.Name = "bit2";
            this.bit2.Size = new System.Drawing.Size(41, 48);
            this.bit2.TabIndex = 14;
            this.bit2.Text = "2";
            this.bit2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.bit2, "Bit 2");
            // 
            // bit3
            // 
            this.bit3.BackColor = System.Drawing.SystemColors.Window;
            this.bit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bit3.Location = new System.Drawing.Point(511, 20);
            this.bit3.Name = "bit3";
            this.bit3.Size = new System.Drawing.Size(41, 48);
            this.bit3.TabIndex = 13;
            this.bit3.Text = "3";
            this.bit3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.bit3, "Bit 3");
            // 
            // bit4
            // 
            this.bit4.BackColor = System.Drawing.SystemColors.Window;
            this.bit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bit4.Location = new System.Drawing.Point(469, 20);
            this.bit4.Name = "bit4";
            this.bit4.Size = new System.Drawing.Size(41, 48);
            this.bit4.TabIndex = 12;
            this.bit4.Text = "4";
            this.bit4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.bit4, "Bit 4");
            // 
            // bit5
            // 
            this.bit5.BackColor = System.Drawing.SystemColors.Window;
            this.bit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bit5.Location = new System.Drawing.Point(427, 20);
            this.bit5.Name = "bit5";
            this.bit5.Size = new System.Drawing.Size(41, 48);
            this.bit5.TabIndex = 11;
            this.bit5.Text = "5";
            this.bit5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.bit5, "Bit 5");
            // 
            // bit6
            // 
            this.bit6.BackColor = System.Drawing.SystemColors.Window;
            this.bit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bit6.Location = new System.Drawing.Point(385, 20);
            this.bit6.Name = "bit6";
            this.bit6.Size = new System.Drawing.Size(41, 48);
            this.bit6.TabIndex = 10;
            this.bit6.Text = "6";
            this.bit6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.bit6, "Bit 6");
            // 
            // bit7
            // 
            this.bit7.BackColor = System.Drawing.SystemColors.Window;
            this.bit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bit7.Location = new System.Drawing.Point(343, 20);
            this.bit7.Name = "bit7";
            this.bit7.Size = new System.Drawing.Size(41, 48);
            this.bit7.TabIndex = 9;
            this.bit7.Text = "7";
            this.bit7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.bit7, "Bit 7");
            // 
            // bit8
            // 
            this.bit8.BackColor = System.Drawing.SystemColors.Window;
            this.bit8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bit8.Location = new System.Drawing.Point(301, 20);
            this.bit8.Name = "bit8";
            this.bit8.Size = new System.Drawing.Size(41, 48);
            this.bit8.TabIndex = 8;
            this.bit8.Text = "8";
            this.bit8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.bit8, "Bit 8");
            // 
            // bit9
            // 
            this.bit9.BackColor = System.Drawing.SystemColors.Window;
            this.bit9.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bit9.Location = new System.Drawing.Point(259, 20);
            this.bit9.Name = "bit9";
            this.bit9.Size = new System.Drawing.Size(41, 48);
            this.bit9.TabIndex = 7;
            this.bit9.Text = "9";
            this.bit9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.bit9, "Bit 9");
            // 
            // bit10
            // 
            this.bit10.BackColor = System.Drawing.SystemColors.Window;
            this.bit10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bit10.Location = new System.Drawing.Point(217, 20);
            this.bit10.Name = "bit10";
            this.bit10.Size = new System.Drawing.Size(41, 48);
            this.bit10.TabIndex = 6;
            this.bit10.Text = "10";
            this.bit10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.bit10, "Bit 10");
            // 
            // bit11
            // 
            this.bit11.BackColor = System.Drawing.SystemColors.Window;
            this.bit11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bit11.Location = new System.Drawing.Point(175, 20);
            this.bit11.Name = "bit11";
            this.bit11.Size = new System.Drawing.Size(41, 48);
            this.bit11.TabIndex = 5;
            this.bit11.Text = "11";
            this.bit11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.bit11, "Bit 11");
            // 
            // bit12
            // 
            this.bit12.BackColor = System.Drawing.SystemColors.Window;
            this.bit12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bit12.Location = new System.Drawing.Point(133, 20);
            this.bit12.Name = "bit12";
            this.bit12.Size = new System.Drawing.Size(41, 48);
            this.bit12.TabIndex = 4;
            this.bit12.Text = "12";
            this.bit12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.bit12, "Bit 12");
            // 
            // bit13
            // 
            this.bit13.BackColor = System.Drawing.SystemColors.Window;
            this.bit13.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bit13.Location = new System.Drawing.Point(91, 20);
            this.bit13.Name = "bit13";
            this.bit13.Size = new System.Drawing.Size(41, 48);
            this.bit13.TabIndex = 3;
            this.bit13.Text = "13";
            this.bit13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.bit13, "Bit 13");
            // 
            // bit14
            // 
            this.bit14.BackColor = System.Drawing.SystemColors.Window;
            this.bit14.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bit14.Location = new System.Drawing.Point(49, 20);
            this.bit14.Name = "bit14";
            this.bit14.Size = new System.Drawing.Size(41, 48);
            this.bit14.TabIndex = 2;
            this.bit14.Text = "14";
            this.bit14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.bit14, "Bit 14");
            // 
            // bit15
            // 
            this.bit15.BackColor = System.Drawing.SystemColors.Window;
            this.bit15.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bit15.Location = new System.Drawing.Point(7, 20);
            this.bit15.Name = "bit15";
            this.bit15.Size = new System.Drawing.Size(41, 48);
            this.bit15.TabIndex = 1;
            this.bit15.Text = "15\r\n";
            this.bit15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.bit15, "Bit 15");
            // 
            // Psc16BitRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.btnSetAll);
            this.Controls.Add(this.btnClearAll);
            this.Controls.Add(this.hexValue);
            this.Controls.Add(this.bit0);
            this.Controls.Add(this.bit1);
            this.Controls.Add(this.bit2);
            this.Controls.Add(this.bit3);
            this.Controls.Add(this.bit4);
            this.Controls.Add(this.bit5);
            this.Controls.Add(this.bit6);
            this.Controls.Add(this.bit7);
            this.Controls.Add(this.bit8);
            this.Controls.Add(this.bit9);
            this.Controls.Add(this.bit10);
            this.Controls.Add(this.bit11);
            this.Controls.Add(this.bit12);
            this.Controls.Add(this.bit13);
            this.Controls.Add(this.bit14);
            this.Controls.Add(this.bit15);
            this.Controls.Add(this.registerName);
            this.Name = "Psc16BitRegister";
            this.Size = new System.Drawing.Size(684, 72);
            this.Load += new System.EventHandler(this.Psc16BitRegister_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
