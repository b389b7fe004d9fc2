namespace MC33816DevStudio
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ApplicationForm : Form
    {
        private void InitializeComponentPart14()
        {
            this.tabTools.Controls.Add(this.groupBox7);
            this.tabTools.Controls.Add(this.groupBox3);
            this.tabTools.Controls.Add(this.groupBox5);
            this.tabTools.Controls.Add(this.groupBox2);
            this.tabTools.Controls.Add(this.groupBox1);
            this.tabTools.Location = new System.Drawing.Point(4, 4);
            this.tabTools.Name = "tabTools";
            this.tabTools.Padding = new System.Windows.Forms.Padding(3);
            this.tabTools.Size = new System.Drawing.Size(707, 738);
            this.tabTools.TabIndex = 6;
            this.tabTools.Text = "Tools";

            this.StatusLabel.Location = new System.Drawing.Point(12, 453);
            this.StatusLabel.Multiline = true;
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.ReadOnly = true;
            this.StatusLabel.Size = new System.Drawing.Size(248, 37);
            this.StatusLabel.TabIndex = 73;

            this.StatusStatic.AutoSize = true;
            this.StatusStatic.Location = new System.Drawing.Point(9, 437);
            this.StatusStatic.Name = "StatusStatic";
            this.StatusStatic.Size = new System.Drawing.Size(47, 13);
            this.StatusStatic.TabIndex = 71;
            this.StatusStatic.Text = "Status:";

            this.groupBox8.Controls.Add(this.label154);
            this.groupBox8.Controls.Add(this.label155);
            this.groupBox8.Controls.Add(this.panel7);
            this.groupBox8.Controls.Add(this.label156);
            this.groupBox8.Controls.Add(this.combo_boost_filter_ck);
            this.groupBox8.Controls.Add(this.textBox_boost_filter_time);
            this.groupBox8.Controls.Add(this.label157);
            this.groupBox8.Controls.Add(this.label158);
            this.groupBox8.Controls.Add(this.label159);
            this.groupBox8.Controls.Add(this.textBox_boost_filter_Length);
            this.groupBox8.Controls.Add(this.button_boost_filter_apply);
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox8.Location = new System.Drawing.Point(226, 203);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(207, 202);
            this.groupBox8.TabIndex = 70;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Vboost Filter";

            this.label154.AutoSize = true;
            this.label154.Location = new System.Drawing.Point(6, 38);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(31, 13);
            this.label154.TabIndex = 59;
            this.label154.Text = "Type";

            this.label155.AutoSize = true;
            this.label155.Location = new System.Drawing.Point(91, 137);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(29, 13);
            this.label155.TabIndex = 67;
            this.label155.Text = "MHz";

            this.panel7.Controls.Add(this.radio_boost_filter_type_decrease);
            this.panel7.Controls.Add(this.radio_boost_filter_type_reset);
            this.panel7.Location = new System.Drawing.Point(46, 33);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(127, 22);
            this.panel7.TabIndex = 57;

            this.radio_boost_filter_type_decrease.AutoSize = true;
            this.radio_boost_filter_type_decrease.Location = new System.Drawing.Point(50, 3);
            this.radio_boost_filter_type_decrease.Name = "radio_boost_filter_type_decrease";
            this.radio_boost_filter_type_decrease.Size = new System.Drawing.Size(69, 17);
            this.radio_boost_filter_type_decrease.TabIndex = 47;
            this.radio_boost_filter_type_decrease.Text = "decrease";
            this.radio_boost_filter_type_decrease.UseVisualStyleBackColor = true;

            this.radio_boost_filter_type_reset.AutoSize = true;
            this.radio_boost_filter_type_reset.Checked = true;
            this.radio_boost_filter_type_reset.Location = new System.Drawing.Point(3, 3);
            this.radio_boost_filter_type_reset.Name = "radio_boost_filter_type_reset";
            this.radio_boost_filter_type_reset.Size = new System.Drawing.Size(48, 17);
            this.radio_boost_filter_type_reset.TabIndex = 46;
            this.radio_boost_filter_type_reset.TabStop = true;
            this.radio_boost_filter_type_reset.Text = "reset";
            this.radio_boost_filter_type_reset.UseVisualStyleBackColor = true;

            this.label156.AutoSize = true;
            this.label156.Location = new System.Drawing.Point(6, 83);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(30, 13);
            this.label156.TabIndex = 60;
            this.label156.Text = "Time";

            this.combo_boost_filter_ck.FormattingEnabled = true;
            this.combo_boost_filter_ck.Items.AddRange(new object[] { "6", "8", "12" });
            this.combo_boost_filter_ck.Location = new System.Drawing.Point(46, 132);
            this.combo_boost_filter_ck.Name = "combo_boost_filter_ck";
            this.combo_boost_filter_ck.Size = new System.Drawing.Size(40, 21);
            this.combo_boost_filter_ck.TabIndex = 58;
            this.combo_boost_filter_ck.SelectedIndexChanged += new System.EventHandler(this.combo_boost_filter_ck_SelectedIndexChanged);

            this.textBox_boost_filter_time.Location = new System.Drawing.Point(46, 80);
            this.textBox_boost_filter_time.MaxLength = 5;
            this.textBox_boost_filter_time.Name = "textBox_boost_filter_time";
            this.textBox_boost_filter_time.Size = new System.Drawing.Size(60, 20);
            this.textBox_boost_filter_time.TabIndex = 61;
            this.textBox_boost_filter_time.Text = "0.334";
            this.textBox_boost_filter_time.TextChanged += new System.EventHandler(this.textBox_boost_filter_time_TextChanged);

            this.label157.AutoSize = true;
            this.label157.Location = new System.Drawing.Point(113, 83);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(18, 13);
            this.label157.TabIndex = 62;
            this.label157.Text = "us";

            this.label158.AutoSize = true;
            this.label158.Location = new System.Drawing.Point(6, 137);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(19, 13);
            this.label158.TabIndex = 66;
            this.label158.Text = "ck";

            this.label159.AutoSize = true;
            this.label159.Location = new System.Drawing.Point(6, 109);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(40, 13);
            this.label159.TabIndex = 63;
            this.label159.Text = "Length";

            this.textBox_boost_filter_Length.Location = new System.Drawing.Point(46, 106);
            this.textBox_boost_filter_Length.MaxLength = 9;
            this.textBox_boost_filter_Length.Name = "textBox_boost_filter_Length";
            this.textBox_boost_filter_Length.ReadOnly = true;
            this.textBox_boost_filter_Length.Size = new System.Drawing.Size(60, 20);
            this.textBox_boost_filter_Length.TabIndex = DramSize;
            this.textBox_boost_filter_Length.Text = "1";

            this.button_boost_filter_apply.Location = new System.Drawing.Point(124, 131);
            this.button_boost_filter_apply.Name = "button_boost_filter_apply";
            this.button_boost_filter_apply.Size = new System.Drawing.Size(60, 23);
            this.button_boost_filter_apply.TabIndex = 65;
            this.button_boost_filter_apply.Text = "Apply";
            this.button_boost_filter_apply.UseVisualStyleBackColor = true;
            this.button_boost_filter_apply.Click += new System.EventHandler(this.button_boost_filter_apply_Click);

            this.groupBox7.Controls.Add(this.label160);
            this.groupBox7.Controls.Add(this.combo_filter_ck);
            this.groupBox7.Controls.Add(this.label161);
            this.groupBox7.Controls.Add(this.button_apply_current_filter);
            this.groupBox7.Controls.Add(this.textBox_filter_length);
            this.groupBox7.Controls.Add(this.label162);
            this.groupBox7.Controls.Add(this.label164);
            this.groupBox7.Controls.Add(this.textBox_filter_time);
            this.groupBox7.Controls.Add(this.label166);
            this.groupBox7.Controls.Add(this.label167);
            this.groupBox7.Controls.Add(this.panel8);
            this.groupBox7.Controls.Add(this.label168);
            this.groupBox7.Controls.Add(this.panel9);
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.Location = new System.Drawing.Point(12, 203);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(204, 202);
            this.groupBox7.TabIndex = 69;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Current / Vboost Filter";

            this.label160.AutoSize = true;
            this.label160.Location = new System.Drawing.Point(94, 172);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(29, 13);
            this.label160.TabIndex = 56;
            this.label160.Text = "MHz";

            this.combo_filter_ck.FormattingEnabled = true;
            this.combo_filter_ck.Items.AddRange(new object[] { "6", "8", "12" });
            this.combo_filter_ck.Location = new System.Drawing.Point(51, 167);
            this.combo_filter_ck.Name = "combo_filter_ck";
            this.combo_filter_ck.Size = new System.Drawing.Size(40, 21);
            this.combo_filter_ck.TabIndex = 9;
            this.combo_filter_ck.SelectedIndexChanged += new System.EventHandler(this.combo_filter_ck_SelectedIndexChanged);

            this.label161.AutoSize = true;
            this.label161.Location = new System.Drawing.Point(8, 172);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(19, 13);
            this.label161.TabIndex = 55;
            this.label161.Text = "ck";

            this.button_apply_current_filter.Location = new System.Drawing.Point(126, 166);
            this.button_apply_current_filter.Name = "button_apply_current_filter";
            this.button_apply_current_filter.Size = new System.Drawing.Size(60, 23);
            this.button_apply_current_filter.TabIndex = 54;
            this.button_apply_current_filter.Text = "Apply";
            this.button_apply_current_filter.UseVisualStyleBackColor = true;
            this.button_apply_current_filter.Click += new System.EventHandler(this.button_apply_current_filter_Click);

            this.textBox_filter_length.Location = new System.Drawing.Point(51, 141);
            this.textBox_filter_length.MaxLength = 9;
            this.textBox_filter_length.Name = "textBox_filter_length";
            this.textBox_filter_length.ReadOnly = true;
            this.textBox_filter_length.Size = new System.Drawing.Size(60, 20);
            this.textBox_filter_length.TabIndex = 53;
            this.textBox_filter_length.Text = "1";

            this.label162.AutoSize = true;
            this.label162.Location = new System.Drawing.Point(8, 144);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(40, 13);
            this.label162.TabIndex = 52;
            this.label162.Text = "Length";

            this.label164.AutoSize = true;
            this.label164.Location = new System.Drawing.Point(117, 118);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(18, 13);
            this.label164.TabIndex = 51;
            this.label164.Text = "ns";

            this.textBox_filter_time.Location = new System.Drawing.Point(51, 115);
            this.textBox_filter_time.MaxLength = 5;
            this.textBox_filter_time.Name = "textBox_filter_time";
            this.textBox_filter_time.Size = new System.Drawing.Size(60, 20);
            this.textBox_filter_time.TabIndex = 50;
            this.textBox_filter_time.Text = "334";
            this.textBox_filter_time.TextChanged += new System.EventHandler(this.textBox_filter_time_TextChanged);

            this.label166.AutoSize = true;
            this.label166.Location = new System.Drawing.Point(8, 118);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(30, 13);
            this.label166.TabIndex = 49;
            this.label166.Text = "Time";

            this.label167.AutoSize = true;
            this.label167.Location = new System.Drawing.Point(8, 51);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(29, 13);
            this.label167.TabIndex = 48;
            this.label167.Text = "Filter";

            this.panel8.Controls.Add(this.radio_filter_4Neg);
            this.panel8.Controls.Add(this.radio_filter_4H);
            this.panel8.Controls.Add(this.radio_filter_4L);
            this.panel8.Controls.Add(this.radio_filter_3);
            this.panel8.Controls.Add(this.radio_filter_2);
            this.panel8.Controls.Add(this.radio_filter_1);
            this.panel8.Location = new System.Drawing.Point(41, 46);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(158, 60);
            this.panel8.TabIndex = 47;

            this.radio_filter_4Neg.AutoSize = true;
            this.radio_filter_4Neg.Location = new System.Drawing.Point(81, 21);
            this.radio_filter_4Neg.Name = "radio_filter_4Neg";
            this.radio_filter_4Neg.Size = new System.Drawing.Size(51, 17);
            this.radio_filter_4Neg.TabIndex = 52;
            this.radio_filter_4Neg.Text = "4Neg";
            this.radio_filter_4Neg.UseVisualStyleBackColor = true;

            this.radio_filter_4H.AutoSize = true;
            this.radio_filter_4H.Location = new System.Drawing.Point(42, 21);
            this.radio_filter_4H.Name = "radio_filter_4H";
            this.radio_filter_4H.Size = new System.Drawing.Size(39, 17);
            this.radio_filter_4H.TabIndex = 50;
            this.radio_filter_4H.Text = "4H";
            this.radio_filter_4H.UseVisualStyleBackColor = true;

            this.radio_filter_4L.AutoSize = true;
            this.radio_filter_4L.Location = new System.Drawing.Point(3, 21);
            this.radio_filter_4L.Name = "radio_filter_4L";
            this.radio_filter_4L.Size = new System.Drawing.Size(37, 17);
            this.radio_filter_4L.TabIndex = 49;
            this.radio_filter_4L.Text = "4L";
            this.radio_filter_4L.UseVisualStyleBackColor = true;

            this.radio_filter_3.AutoSize = true;
            this.radio_filter_3.Location = new System.Drawing.Point(81, 3);
            this.radio_filter_3.Name = "radio_filter_3";
            this.radio_filter_3.Size = new System.Drawing.Size(31, 17);
            this.radio_filter_3.TabIndex = 48;
            this.radio_filter_3.Text = "3";
            this.radio_filter_3.UseVisualStyleBackColor = true;

            this.radio_filter_2.AutoSize = true;
            this.radio_filter_2.Location = new System.Drawing.Point(42, 3);
            this.radio_filter_2.Name = "radio_filter_2";
            this.radio_filter_2.Size = new System.Drawing.Size(31, 17);
            this.radio_filter_2.TabIndex = 47;
            this.radio_filter_2.Text = "2";
            this.radio_filter_2.UseVisualStyleBackColor = true;

            this.radio_filter_1.AutoSize = true;
            this.radio_filter_1.Checked = true;
            this.radio_filter_1.Location = new System.Drawing.Point(3, 3);
            this.radio_filter_1.Name = "radio_filter_1";
            this.radio_filter_1.Size = new System.Drawing.Size(31, 17);
            this.radio_filter_1.TabIndex = 46;
            this.radio_filter_1.TabStop = true;
            this.radio_filter_1.Text = "1";
            this.radio_filter_1.UseVisualStyleBackColor = true;

            this.label168.AutoSize = true;
            this.label168.Location = new System.Drawing.Point(8, 28);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(31, 13);
            this.label168.TabIndex = 46;
            this.label168.Text = "Type";

            this.panel9.Controls.Add(this.radio_filter_type_decrease);
            this.panel9.Controls.Add(this.radio_filter_type_reset);
            this.panel9.Location = new System.Drawing.Point(41, 23);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(142, 22);
            this.panel9.TabIndex = 0;

            this.radio_filter_type_decrease.AutoSize = true;
            this.radio_filter_type_decrease.Location = new System.Drawing.Point(59, 3);
            this.radio_filter_type_decrease.Name = "radio_filter_type_decrease";
            this.radio_filter_type_decrease.Size = new System.Drawing.Size(69, 17);
            this.radio_filter_type_decrease.TabIndex = 47;
            this.radio_filter_type_decrease.Text = "decrease";
            this.radio_filter_type_decrease.UseVisualStyleBackColor = true;

            this.radio_filter_type_reset.AutoSize = true;
            this.radio_filter_type_reset.Checked = true;
            this.radio_filter_type_reset.Location = new System.Drawing.Point(3, 3);
            this.radio_filter_type_reset.Name = "radio_filter_type_reset";
            this.radio_filter_type_reset.Size = new System.Drawing.Size(48, 17);
            this.radio_filter_type_reset.TabIndex = 46;
            this.radio_filter_type_reset.TabStop = true;
            this.radio_filter_type_reset.Text = "reset";
            this.radio_filter_type_reset.UseVisualStyleBackColor = true;

            this.groupBox3.Controls.Add(this.radio_vbat_uv_mode);
            this.groupBox3.Controls.Add(this.radio_vboost_mode);
            this.groupBox3.Controls.Add(this.button_apply_vboost);
            this.groupBox3.Controls.Add(this.label2696);
            this.groupBox3.Controls.Add(this.text_vboost_threshold);
            this.groupBox3.Controls.Add(this.label2697);
            this.groupBox3.Controls.Add(this.label2701);
            this.groupBox3.Controls.Add(this.text_DAC_vboost);
            this.groupBox3.Controls.Add(this.label2702);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(443, 203);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(178, 202);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Vboost Voltage Monitor";

            this.radio_vbat_uv_mode.AutoSize = true;
            this.radio_vbat_uv_mode.Location = new System.Drawing.Point(15, 53);
            this.radio_vbat_uv_mode.Name = "radio_vbat_uv_mode";
            this.radio_vbat_uv_mode.Size = new System.Drawing.Size(91, 17);
            this.radio_vbat_uv_mode.TabIndex = 24;
            this.radio_vbat_uv_mode.Text = "Vbat uv mode";
            this.radio_vbat_uv_mode.UseVisualStyleBackColor = true;
            this.radio_vbat_uv_mode.CheckedChanged += new System.EventHandler(this.radio_vbat_uv_mode_CheckedChanged);

            this.radio_vboost_mode.AutoSize = true;
            this.radio_vboost_mode.Checked = true;
            this.radio_vboost_mode.Location = new System.Drawing.Point(15, 35);
            this.radio_vboost_mode.Name = "radio_vboost_mode";
            this.radio_vboost_mode.Size = new System.Drawing.Size(124, 17);
            this.radio_vboost_mode.TabIndex = 23;
            this.radio_vboost_mode.TabStop = true;
            this.radio_vboost_mode.Text = "Vboost monitor mode";
            this.radio_vboost_mode.UseVisualStyleBackColor = true;
            this.radio_vboost_mode.CheckedChanged += new System.EventHandler(this.radio_vboost_mode_CheckedChanged);

            this.button_apply_vboost.Location = new System.Drawing.Point(75, 127);
            this.button_apply_vboost.Name = "button_apply_vboost";
            this.button_apply_vboost.Size = new System.Drawing.Size(60, 23);
            this.button_apply_vboost.TabIndex = 22;
            this.button_apply_vboost.Text = "Apply";
            this.button_apply_vboost.UseVisualStyleBackColor = true;
            this.button_apply_vboost.Click += new System.EventHandler(this.button_apply_vboost_Click);

            this.label2696.AutoSize = true;
            this.label2696.Location = new System.Drawing.Point(141, 104);
            this.label2696.Name = "label2696";
            this.label2696.Size = new System.Drawing.Size(14, 13);
            this.label2696.TabIndex = 14;
            this.label2696.Text = "V";

            this.text_vboost_threshold.Location = new System.Drawing.Point(75, 101);
            this.text_vboost_threshold.Name = "text_vboost_threshold";
            this.text_vboost_threshold.ReadOnly = true;
            this.text_vboost_threshold.Size = new System.Drawing.Size(60, 20);
            this.text_vboost_threshold.TabIndex = 13;

            this.label2697.AutoSize = true;
            this.label2697.Location = new System.Drawing.Point(19, 108);
            this.label2697.Name = "label2697";
            this.label2697.Size = new System.Drawing.Size(50, 13);
            this.label2697.TabIndex = 12;
            this.label2697.Text = "threshold";

            this.label2701.AutoSize = true;
            this.label2701.Location = new System.Drawing.Point(141, 78);
            this.label2701.Name = "label2701";
            this.label2701.Size = new System.Drawing.Size(29, 13);
            this.label2701.TabIndex = 4;
            this.label2701.Text = "DEC";

            this.text_DAC_vboost.Location = new System.Drawing.Point(75, 75);
            this.text_DAC_vboost.MaxLength = 3;
            this.text_DAC_vboost.Name = "text_DAC_vboost";
            this.text_DAC_vboost.Size = new System.Drawing.Size(60, 20);
            this.text_DAC_vboost.TabIndex = 3;

            this.label2702.AutoSize = true;
            this.label2702.Location = new System.Drawing.Point(14, 78);
            this.label2702.Name = "label2702";
            this.label2702.Size = new System.Drawing.Size(56, 13);
            this.label2702.TabIndex = 2;
            this.label2702.Text = "Dac value";

            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Controls.Add(this.text_DAC_oc_hex);
            this.groupBox5.Controls.Add(this.label2703);
            this.groupBox5.Controls.Add(this.label2704);
            this.groupBox5.Controls.Add(this.text_threshold_oc);
            this.groupBox5.Controls.Add(this.label2709);
            this.groupBox5.Controls.Add(this.text_DAC_oc);
            this.groupBox5.Controls.Add(this.label2710);
            this.groupBox5.Controls.Add(this.combo_current_oc_gain);
            this.groupBox5.Controls.Add(this.label2711);
            this.groupBox5.Controls.Add(this.label2712);
            this.groupBox5.Controls.Add(this.text_shunt_booster_oc);
            this.groupBox5.Controls.Add(this.label2713);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(226, 7);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(207, 190);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Current Sense 4Neg Threshold";

            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(137, 147);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(29, 13);
            this.label29.TabIndex = 22;
            this.label29.Text = "HEX";

            this.text_DAC_oc_hex.Location = new System.Drawing.Point(71, 144);
            this.text_DAC_oc_hex.MaxLength = 2;
            this.text_DAC_oc_hex.Name = "text_DAC_oc_hex";
            this.text_DAC_oc_hex.ReadOnly = true;
            this.text_DAC_oc_hex.Size = new System.Drawing.Size(60, 20);
            this.text_DAC_oc_hex.TabIndex = 21;
            this.text_DAC_oc_hex.Text = "2";

            this.label2703.AutoSize = true;
            this.label2703.Location = new System.Drawing.Point(137, 22);
            this.label2703.Name = "label2703";
            this.label2703.Size = new System.Drawing.Size(14, 13);
            this.label2703.TabIndex = 20;
            this.label2703.Text = "A";

            this.label2704.AutoSize = true;
            this.label2704.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2704.Location = new System.Drawing.Point(9, 22);
            this.label2704.Name = "label2704";
            this.label2704.Size = new System.Drawing.Size(56, 13);
            this.label2704.TabIndex = 19;
            this.label2704.Text = "I threshold";

            this.text_threshold_oc.Location = new System.Drawing.Point(71, 19);
            this.text_threshold_oc.MaxLength = 5;
            this.text_threshold_oc.Name = "text_threshold_oc";
            this.text_threshold_oc.Size = new System.Drawing.Size(60, 20);
            this.text_threshold_oc.TabIndex = 18;
            this.text_threshold_oc.TextChanged += new System.EventHandler(this.threshold_oc_TextChanged);

            this.label2709.AutoSize = true;
            this.label2709.Location = new System.Drawing.Point(137, 121);
            this.label2709.Name = "label2709";
            this.label2709.Size = new System.Drawing.Size(29, 13);
            this.label2709.TabIndex = 11;
            this.label2709.Text = "DEC";

            this.text_DAC_oc.Location = new System.Drawing.Point(71, 118);
            this.text_DAC_oc.MaxLength = 2;
            this.text_DAC_oc.Name = "text_DAC_oc";
            this.text_DAC_oc.ReadOnly = true;
            this.text_DAC_oc.Size = new System.Drawing.Size(60, 20);
            this.text_DAC_oc.TabIndex = 3;
            this.text_DAC_oc.Text = "2";

            this.label2710.AutoSize = true;
            this.label2710.Location = new System.Drawing.Point(7, 121);
            this.label2710.Name = "label2710";
            this.label2710.Size = new System.Drawing.Size(58, 13);
            this.label2710.TabIndex = 9;
            this.label2710.Text = "DAC value";

            this.combo_current_oc_gain.FormattingEnabled = true;
            this.combo_current_oc_gain.Items.AddRange(new object[] { "-2.0" });
            this.combo_current_oc_gain.Location = new System.Drawing.Point(71, 72);
            this.combo_current_oc_gain.Name = "combo_current_oc_gain";
            this.combo_current_oc_gain.Size = new System.Drawing.Size(60, 21);
            this.combo_current_oc_gain.TabIndex = 2;
            this.combo_current_oc_gain.Text = "-2.0";
            this.combo_current_oc_gain.SelectedIndexChanged += new System.EventHandler(this.combo_current_oc_gain_SelectedIndexChanged);

            this.label2711.AutoSize = true;
            this.label2711.Location = new System.Drawing.Point(36, 75);
            this.label2711.Name = "label2711";
            this.label2711.Size = new System.Drawing.Size(29, 13);
            this.label2711.TabIndex = 5;
            this.label2711.Text = "Gain";

            this.label2712.AutoSize = true;
            this.label2712.Location = new System.Drawing.Point(137, 49);
            this.label2712.Name = "label2712";
            this.label2712.Size = new System.Drawing.Size(16, 13);
            this.label2712.TabIndex = 4;
            this.label2712.Text = "Ω";

            this.text_shunt_booster_oc.Location = new System.Drawing.Point(71, 46);
            this.text_shunt_booster_oc.MaxLength = 5;
            this.text_shunt_booster_oc.Name = "text_shunt_booster_oc";
            this.text_shunt_booster_oc.Size = new System.Drawing.Size(60, 20);
            this.text_shunt_booster_oc.TabIndex = 1;
            this.text_shunt_booster_oc.Text = "0.010";
            this.text_shunt_booster_oc.TextChanged += new System.EventHandler(this.text_shunt_booster_oc_TextChanged);

            this.label2713.AutoSize = true;
            this.label2713.Location = new System.Drawing.Point(24, 49);
            this.label2713.Name = "label2713";
            this.label2713.Size = new System.Drawing.Size(43, 13);
            this.label2713.TabIndex = 2;
            this.label2713.Text = "Rsense";

            this.groupBox2.Controls.Add(this.label2691);
            this.groupBox2.Controls.Add(this.textBox_timer_val);
            this.groupBox2.Controls.Add(this.label2689);
            this.groupBox2.Controls.Add(this.radio_ms);
            this.groupBox2.Controls.Add(this.radio_us);
            this.groupBox2.Controls.Add(this.textBox_period);
            this.groupBox2.Controls.Add(this.label2690);
            this.groupBox2.Controls.Add(this.label2687);
            this.groupBox2.Controls.Add(this.textBox_clk);
            this.groupBox2.Controls.Add(this.label2688);
            this.groupBox2.Controls.Add(this.label2686);
            this.groupBox2.Controls.Add(this.label2684);
            this.groupBox2.Controls.Add(this.label2682);
            this.groupBox2.Controls.Add(this.textBox_ck_per);
            this.groupBox2.Controls.Add(this.textBox_clk_divider);
            this.groupBox2.Controls.Add(this.label2683);
            this.groupBox2.Controls.Add(this.label2685);
            this.groupBox2.Controls.Add(this.combo_pll_factor);
            this.groupBox2.Controls.Add(this.label2681);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(443, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(251, 190);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "CLK/Timer Calculator";

            this.label2691.AutoSize = true;
            this.label2691.Location = new System.Drawing.Point(181, 151);
            this.label2691.Name = "label2691";
            this.label2691.Size = new System.Drawing.Size(29, 13);
            this.label2691.TabIndex = 36;
            this.label2691.Text = "DEC";

            this.textBox_timer_val.Location = new System.Drawing.Point(102, 147);
            this.textBox_timer_val.MaxLength = 5;
            this.textBox_timer_val.Name = "textBox_timer_val";
            this.textBox_timer_val.ReadOnly = true;
            this.textBox_timer_val.Size = new System.Drawing.Size(60, 20);
            this.textBox_timer_val.TabIndex = 35;

            this.label2689.AutoSize = true;
            this.label2689.Location = new System.Drawing.Point(34, 151);
            this.label2689.Name = "label2689";
            this.label2689.Size = new System.Drawing.Size(62, 13);
            this.label2689.TabIndex = 34;
            this.label2689.Text = "Timer value";

            this.radio_ms.AutoSize = true;
            this.radio_ms.Location = new System.Drawing.Point(208, 126);
            this.radio_ms.Name = "radio_ms";
            this.radio_ms.Size = new System.Drawing.Size(38, 17);
            this.radio_ms.TabIndex = 33;
            this.radio_ms.Text = "ms";
            this.radio_ms.UseVisualStyleBackColor = true;

            this.radio_us.AutoSize = true;
            this.radio_us.Checked = true;
            this.radio_us.Location = new System.Drawing.Point(168, 125);
            this.radio_us.Name = "radio_us";
            this.radio_us.Size = new System.Drawing.Size(36, 17);
            this.radio_us.TabIndex = 32;
            this.radio_us.TabStop = true;
            this.radio_us.Text = "us";
            this.radio_us.UseVisualStyleBackColor = true;
            this.radio_us.CheckedChanged += new System.EventHandler(this.radio_us_CheckedChanged);

            this.textBox_period.Location = new System.Drawing.Point(102, 121);
            this.textBox_period.MaxLength = 9;
            this.textBox_period.Name = "textBox_period";
            this.textBox_period.Size = new System.Drawing.Size(60, 20);
            this.textBox_period.TabIndex = 31;
            this.textBox_period.Text = "1";
            this.textBox_period.TextChanged += new System.EventHandler(this.textBox_period_TextChanged);

            this.label2690.AutoSize = true;
            this.label2690.Location = new System.Drawing.Point(14, 125);
            this.label2690.Name = "label2690";
            this.label2690.Size = new System.Drawing.Size(82, 13);
            this.label2690.TabIndex = 30;
            this.label2690.Text = "Required period";

            this.label2687.AutoSize = true;
            this.label2687.Location = new System.Drawing.Point(183, 100);
            this.label2687.Name = "label2687";
            this.label2687.Size = new System.Drawing.Size(29, 13);
            this.label2687.TabIndex = 29;
            this.label2687.Text = "MHz";

            this.textBox_clk.Location = new System.Drawing.Point(102, 96);
            this.textBox_clk.Name = "textBox_clk";
            this.textBox_clk.ReadOnly = true;
            this.textBox_clk.Size = new System.Drawing.Size(60, 20);
            this.textBox_clk.TabIndex = 28;
            this.textBox_clk.Text = "24";

            this.label2688.AutoSize = true;
            this.label2688.Location = new System.Drawing.Point(77, 100);
            this.label2688.Name = "label2688";
            this.label2688.Size = new System.Drawing.Size(19, 13);
            this.label2688.TabIndex = 27;
            this.label2688.Text = "ck";

            this.label2686.AutoSize = true;
            this.label2686.Location = new System.Drawing.Point(183, 73);
            this.label2686.Name = "label2686";
            this.label2686.Size = new System.Drawing.Size(29, 13);
            this.label2686.TabIndex = 26;
            this.label2686.Text = "DEC";

            this.label2684.AutoSize = true;
            this.label2684.Location = new System.Drawing.Point(183, 46);
            this.label2684.Name = "label2684";
            this.label2684.Size = new System.Drawing.Size(29, 13);
            this.label2684.TabIndex = 25;
            this.label2684.Text = "DEC";

            this.label2682.AutoSize = true;
            this.label2682.Location = new System.Drawing.Point(183, 20);
            this.label2682.Name = "label2682";
            this.label2682.Size = new System.Drawing.Size(29, 13);
            this.label2682.TabIndex = 24;
            this.label2682.Text = "DEC";

            this.textBox_ck_per.Location = new System.Drawing.Point(102, 43);
            this.textBox_ck_per.MaxLength = 2;
            this.textBox_ck_per.Name = "textBox_ck_per";
            this.textBox_ck_per.Size = new System.Drawing.Size(60, 20);
            this.textBox_ck_per.TabIndex = 23;
            this.textBox_ck_per.Text = "0";
            this.textBox_ck_per.TextChanged += new System.EventHandler(this.textBox_ck_per_TextChanged);

            this.textBox_clk_divider.Location = new System.Drawing.Point(102, 69);
            this.textBox_clk_divider.Name = "textBox_clk_divider";
            this.textBox_clk_divider.ReadOnly = true;
            this.textBox_clk_divider.Size = new System.Drawing.Size(60, 20);
            this.textBox_clk_divider.TabIndex = 22;
            this.textBox_clk_divider.Text = "1";

            this.label2683.AutoSize = true;
            this.label2683.Location = new System.Drawing.Point(41, 73);
            this.label2683.Name = "label2683";
            this.label2683.Size = new System.Drawing.Size(55, 13);
            this.label2683.TabIndex = 21;
            this.label2683.Text = "clk divider";

            this.label2685.AutoSize = true;
            this.label2685.Location = new System.Drawing.Point(56, 46);
            this.label2685.Name = "label2685";
            this.label2685.Size = new System.Drawing.Size(40, 13);
            this.label2685.TabIndex = 18;
            this.label2685.Text = "ck_per";

            this.combo_pll_factor.FormattingEnabled = true;
            this.combo_pll_factor.Items.AddRange(new object[] { "0 (x12 mul)", "1 (x24 mul)" });
            this.combo_pll_factor.Location = new System.Drawing.Point(102, 16);
            this.combo_pll_factor.Name = "combo_pll_factor";
            this.combo_pll_factor.Size = new System.Drawing.Size(75, 21);
            this.combo_pll_factor.TabIndex = 9;
            this.combo_pll_factor.Text = "select";
            this.combo_pll_factor.SelectedIndexChanged += new System.EventHandler(this.combo_pll_factor_SelectedIndexChanged);

            this.label2681.AutoSize = true;
            this.label2681.Location = new System.Drawing.Point(40, 19);
            this.label2681.Name = "label2681";
            this.label2681.Size = new System.Drawing.Size(56, 13);
            this.label2681.TabIndex = 3;
            this.label2681.Text = "PLL factor";

            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.textBox_curr_dac_hex);
            this.groupBox1.Controls.Add(this.label2680);
            this.groupBox1.Controls.Add(this.label2679);
            this.groupBox1.Controls.Add(this.textBox_curr_thresh);
            this.groupBox1.Controls.Add(this.label2674);
            this.groupBox1.Controls.Add(this.textBox_curr_dac);
            this.groupBox1.Controls.Add(this.label2675);
            this.groupBox1.Controls.Add(this.combo_current_gain);
            this.groupBox1.Controls.Add(this.label2673);
            this.groupBox1.Controls.Add(this.label2671);
            this.groupBox1.Controls.Add(this.textBox_Rshunt);
            this.groupBox1.Controls.Add(this.label2670);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(204, 190);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Current Sense Threshold";

            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(141, 147);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 13);
            this.label9.TabIndex = 22;
            this.label9.Text = "HEX";

            this.textBox_curr_dac_hex.Location = new System.Drawing.Point(75, 144);
            this.textBox_curr_dac_hex.MaxLength = 3;
            this.textBox_curr_dac_hex.Name = "textBox_curr_dac_hex";
            this.textBox_curr_dac_hex.ReadOnly = true;
            this.textBox_curr_dac_hex.Size = new System.Drawing.Size(60, 20);
            this.textBox_curr_dac_hex.TabIndex = 21;
            this.textBox_curr_dac_hex.Text = "A";

            this.label2680.AutoSize = true;
            this.label2680.Location = new System.Drawing.Point(141, 23);
            this.label2680.Name = "label2680";
            this.label2680.Size = new System.Drawing.Size(14, 13);
            this.label2680.TabIndex = 20;
            this.label2680.Text = "A";

            this.label2679.AutoSize = true;
            this.label2679.Location = new System.Drawing.Point(13, 23);
            this.label2679.Name = "label2679";
            this.label2679.Size = new System.Drawing.Size(56, 13);
            this.label2679.TabIndex = 19;
            this.label2679.Text = "I threshold";

            this.textBox_curr_thresh.Location = new System.Drawing.Point(75, 20);
            this.textBox_curr_thresh.MaxLength = 5;
            this.textBox_curr_thresh.Name = "textBox_curr_thresh";
            this.textBox_curr_thresh.Size = new System.Drawing.Size(60, 20);
            this.textBox_curr_thresh.TabIndex = 6;
            this.textBox_curr_thresh.TextChanged += new System.EventHandler(this.textBox_curr_thresh_TextChanged);

            this.label2674.AutoSize = true;
            this.label2674.Location = new System.Drawing.Point(141, 121);
            this.label2674.Name = "label2674";
            this.label2674.Size = new System.Drawing.Size(29, 13);
            this.label2674.TabIndex = 11;
            this.label2674.Text = "DEC";

            this.textBox_curr_dac.Location = new System.Drawing.Point(75, 118);
            this.textBox_curr_dac.MaxLength = 3;
            this.textBox_curr_dac.Name = "textBox_curr_dac";
            this.textBox_curr_dac.ReadOnly = true;
            this.textBox_curr_dac.Size = new System.Drawing.Size(60, 20);
            this.textBox_curr_dac.TabIndex = 3;
            this.textBox_curr_dac.Text = "10";

            this.label2675.AutoSize = true;
            this.label2675.Location = new System.Drawing.Point(11, 121);
            this.label2675.Name = "label2675";
            this.label2675.Size = new System.Drawing.Size(58, 13);
            this.label2675.TabIndex = 9;
            this.label2675.Text = "DAC value";

            this.combo_current_gain.FormattingEnabled = true;
            this.combo_current_gain.Items.AddRange(new object[] { "5.79", "8.68", "12.53", "19.25" });
            this.combo_current_gain.Location = new System.Drawing.Point(75, 72);
            this.combo_current_gain.Name = "combo_current_gain";
            this.combo_current_gain.Size = new System.Drawing.Size(60, 21);
            this.combo_current_gain.TabIndex = 2;
            this.combo_current_gain.Text = "5.79";
            this.combo_current_gain.SelectedIndexChanged += new System.EventHandler(this.combo_current_gain_SelectedIndexChanged);

            this.label2673.AutoSize = true;
            this.label2673.Location = new System.Drawing.Point(40, 75);
            this.label2673.Name = "label2673";
            this.label2673.Size = new System.Drawing.Size(29, 13);
            this.label2673.TabIndex = 5;
            this.label2673.Text = "Gain";

            this.label2671.AutoSize = true;
            this.label2671.Location = new System.Drawing.Point(141, 49);
            this.label2671.Name = "label2671";
            this.label2671.Size = new System.Drawing.Size(16, 13);
            this.label2671.TabIndex = 4;
            this.label2671.Text = "Ω";

            this.textBox_Rshunt.Location = new System.Drawing.Point(75, 46);
            this.textBox_Rshunt.MaxLength = 5;
            this.textBox_Rshunt.Name = "textBox_Rshunt";
            this.textBox_Rshunt.Size = new System.Drawing.Size(60, 20);
            this.textBox_Rshunt.TabIndex = 1;
            this.textBox_Rshunt.Text = "0.015";
            this.textBox_Rshunt.TextChanged += new System.EventHandler(this.textBox_Rshunt_TextChanged);

            this.label2670.AutoSize = true;
            this.label2670.Location = new System.Drawing.Point(28, 49);
            this.label2670.Name = "label2670";
            this.label2670.Size = new System.Drawing.Size(43, 13);
            this.label2670.TabIndex = 2;
            this.label2670.Text = "Rsense";

            this.tabTracer.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tabTracer.Controls.Add(this.TraceResultsBtn);
            this.tabTracer.Controls.Add(this.groupBox10);
            this.tabTracer.Controls.Add(this.groupBox9);
            this.tabTracer.Controls.Add(this.groupBox6);
            this.tabTracer.Controls.Add(this.groupBox4);
            this.tabTracer.Controls.Add(this.label5);
            this.tabTracer.Controls.Add(this.TracerHelpBtn);
            this.tabTracer.Controls.Add(this.TraceBtn);
            this.tabTracer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabTracer.Location = new System.Drawing.Point(4, 4);
            this.tabTracer.Name = "tabTracer";
            this.tabTracer.Size = new System.Drawing.Size(707, 738);
            this.tabTracer.TabIndex = 12;
            this.tabTracer.Text = "Tracer";

            this.groupBox10.Controls.Add(this.tbTracerMicrocore);
            this.groupBox10.Controls.Add(this.label17);
            this.groupBox10.Controls.Add(this.tbTracerChannel);
            this.groupBox10.Controls.Add(this.label16);
            this.groupBox10.Location = new System.Drawing.Point(21, 53);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(200, 49);
            this.groupBox10.TabIndex = 137;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Channel / Microcore";

            this.tbTracerMicrocore.Location = new System.Drawing.Point(156, 17);
            this.tbTracerMicrocore.Name = "tbTracerMicrocore";
            this.tbTracerMicrocore.ReadOnly = true;
            this.tbTracerMicrocore.Size = new System.Drawing.Size(18, 20);
            this.tbTracerMicrocore.TabIndex = 3;

            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(100, 21);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(54, 13);
            this.label17.TabIndex = 2;
            this.label17.Text = "Microcore";

            this.tbTracerChannel.Location = new System.Drawing.Point(70, 17);
            this.tbTracerChannel.Name = "tbTracerChannel";
            this.tbTracerChannel.ReadOnly = true;
            this.tbTracerChannel.Size = new System.Drawing.Size(18, 20);
            this.tbTracerChannel.TabIndex = 1;

            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(21, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(46, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Channel";

            this.groupBox9.Controls.Add(this.label15);
            this.groupBox9.Controls.Add(this.tbFrequency);
            this.groupBox9.Location = new System.Drawing.Point(21, 353);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(200, 74);
            this.groupBox9.TabIndex = 136;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Internal Sequencer Frequency";

            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(23, 31);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(88, 13);
            this.label15.TabIndex = 1;
            this.label15.Text = "Frequency (MHz)";

            this.tbFrequency.Location = new System.Drawing.Point(117, 27);
            this.tbFrequency.Name = "tbFrequency";
            this.tbFrequency.ReadOnly = true;
            this.tbFrequency.Size = new System.Drawing.Size(57, 20);
            this.tbFrequency.TabIndex = 0;

            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.xoOptionEntryCheck);
            this.groupBox6.Controls.Add(this.ClearAllBtn);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.w2OptionEntryTextHex);
            this.groupBox6.Controls.Add(this.iOptionEntryCheck);
            this.groupBox6.Controls.Add(this.icOptionEntryCombo);
            this.groupBox6.Controls.Add(this.jr1OptionEntryTextHex);
            this.groupBox6.Controls.Add(this.xOptionEntryTextHex);
            this.groupBox6.Controls.Add(this.SaveConfigBtn);
            this.groupBox6.Controls.Add(this.jr2OptionEntryTextHex);
            this.groupBox6.Controls.Add(this.LoadConfigBtn);
            this.groupBox6.Controls.Add(this.w5OptionEntryTextHex);
            this.groupBox6.Controls.Add(this.w1OptionEntryTextHex);
            this.groupBox6.Controls.Add(this.w4OptionEntryTextHex);
            this.groupBox6.Controls.Add(this.w3OptionEntryTextHex);
            this.groupBox6.Location = new System.Drawing.Point(241, 53);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(420, 411);
            this.groupBox6.TabIndex = 135;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Additional Options (All values are hexadecimal)";

            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(23, 299);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(158, 13);
            this.label28.TabIndex = 122;
            this.label28.Text = "Generate extended trace output";

            this.xoOptionEntryCheck.Location = new System.Drawing.Point(219, 294);
            this.xoOptionEntryCheck.Name = "xoOptionEntryCheck";
            this.xoOptionEntryCheck.OptMessage = "The sync for the trace trigger is inside an interrupt routine";
            this.xoOptionEntryCheck.OptName = "xo";
            this.xoOptionEntryCheck.Size = new System.Drawing.Size(60, 25);
            this.xoOptionEntryCheck.TabIndex = 121;
            this.xoOptionEntryCheck.Value = "xo";

            this.ClearAllBtn.Location = new System.Drawing.Point(338, 378);
            this.ClearAllBtn.Name = "ClearAllBtn";
            this.ClearAllBtn.Size = new System.Drawing.Size(75, 25);
            this.ClearAllBtn.TabIndex = 120;
            this.ClearAllBtn.Text = "Clear All";
            this.ClearAllBtn.UseVisualStyleBackColor = true;
            this.ClearAllBtn.Click += new System.EventHandler(this.ClearAllBtn_Click);

            this.label27.Location = new System.Drawing.Point(23, 329);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(183, 26);
            this.label27.TabIndex = 119;
            this.label27.Text = "Sync for the trace trigger is inside an interrupt routine";

            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(23, 269);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(180, 13);
            this.label26.TabIndex = 118;
            this.label26.Text = "Initial value for interrupt configuration";

            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(23, 239);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(167, 13);
            this.label25.TabIndex = 117;
            this.label25.Text = "Initial value of the auxiliary register";

            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(23, 209);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(183, 13);
            this.label24.TabIndex = 116;
            this.label24.Text = "Initial state for destination wait entry 5";

            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(23, 179);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(183, 13);
            this.label23.TabIndex = 115;
            this.label23.Text = "Initial state for destination wait entry 4";

            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(23, 149);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(183, 13);
            this.label22.TabIndex = 114;
            this.label22.Text = "Initial state for destination wait entry 3";

            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(23, 119);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(183, 13);
            this.label21.TabIndex = 113;
            this.label21.Text = "Initial state for destination wait entry 2";

            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(23, 59);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(143, 13);
            this.label20.TabIndex = 112;
            this.label20.Text = "Initial value of jump register 2";

            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(23, 89);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(183, 13);
            this.label19.TabIndex = 111;
            this.label19.Text = "Initial state for destination wait entry 1";

            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(23, 29);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(143, 13);
            this.label18.TabIndex = 110;
            this.label18.Text = "Initial value of jump register 1";

            this.w2OptionEntryTextHex.Format = AsicSimSuite.AsicTracer.IOFormat.Hex;
            this.w2OptionEntryTextHex.Location = new System.Drawing.Point(219, 113);
            this.w2OptionEntryTextHex.Name = "w2OptionEntryTextHex";
            this.w2OptionEntryTextHex.OptMessage = "Specify the initial state for the destination wait entry 2";
            this.w2OptionEntryTextHex.OptName = "w2";
            this.w2OptionEntryTextHex.Size = new System.Drawing.Size(185, 25);
            this.w2OptionEntryTextHex.TabIndex = 102;
            this.w2OptionEntryTextHex.Value = 0;

            this.iOptionEntryCheck.Location = new System.Drawing.Point(219, 325);
            this.iOptionEntryCheck.Name = "iOptionEntryCheck";
            this.iOptionEntryCheck.OptMessage = "The sync for the trace trigger is inside an interrupt routine";
            this.iOptionEntryCheck.OptName = "i";
            this.iOptionEntryCheck.Size = new System.Drawing.Size(60, 25);
            this.iOptionEntryCheck.TabIndex = 92;
            this.iOptionEntryCheck.Value = "i";

            this.icOptionEntryCombo.Location = new System.Drawing.Point(219, 263);
            this.icOptionEntryCombo.Name = "icOptionEntryCombo";
            this.icOptionEntryCombo.OptMessage = "Specify the initial value for the interrupt configuration";
            this.icOptionEntryCombo.OptName = "ic";
            this.icOptionEntryCombo.Size = new System.Drawing.Size(185, 25);
            this.icOptionEntryCombo.TabIndex = 95;
            this.icOptionEntryCombo.Value = "";

            this.jr1OptionEntryTextHex.Format = AsicSimSuite.AsicTracer.IOFormat.Hex;
            this.jr1OptionEntryTextHex.Location = new System.Drawing.Point(219, 23);
            this.jr1OptionEntryTextHex.Name = "jr1OptionEntryTextHex";
            this.jr1OptionEntryTextHex.OptMessage = "Specify the initial value of the jump register 1";
            this.jr1OptionEntryTextHex.OptName = "jr1";
            this.jr1OptionEntryTextHex.Size = new System.Drawing.Size(185, 25);
            this.jr1OptionEntryTextHex.TabIndex = 99;
            this.jr1OptionEntryTextHex.Value = 0;

            this.xOptionEntryTextHex.Format = AsicSimSuite.AsicTracer.IOFormat.Hex;
            this.xOptionEntryTextHex.Location = new System.Drawing.Point(219, 233);
            this.xOptionEntryTextHex.Name = "xOptionEntryTextHex";
            this.xOptionEntryTextHex.OptMessage = "Specify the initial value of the auxiliary register";
            this.xOptionEntryTextHex.OptName = "x";
            this.xOptionEntryTextHex.Size = new System.Drawing.Size(185, 25);
            this.xOptionEntryTextHex.TabIndex = 109;
            this.xOptionEntryTextHex.Value = 0;

            this.SaveConfigBtn.Location = new System.Drawing.Point(223, 378);
            this.SaveConfigBtn.Name = "SaveConfigBtn";
            this.SaveConfigBtn.Size = new System.Drawing.Size(82, 25);
            this.SaveConfigBtn.TabIndex = 85;
            this.SaveConfigBtn.Text = "Save Options";
            this.SaveConfigBtn.UseVisualStyleBackColor = true;
            this.SaveConfigBtn.Click += new System.EventHandler(this.SaveConfigBtn_Click);

            this.jr2OptionEntryTextHex.Format = AsicSimSuite.AsicTracer.IOFormat.Hex;
            this.jr2OptionEntryTextHex.Location = new System.Drawing.Point(219, 53);
            this.jr2OptionEntryTextHex.Name = "jr2OptionEntryTextHex";
            this.jr2OptionEntryTextHex.OptMessage = "Specify the initial value of the jump register 2";
            this.jr2OptionEntryTextHex.OptName = "jr2";
            this.jr2OptionEntryTextHex.Size = new System.Drawing.Size(185, 25);
            this.jr2OptionEntryTextHex.TabIndex = 100;
            this.jr2OptionEntryTextHex.Value = 0;

            this.LoadConfigBtn.Location = new System.Drawing.Point(136, 378);
            this.LoadConfigBtn.Name = "LoadConfigBtn";
            this.LoadConfigBtn.Size = new System.Drawing.Size(82, 25);
            this.LoadConfigBtn.TabIndex = 84;
            this.LoadConfigBtn.Text = "Load Options";
            this.LoadConfigBtn.UseVisualStyleBackColor = true;
            this.LoadConfigBtn.Click += new System.EventHandler(this.LoadConfigBtn_Click);

            this.w5OptionEntryTextHex.Format = AsicSimSuite.AsicTracer.IOFormat.Hex;
            this.w5OptionEntryTextHex.Location = new System.Drawing.Point(219, 203);
            this.w5OptionEntryTextHex.Name = "w5OptionEntryTextHex";
            this.w5OptionEntryTextHex.OptMessage = "Specify the initial state for the destination wait entry 5";
            this.w5OptionEntryTextHex.OptName = "w5";
            this.w5OptionEntryTextHex.Size = new System.Drawing.Size(185, 25);
            this.w5OptionEntryTextHex.TabIndex = 105;
            this.w5OptionEntryTextHex.Value = 0;

            this.w1OptionEntryTextHex.Format = AsicSimSuite.AsicTracer.IOFormat.Hex;
            this.w1OptionEntryTextHex.Location = new System.Drawing.Point(219, 83);
            this.w1OptionEntryTextHex.Name = "w1OptionEntryTextHex";
            this.w1OptionEntryTextHex.OptMessage = "Specify the initial state for the destination wait entry 1";
            this.w1OptionEntryTextHex.OptName = "w1";
        }
    }
}
