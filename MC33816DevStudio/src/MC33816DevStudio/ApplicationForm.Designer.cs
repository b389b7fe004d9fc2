namespace MC33816DevStudio
{
    partial class ApplicationForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationForm));
            this.panelTitle = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnLaunchSpigen = new System.Windows.Forms.Button();
            this.TraceResultsBtn = new System.Windows.Forms.Button();
            this.TracerHelpBtn = new System.Windows.Forms.Button();
            this.TraceBtn = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recentProjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorSchemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.retroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.galmevanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purpleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.codeEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generate33816LoadDataFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setMicrocodeAdressLabelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateCSVFilesForRegistersAndDRAMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setProjectNamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.about33816DeveloperStudioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usersGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generatedMCUCodeExplanationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lineUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabCtrlRegisters = new System.Windows.Forms.TabControl();
            this.tabMicroCode = new System.Windows.Forms.TabPage();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnOpenFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnSaveFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnSaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnSaveAll = new System.Windows.Forms.ToolStripButton();
            this.tabControlMicroCode = new System.Windows.Forms.TabControl();
            this.tabMicroCodeCh1 = new System.Windows.Forms.TabPage();
            this.microCodeTextBox1 = new PscEdit.SyncTextBox();
            this.tabMicroCodeCh2 = new System.Windows.Forms.TabPage();
            this.microCodeTextBox2 = new PscEdit.SyncTextBox();
            this.tabChannel1Reg = new System.Windows.Forms.TabPage();
            this.btnLoadCh1Reg = new System.Windows.Forms.Button();
            this.btnSaveCh1Reg = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ch1CtrlRegSplit = new QualaVio.Psc16BitRegister();
            this.ch1Counter34Prescaler = new QualaVio.Psc16BitRegister();
            this.ch1Seq1IrqStatus = new QualaVio.Psc16BitRegister();
            this.ch1Seq0IrqStatus = new QualaVio.Psc16BitRegister();
            this.ch1SwInterruptRoutineAddr = new QualaVio.Psc16BitRegister();
            this.ch1DriverDisabledRoutineAddr = new QualaVio.Psc16BitRegister();
            this.ch1DiagRoutineAddr = new QualaVio.Psc16BitRegister();
            this.ch1Seq1EntryPoint = new QualaVio.Psc16BitRegister();
            this.ch1Seq0EntryPoint = new QualaVio.Psc16BitRegister();
            this.ch1ChecksumL = new QualaVio.Psc16BitRegister();
            this.ch1ChecksumH = new QualaVio.Psc16BitRegister();
            this.ch1CodeWidth = new QualaVio.Psc16BitRegister();
            this.ch1StatusRegSeq1 = new QualaVio.Psc16BitRegister();
            this.ch1StatusRegSeq0 = new QualaVio.Psc16BitRegister();
            this.ch1StartConfigReg = new QualaVio.Psc16BitRegister();
            this.ch1UnlockWord = new QualaVio.Psc16BitRegister();
            this.ch1CtrlRegSeq1 = new QualaVio.Psc16BitRegister();
            this.ch1CtrlRegSeq0 = new QualaVio.Psc16BitRegister();
            this.ch1FlashEnable = new QualaVio.Psc16BitRegister();
            this.label1 = new System.Windows.Forms.Label();
            this.ch1_flash_enable_bit7 = new QualaVio.CRegisterBitLabel();
            this.tabChannel2Reg = new System.Windows.Forms.TabPage();
            this.btnLoadCh2Reg = new System.Windows.Forms.Button();
            this.btnSaveCh2Reg = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ch2CtrlRegSplit = new QualaVio.Psc16BitRegister();
            this.ch2Counter34Prescaler = new QualaVio.Psc16BitRegister();
            this.ch2Seq1IrqStatus = new QualaVio.Psc16BitRegister();
            this.ch2Seq0IrqStatus = new QualaVio.Psc16BitRegister();
            this.ch2SwInterruptRoutineAddr = new QualaVio.Psc16BitRegister();
            this.ch2DriverDisabledRoutineAddr = new QualaVio.Psc16BitRegister();
            this.ch2DiagRoutineAddr = new QualaVio.Psc16BitRegister();
            this.ch2Seq1EntryPoint = new QualaVio.Psc16BitRegister();
            this.ch2Seq0EntryPoint = new QualaVio.Psc16BitRegister();
            this.ch2ChecksumL = new QualaVio.Psc16BitRegister();
            this.ch2ChecksumH = new QualaVio.Psc16BitRegister();
            this.ch2CodeWidth = new QualaVio.Psc16BitRegister();
            this.ch2StatusRegSeq1 = new QualaVio.Psc16BitRegister();
            this.ch2StatusRegSeq0 = new QualaVio.Psc16BitRegister();
            this.ch2StartConfigReg = new QualaVio.Psc16BitRegister();
            this.ch2UnlockWord = new QualaVio.Psc16BitRegister();
            this.ch2CtrlRegSeq1 = new QualaVio.Psc16BitRegister();
            this.ch2CtrlRegSeq0 = new QualaVio.Psc16BitRegister();
            this.ch2FlashEnable = new QualaVio.Psc16BitRegister();
            this.label4 = new System.Windows.Forms.Label();
            this.tabMainReg = new System.Windows.Forms.TabPage();
            this.btnLoadMainReg = new System.Windows.Forms.Button();
            this.btnSaveMainReg = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.mainTestReg2 = new QualaVio.Psc16BitRegister();
            this.mainTestReg1 = new QualaVio.Psc16BitRegister();
            this.mainBistInterface = new QualaVio.Psc16BitRegister();
            this.mainResetSource = new QualaVio.Psc16BitRegister();
            this.mainIdentifierRevision = new QualaVio.Psc16BitRegister();
            this.mainInterruptRegisterPart1 = new QualaVio.Psc16BitRegister();
            this.mainSpiErrorCode = new QualaVio.Psc16BitRegister();
            this.mainDriverStatus = new QualaVio.Psc16BitRegister();
            this.mainGlobalResetCodePart2 = new QualaVio.Psc16BitRegister();
            this.mainGlobalResetCodePart1 = new QualaVio.Psc16BitRegister();
            this.mainDeviceUnlock = new QualaVio.Psc16BitRegister();
            this.mainResetBehaviour = new QualaVio.Psc16BitRegister();
            this.mainDeviceLock = new QualaVio.Psc16BitRegister();
            this.mainTraceConfig = new QualaVio.Psc16BitRegister();
            this.mainTraceStop = new QualaVio.Psc16BitRegister();
            this.mainTraceStart = new QualaVio.Psc16BitRegister();
            this.mainSpiConfig = new QualaVio.Psc16BitRegister();
            this.mainBackupClockStatus = new QualaVio.Psc16BitRegister();
            this.mainPllConfig = new QualaVio.Psc16BitRegister();
            this.mainDriverConfig = new QualaVio.Psc16BitRegister();
            this.mainOffsetCompensationPrescaler = new QualaVio.Psc16BitRegister();
            this.mainFlagsSource = new QualaVio.Psc16BitRegister();
            this.mainFlagsPolarity = new QualaVio.Psc16BitRegister();
            this.mainFlagsDirection = new QualaVio.Psc16BitRegister();
            this.mainClockPrescaler = new QualaVio.Psc16BitRegister();
            this.label2 = new System.Windows.Forms.Label();
            this.tabIoReg = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.io_meas_func2 = new QualaVio.Psc16BitRegister();
            this.io_meas_func1 = new QualaVio.Psc16BitRegister();
            this.io_batt_result = new QualaVio.Psc16BitRegister();
            this.io_vds_thresholds_ls2 = new QualaVio.Psc16BitRegister();
            this.io_vds_thresholds_ls1 = new QualaVio.Psc16BitRegister();
            this.io_vsrc_thresholds_hs2 = new QualaVio.Psc16BitRegister();
            this.io_vsrc_thresholds_hs1 = new QualaVio.Psc16BitRegister();
            this.io_vds_thresholds_hs2 = new QualaVio.Psc16BitRegister();
            this.io_vds_thresholds_hs1 = new QualaVio.Psc16BitRegister();
            this.io_oa_out2_config = new QualaVio.Psc16BitRegister();
            this.io_oa_out1_config = new QualaVio.Psc16BitRegister();
            this.io_dac_settling_time = new QualaVio.Psc16BitRegister();
            this.io_hs5_ls_act = new QualaVio.Psc16BitRegister();
            this.io_hs34_ls_act = new QualaVio.Psc16BitRegister();
            this.io_hs12_ls_act = new QualaVio.Psc16BitRegister();
            this.io_bootstrap_charged = new QualaVio.Psc16BitRegister();
            this.io_bias_config = new QualaVio.Psc16BitRegister();
            this.io_dac4neg_value = new QualaVio.Psc16BitRegister();
            this.io_dac4h_value = new QualaVio.Psc16BitRegister();
            this.io_dac4l_value = new QualaVio.Psc16BitRegister();
            this.io_dac3_value = new QualaVio.Psc16BitRegister();
            this.io_dac2_value = new QualaVio.Psc16BitRegister();
            this.io_dac1_value = new QualaVio.Psc16BitRegister();
            this.io_boost_filter = new QualaVio.Psc16BitRegister();
            this.io_boost_dac_access = new QualaVio.Psc16BitRegister();
            this.io_boost_dac = new QualaVio.Psc16BitRegister();
            this.io_current_filter4h4neg = new QualaVio.Psc16BitRegister();
            this.io_current_filter34l = new QualaVio.Psc16BitRegister();
            this.io_current_filter12 = new QualaVio.Psc16BitRegister();
            this.io_adc4_result = new QualaVio.Psc16BitRegister();
            this.io_adc3_result = new QualaVio.Psc16BitRegister();
            this.io_adc2_result = new QualaVio.Psc16BitRegister();
            this.io_adc1_result = new QualaVio.Psc16BitRegister();
            this.io_offset_compensation4 = new QualaVio.Psc16BitRegister();
            this.io_offset_compensation3 = new QualaVio.Psc16BitRegister();
            this.io_offset_compensation2 = new QualaVio.Psc16BitRegister();
            this.io_offset_compensation1 = new QualaVio.Psc16BitRegister();
            this.io_ls_slewrate = new QualaVio.Psc16BitRegister();
            this.io_hs_slewrate = new QualaVio.Psc16BitRegister();
            this.io_vds_thresholds_ls_part_2 = new QualaVio.Psc16BitRegister();
            this.io_vds_thresholds_ls_part_1 = new QualaVio.Psc16BitRegister();
            this.io_vsrc_thresholds_hs = new QualaVio.Psc16BitRegister();
            this.io_vds_thresholds_hs = new QualaVio.Psc16BitRegister();
            this.io_cur_block_access_part_2 = new QualaVio.Psc16BitRegister();
            this.io_cur_block_access_part_1 = new QualaVio.Psc16BitRegister();
            this.io_out_acc_seq1_ch2 = new QualaVio.Psc16BitRegister();
            this.io_out_acc_seq0_ch2 = new QualaVio.Psc16BitRegister();
            this.io_out_acc_seq1_ch1 = new QualaVio.Psc16BitRegister();
            this.io_out_acc_seq0_ch1 = new QualaVio.Psc16BitRegister();
            this.io_fbk_sens_seq1_ch2 = new QualaVio.Psc16BitRegister();
            this.io_fbk_sens_seq0_ch2 = new QualaVio.Psc16BitRegister();
            this.io_fbk_sens_seq1_ch1 = new QualaVio.Psc16BitRegister();
            this.io_fbk_sens_seq0_ch1 = new QualaVio.Psc16BitRegister();
            this.btnLoadIoReg = new System.Windows.Forms.Button();
            this.btnSaveIoReg = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.tabDiagReg = new System.Windows.Forms.TabPage();
            this.btnLoadDiagReg = new System.Windows.Forms.Button();
            this.btnSaveDiagReg = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.diag_diagnosis_option = new QualaVio.Psc16BitRegister();
            this.diag_fw_external_request = new QualaVio.Psc16BitRegister();
            this.diag_err_seq1ch2_part2 = new QualaVio.Psc16BitRegister();
            this.diag_err_seq1ch2_part1 = new QualaVio.Psc16BitRegister();
            this.diag_err_seq0ch2_part2 = new QualaVio.Psc16BitRegister();
            this.diag_err_seq0ch2_part1 = new QualaVio.Psc16BitRegister();
            this.diag_err_seq1ch1_part2 = new QualaVio.Psc16BitRegister();
            this.diag_err_seq1ch1_part1 = new QualaVio.Psc16BitRegister();
            this.diag_err_seq0ch1_part2 = new QualaVio.Psc16BitRegister();
            this.diag_err_seq0ch1_part1 = new QualaVio.Psc16BitRegister();
            this.diag_hs5_output_config = new QualaVio.Psc16BitRegister();
            this.diag_hs5_diag_config_2 = new QualaVio.Psc16BitRegister();
            this.diag_hs5_diag_config_1 = new QualaVio.Psc16BitRegister();
            this.diag_hs4_output_config = new QualaVio.Psc16BitRegister();
            this.diag_hs4_diag_config_2 = new QualaVio.Psc16BitRegister();
            this.diag_hs4_diag_config_1 = new QualaVio.Psc16BitRegister();
            this.diag_hs3_output_config = new QualaVio.Psc16BitRegister();
            this.diag_hs3_diag_config_2 = new QualaVio.Psc16BitRegister();
            this.diag_hs3_diag_config_1 = new QualaVio.Psc16BitRegister();
            this.diag_hs2_output_config = new QualaVio.Psc16BitRegister();
            this.diag_hs2_diag_config_2 = new QualaVio.Psc16BitRegister();
            this.diag_hs2_diag_config_1 = new QualaVio.Psc16BitRegister();
            this.diag_hs1_output_config = new QualaVio.Psc16BitRegister();
            this.diag_hs1_diag_config_2 = new QualaVio.Psc16BitRegister();
            this.diag_hs1_diag_config_1 = new QualaVio.Psc16BitRegister();
            this.diag_ls7_output_config = new QualaVio.Psc16BitRegister();
            this.diag_ls6_output_config = new QualaVio.Psc16BitRegister();
            this.diag_ls6_diag_config2 = new QualaVio.Psc16BitRegister();
            this.diag_ls6_diag_config1 = new QualaVio.Psc16BitRegister();
            this.diag_ls5_output_config = new QualaVio.Psc16BitRegister();
            this.diag_ls5_diag_config2 = new QualaVio.Psc16BitRegister();
            this.diag_ls5_diag_config1 = new QualaVio.Psc16BitRegister();
            this.diag_ls4_output_config = new QualaVio.Psc16BitRegister();
            this.diag_ls4_diag_config2 = new QualaVio.Psc16BitRegister();
            this.diag_ls4_diag_config1 = new QualaVio.Psc16BitRegister();
            this.diag_ls3_output_config = new QualaVio.Psc16BitRegister();
            this.diag_ls3_diag_config2 = new QualaVio.Psc16BitRegister();
            this.diag_ls3_diag_config1 = new QualaVio.Psc16BitRegister();
            this.diag_ls2_output_config = new QualaVio.Psc16BitRegister();
            this.diag_ls2_diag_config2 = new QualaVio.Psc16BitRegister();
            this.diag_ls2_diag_config1 = new QualaVio.Psc16BitRegister();
            this.diag_ls1_output_config = new QualaVio.Psc16BitRegister();
            this.diag_ls1_diag_config2 = new QualaVio.Psc16BitRegister();
            this.diag_ls1_diag_config1 = new QualaVio.Psc16BitRegister();
            this.label7 = new System.Windows.Forms.Label();
            this.tabDRAM1 = new System.Windows.Forms.TabPage();
            this.dramBlockControl1 = new DramBlockControl();
            this.tabDRAM2 = new System.Windows.Forms.TabPage();
            this.dramBlockControl2 = new DramBlockControl();
            this.tabTools = new System.Windows.Forms.TabPage();
            this.StatusLabel = new System.Windows.Forms.TextBox();
            this.StatusStatic = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label154 = new System.Windows.Forms.Label();
            this.label155 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.radio_boost_filter_type_decrease = new System.Windows.Forms.RadioButton();
            this.radio_boost_filter_type_reset = new System.Windows.Forms.RadioButton();
            this.label156 = new System.Windows.Forms.Label();
            this.combo_boost_filter_ck = new System.Windows.Forms.ComboBox();
            this.textBox_boost_filter_time = new System.Windows.Forms.TextBox();
            this.label157 = new System.Windows.Forms.Label();
            this.label158 = new System.Windows.Forms.Label();
            this.label159 = new System.Windows.Forms.Label();
            this.textBox_boost_filter_Length = new System.Windows.Forms.TextBox();
            this.button_boost_filter_apply = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label160 = new System.Windows.Forms.Label();
            this.combo_filter_ck = new System.Windows.Forms.ComboBox();
            this.label161 = new System.Windows.Forms.Label();
            this.button_apply_current_filter = new System.Windows.Forms.Button();
            this.textBox_filter_length = new System.Windows.Forms.TextBox();
            this.label162 = new System.Windows.Forms.Label();
            this.label164 = new System.Windows.Forms.Label();
            this.textBox_filter_time = new System.Windows.Forms.TextBox();
            this.label166 = new System.Windows.Forms.Label();
            this.label167 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.radio_filter_4Neg = new System.Windows.Forms.RadioButton();
            this.radio_filter_4H = new System.Windows.Forms.RadioButton();
            this.radio_filter_4L = new System.Windows.Forms.RadioButton();
            this.radio_filter_3 = new System.Windows.Forms.RadioButton();
            this.radio_filter_2 = new System.Windows.Forms.RadioButton();
            this.radio_filter_1 = new System.Windows.Forms.RadioButton();
            this.label168 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.radio_filter_type_decrease = new System.Windows.Forms.RadioButton();
            this.radio_filter_type_reset = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radio_vbat_uv_mode = new System.Windows.Forms.RadioButton();
            this.radio_vboost_mode = new System.Windows.Forms.RadioButton();
            this.button_apply_vboost = new System.Windows.Forms.Button();
            this.label2696 = new System.Windows.Forms.Label();
            this.text_vboost_threshold = new System.Windows.Forms.TextBox();
            this.label2697 = new System.Windows.Forms.Label();
            this.label2701 = new System.Windows.Forms.Label();
            this.text_DAC_vboost = new System.Windows.Forms.TextBox();
            this.label2702 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.text_DAC_oc_hex = new System.Windows.Forms.TextBox();
            this.label2703 = new System.Windows.Forms.Label();
            this.label2704 = new System.Windows.Forms.Label();
            this.text_threshold_oc = new System.Windows.Forms.TextBox();
            this.label2709 = new System.Windows.Forms.Label();
            this.text_DAC_oc = new System.Windows.Forms.TextBox();
            this.label2710 = new System.Windows.Forms.Label();
            this.combo_current_oc_gain = new System.Windows.Forms.ComboBox();
            this.label2711 = new System.Windows.Forms.Label();
            this.label2712 = new System.Windows.Forms.Label();
            this.text_shunt_booster_oc = new System.Windows.Forms.TextBox();
            this.label2713 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2691 = new System.Windows.Forms.Label();
            this.textBox_timer_val = new System.Windows.Forms.TextBox();
            this.label2689 = new System.Windows.Forms.Label();
            this.radio_ms = new System.Windows.Forms.RadioButton();
            this.radio_us = new System.Windows.Forms.RadioButton();
            this.textBox_period = new System.Windows.Forms.TextBox();
            this.label2690 = new System.Windows.Forms.Label();
            this.label2687 = new System.Windows.Forms.Label();
            this.textBox_clk = new System.Windows.Forms.TextBox();
            this.label2688 = new System.Windows.Forms.Label();
            this.label2686 = new System.Windows.Forms.Label();
            this.label2684 = new System.Windows.Forms.Label();
            this.label2682 = new System.Windows.Forms.Label();
            this.textBox_ck_per = new System.Windows.Forms.TextBox();
            this.textBox_clk_divider = new System.Windows.Forms.TextBox();
            this.label2683 = new System.Windows.Forms.Label();
            this.label2685 = new System.Windows.Forms.Label();
            this.combo_pll_factor = new System.Windows.Forms.ComboBox();
            this.label2681 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_curr_dac_hex = new System.Windows.Forms.TextBox();
            this.label2680 = new System.Windows.Forms.Label();
            this.label2679 = new System.Windows.Forms.Label();
            this.textBox_curr_thresh = new System.Windows.Forms.TextBox();
            this.label2674 = new System.Windows.Forms.Label();
            this.textBox_curr_dac = new System.Windows.Forms.TextBox();
            this.label2675 = new System.Windows.Forms.Label();
            this.combo_current_gain = new System.Windows.Forms.ComboBox();
            this.label2673 = new System.Windows.Forms.Label();
            this.label2671 = new System.Windows.Forms.Label();
            this.textBox_Rshunt = new System.Windows.Forms.TextBox();
            this.label2670 = new System.Windows.Forms.Label();
            this.tabTracer = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.tbTracerMicrocore = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbTracerChannel = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbFrequency = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.xoOptionEntryCheck = new AsicSimSuite.AsicTracer.OptionEntryCheck();
            this.ClearAllBtn = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.w2OptionEntryTextHex = new AsicSimSuite.AsicTracer.OptionEntryTextHex();
            this.iOptionEntryCheck = new AsicSimSuite.AsicTracer.OptionEntryCheck();
            this.icOptionEntryCombo = new AsicSimSuite.AsicTracer.OptionEntryCombo();
            this.jr1OptionEntryTextHex = new AsicSimSuite.AsicTracer.OptionEntryTextHex();
            this.xOptionEntryTextHex = new AsicSimSuite.AsicTracer.OptionEntryTextHex();
            this.SaveConfigBtn = new System.Windows.Forms.Button();
            this.jr2OptionEntryTextHex = new AsicSimSuite.AsicTracer.OptionEntryTextHex();
            this.LoadConfigBtn = new System.Windows.Forms.Button();
            this.w5OptionEntryTextHex = new AsicSimSuite.AsicTracer.OptionEntryTextHex();
            this.w1OptionEntryTextHex = new AsicSimSuite.AsicTracer.OptionEntryTextHex();
            this.w4OptionEntryTextHex = new AsicSimSuite.AsicTracer.OptionEntryTextHex();
            this.w3OptionEntryTextHex = new AsicSimSuite.AsicTracer.OptionEntryTextHex();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbEntryPointAddress = new System.Windows.Forms.TextBox();
            this.tbDriverDisabledAddress = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbTraceStartAddress = new System.Windows.Forms.TextBox();
            this.tbDiagIsrAddress = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbTraceStopAddress = new System.Windows.Forms.TextBox();
            this.tbSoftwareIsrAddress = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.syntaxTextBox = new System.Windows.Forms.RichTextBox();
            this.textBoxBuildOutput = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnBuild = new System.Windows.Forms.Button();
            this.syntaxBoxLabel = new System.Windows.Forms.Label();
            this.tracerUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.btnCommentCode = new System.Windows.Forms.ToolStripButton();
            this.btnUncommentCode = new System.Windows.Forms.ToolStripButton();
            this.panelTitle.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabCtrlRegisters.SuspendLayout();
            this.tabMicroCode.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControlMicroCode.SuspendLayout();
            this.tabMicroCodeCh1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.microCodeTextBox1)).BeginInit();
            this.tabMicroCodeCh2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.microCodeTextBox2)).BeginInit();
            this.tabChannel1Reg.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabChannel2Reg.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabMainReg.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabIoReg.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabDiagReg.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabDRAM1.SuspendLayout();
            this.tabDRAM2.SuspendLayout();
            this.tabTools.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabTracer.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTitle.BackColor = System.Drawing.Color.Black;
            this.panelTitle.Controls.Add(this.labelTitle);
            this.panelTitle.Location = new System.Drawing.Point(1, 27);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(1083, 43);
            this.panelTitle.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.GreenYellow;
            this.labelTitle.Location = new System.Drawing.Point(10, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(346, 31);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = cstrAppTitle;
            // 
            // btnLaunchSpigen
            // 
            this.btnLaunchSpigen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnLaunchSpigen.Location = new System.Drawing.Point(137, 356);
            this.btnLaunchSpigen.Name = "btnLaunchSpigen";
            this.btnLaunchSpigen.Size = new System.Drawing.Size(92, 23);
            this.btnLaunchSpigen.TabIndex = 10;
            this.btnLaunchSpigen.Text = "Launch SPIGen";
            this.toolTip1.SetToolTip(this.btnLaunchSpigen, "Click to run the SPIGen application");
            this.btnLaunchSpigen.UseVisualStyleBackColor = true;
            this.btnLaunchSpigen.Click += new System.EventHandler(this.btnLaunchSpigen_Click);
            // 
            // TraceResultsBtn
            // 
            this.TraceResultsBtn.Location = new System.Drawing.Point(464, 474);
            this.TraceResultsBtn.Name = "TraceResultsBtn";
            this.TraceResultsBtn.Size = new System.Drawing.Size(82, 25);
            this.TraceResultsBtn.TabIndex = 138;
            this.TraceResultsBtn.Text = "Trace Results";
            this.toolTip1.SetToolTip(this.TraceResultsBtn, "Open the Tracer results folder");
            this.TraceResultsBtn.UseVisualStyleBackColor = true;
            this.TraceResultsBtn.Click += new System.EventHandler(this.TraceResultsBtn_Click);
            // 
            // TracerHelpBtn
            // 
            this.TracerHelpBtn.Location = new System.Drawing.Point(579, 474);
            this.TracerHelpBtn.Name = "TracerHelpBtn";
            this.TracerHelpBtn.Size = new System.Drawing.Size(75, 25);
            this.TracerHelpBtn.TabIndex = 132;
            this.TracerHelpBtn.Text = "Help";
            this.toolTip1.SetToolTip(this.TracerHelpBtn, "Display Tracer help");
            this.TracerHelpBtn.UseVisualStyleBackColor = true;
            this.TracerHelpBtn.Click += new System.EventHandler(this.TracerHelpBtn_Click);
            // 
            // TraceBtn
            // 
            this.TraceBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.TraceBtn.Location = new System.Drawing.Point(377, 474);
            this.TraceBtn.Name = "TraceBtn";
            this.TraceBtn.Size = new System.Drawing.Size(82, 25);
            this.TraceBtn.TabIndex = 131;
            this.TraceBtn.Text = "Trace";
            this.toolTip1.SetToolTip(this.TraceBtn, "Start a Trace");
            this.TraceBtn.UseVisualStyleBackColor = true;
            this.TraceBtn.Click += new System.EventHandler(this.TraceBtn_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1084, 24);
            this.menuStrip1.TabIndex = 9;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProjectToolStripMenuItem,
            this.openProjectToolStripMenuItem,
            this.recentProjectsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newProjectToolStripMenuItem
            // 
            this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
            this.newProjectToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.newProjectToolStripMenuItem.Text = "New Project";
            this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.newProjectToolStripMenuItem_Click);
            // 
            // openProjectToolStripMenuItem
            // 
            this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            this.openProjectToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.openProjectToolStripMenuItem.Text = "Open Project";
            this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.openProjectToolStripMenuItem_Click);
            // 
            // recentProjectsToolStripMenuItem
            // 
            this.recentProjectsToolStripMenuItem.Name = "recentProjectsToolStripMenuItem";
            this.recentProjectsToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.recentProjectsToolStripMenuItem.Text = "Recent Projects";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.colorSchemeToolStripMenuItem,
            this.codeEditorToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // colorSchemeToolStripMenuItem
            // 
            this.colorSchemeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.normalToolStripMenuItem,
            this.retroToolStripMenuItem,
            this.galmevanToolStripMenuItem,
            this.purpleToolStripMenuItem});
            this.colorSchemeToolStripMenuItem.Name = "colorSchemeToolStripMenuItem";
            this.colorSchemeToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.colorSchemeToolStripMenuItem.Text = "Color Scheme";
            // 
            // normalToolStripMenuItem
            // 
            this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
            this.normalToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.normalToolStripMenuItem.Text = "Default";
            this.normalToolStripMenuItem.Click += new System.EventHandler(this.normalToolStripMenuItem_Click);
            // 
            // retroToolStripMenuItem
            // 
            this.retroToolStripMenuItem.Name = "retroToolStripMenuItem";
            this.retroToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.retroToolStripMenuItem.Text = "Retro";
            this.retroToolStripMenuItem.Click += new System.EventHandler(this.retroToolStripMenuItem_Click);
            // 
            // galmevanToolStripMenuItem
            // 
            this.galmevanToolStripMenuItem.Name = "galmevanToolStripMenuItem";
            this.galmevanToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.galmevanToolStripMenuItem.Text = "OBSARIA";
            this.galmevanToolStripMenuItem.Click += new System.EventHandler(this.obsariaToolStripMenuItem_Click);
            // 
            // purpleToolStripMenuItem
            // 
            this.purpleToolStripMenuItem.Name = "purpleToolStripMenuItem";
            this.purpleToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.purpleToolStripMenuItem.Text = "Night";
            this.purpleToolStripMenuItem.Click += new System.EventHandler(this.purpleToolStripMenuItem_Click);
            // 
            // codeEditorToolStripMenuItem
            // 
            this.codeEditorToolStripMenuItem.Name = "codeEditorToolStripMenuItem";
            this.codeEditorToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.codeEditorToolStripMenuItem.Text = "Code Editor ...";
            this.codeEditorToolStripMenuItem.Click += new System.EventHandler(this.codeEditorToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generate33816LoadDataFileToolStripMenuItem,
            this.setMicrocodeAdressLabelsToolStripMenuItem,
            this.generateCSVFilesForRegistersAndDRAMToolStripMenuItem,
            this.setProjectNamesToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // generate33816LoadDataFileToolStripMenuItem
            // 
            this.generate33816LoadDataFileToolStripMenuItem.Name = "generate33816LoadDataFileToolStripMenuItem";
            this.generate33816LoadDataFileToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.generate33816LoadDataFileToolStripMenuItem.Text = "&Generate MCU Code to Load MC33816";
            this.generate33816LoadDataFileToolStripMenuItem.Click += new System.EventHandler(this.generate33816LoadDataFileToolStripMenuItem_Click);
            // 
            // setMicrocodeAdressLabelsToolStripMenuItem
            // 
            this.setMicrocodeAdressLabelsToolStripMenuItem.Name = "setMicrocodeAdressLabelsToolStripMenuItem";
            this.setMicrocodeAdressLabelsToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.setMicrocodeAdressLabelsToolStripMenuItem.Text = "&Set Microcode Address Labels";
            this.setMicrocodeAdressLabelsToolStripMenuItem.Click += new System.EventHandler(this.setMicrocodeAdressLabelsToolStripMenuItem_Click);
            // 
            // generateCSVFilesForRegistersAndDRAMToolStripMenuItem
            // 
            this.generateCSVFilesForRegistersAndDRAMToolStripMenuItem.Name = "generateCSVFilesForRegistersAndDRAMToolStripMenuItem";
            this.generateCSVFilesForRegistersAndDRAMToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.generateCSVFilesForRegistersAndDRAMToolStripMenuItem.Text = "Generate &CSV Files for Registers and DRAM";
            this.generateCSVFilesForRegistersAndDRAMToolStripMenuItem.Click += new System.EventHandler(this.generateCSVFilesForRegistersAndDRAMToolStripMenuItem_Click);
            // 
            // setProjectNamesToolStripMenuItem
            // 
            this.setProjectNamesToolStripMenuItem.Name = "setProjectNamesToolStripMenuItem";
            this.setProjectNamesToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.setProjectNamesToolStripMenuItem.Text = "Set &Project and File Names";
            this.setProjectNamesToolStripMenuItem.Click += new System.EventHandler(this.setProjectNamesToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.about33816DeveloperStudioToolStripMenuItem,
            this.usersGuideToolStripMenuItem,
            this.generatedMCUCodeExplanationToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // about33816DeveloperStudioToolStripMenuItem
            // 
            this.about33816DeveloperStudioToolStripMenuItem.Name = "about33816DeveloperStudioToolStripMenuItem";
            this.about33816DeveloperStudioToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.about33816DeveloperStudioToolStripMenuItem.Text = "&About MC33816 Developer Studio";
            this.about33816DeveloperStudioToolStripMenuItem.Click += new System.EventHandler(this.about33816DeveloperStudioToolStripMenuItem_Click);
            // 
            // usersGuideToolStripMenuItem
            // 
            this.usersGuideToolStripMenuItem.Name = "usersGuideToolStripMenuItem";
            this.usersGuideToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.usersGuideToolStripMenuItem.Text = "&User\'s Guide";
            this.usersGuideToolStripMenuItem.Click += new System.EventHandler(this.usersGuideToolStripMenuItem_Click);
            // 
            // generatedMCUCodeExplanationToolStripMenuItem
            // 
            this.generatedMCUCodeExplanationToolStripMenuItem.Name = "generatedMCUCodeExplanationToolStripMenuItem";
            this.generatedMCUCodeExplanationToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.generatedMCUCodeExplanationToolStripMenuItem.Text = "Generated MCU Code Explanation";
            this.generatedMCUCodeExplanationToolStripMenuItem.Click += new System.EventHandler(this.generatedMCUCodeExplanationToolStripMenuItem_Click);
            // 
            // lineUpdateTimer
            // 
            this.lineUpdateTimer.Interval = 500;
            this.lineUpdateTimer.Tick += new System.EventHandler(this.lineUpdateTimer_Tick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Location = new System.Drawing.Point(1, 67);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabCtrlRegisters);
            this.splitContainer1.Panel1MinSize = 725;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.syntaxBoxLabel);
            this.splitContainer1.Panel2MinSize = 350;
            this.splitContainer1.Size = new System.Drawing.Size(1083, 774);
            this.splitContainer1.SplitterDistance = 725;
            this.splitContainer1.TabIndex = 12;
            // 
            // tabCtrlRegisters
            // 
            this.tabCtrlRegisters.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabCtrlRegisters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtrlRegisters.Controls.Add(this.tabMicroCode);
            this.tabCtrlRegisters.Controls.Add(this.tabChannel1Reg);
            this.tabCtrlRegisters.Controls.Add(this.tabChannel2Reg);
            this.tabCtrlRegisters.Controls.Add(this.tabMainReg);
            this.tabCtrlRegisters.Controls.Add(this.tabIoReg);
            this.tabCtrlRegisters.Controls.Add(this.tabDiagReg);
            this.tabCtrlRegisters.Controls.Add(this.tabDRAM1);
            this.tabCtrlRegisters.Controls.Add(this.tabDRAM2);
            this.tabCtrlRegisters.Controls.Add(this.tabTools);
            this.tabCtrlRegisters.Controls.Add(this.tabTracer);
            this.tabCtrlRegisters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabCtrlRegisters.HotTrack = true;
            this.tabCtrlRegisters.Location = new System.Drawing.Point(3, 5);
            this.tabCtrlRegisters.Multiline = true;
            this.tabCtrlRegisters.Name = "tabCtrlRegisters";
            this.tabCtrlRegisters.SelectedIndex = 0;
            this.tabCtrlRegisters.ShowToolTips = true;
            this.tabCtrlRegisters.Size = new System.Drawing.Size(715, 764);
            this.tabCtrlRegisters.TabIndex = 1;
            this.tabCtrlRegisters.SelectedIndexChanged += new System.EventHandler(this.tabReg_SelectedIndexChanged);
            // 
            // tabMicroCode
            // 
            this.tabMicroCode.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tabMicroCode.Controls.Add(this.toolStrip1);
            this.tabMicroCode.Controls.Add(this.tabControlMicroCode);
            this.tabMicroCode.Location = new System.Drawing.Point(4, 4);
            this.tabMicroCode.Name = "tabMicroCode";
            this.tabMicroCode.Padding = new System.Windows.Forms.Padding(3);
            this.tabMicroCode.Size = new System.Drawing.Size(707, 738);
            this.tabMicroCode.TabIndex = 11;
            this.tabMicroCode.Text = "MicroCode";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnOpenFile,
            this.toolStripBtnSaveFile,
            this.toolStripBtnSaveAs,
            this.toolStripBtnSaveAll,
            this.btnCommentCode,
            this.btnUncommentCode});
            this.toolStrip1.Location = new System.Drawing.Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(701, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripBtnOpenFile
            // 
            this.toolStripBtnOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnOpenFile.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnOpenFile.Image")));
            this.toolStripBtnOpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnOpenFile.Name = "toolStripBtnOpenFile";
            this.toolStripBtnOpenFile.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnOpenFile.Text = "toolStripButton1";
            this.toolStripBtnOpenFile.ToolTipText = "Open File";
            this.toolStripBtnOpenFile.Click += new System.EventHandler(this.toolStripBtnOpenFile_Click);
            // 
            // toolStripBtnSaveFile
            // 
            this.toolStripBtnSaveFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnSaveFile.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnSaveFile.Image")));
            this.toolStripBtnSaveFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnSaveFile.Name = "toolStripBtnSaveFile";
            this.toolStripBtnSaveFile.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnSaveFile.Text = "toolStripButton2";
            this.toolStripBtnSaveFile.ToolTipText = "Save File";
            this.toolStripBtnSaveFile.Click += new System.EventHandler(this.toolStripBtnSaveFile_Click);
            // 
            // toolStripBtnSaveAs
            // 
            this.toolStripBtnSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnSaveAs.Image")));
            this.toolStripBtnSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnSaveAs.Name = "toolStripBtnSaveAs";
            this.toolStripBtnSaveAs.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnSaveAs.Text = "toolStripButton1";
            this.toolStripBtnSaveAs.ToolTipText = "Save As";
            this.toolStripBtnSaveAs.Click += new System.EventHandler(this.toolStripBtnSaveAs_Click);
            // 
            // toolStripBtnSaveAll
            // 
            this.toolStripBtnSaveAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnSaveAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnSaveAll.Image")));
            this.toolStripBtnSaveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnSaveAll.Name = "toolStripBtnSaveAll";
            this.toolStripBtnSaveAll.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnSaveAll.Text = "toolStripButton1";
            this.toolStripBtnSaveAll.ToolTipText = "Save All";
            this.toolStripBtnSaveAll.Click += new System.EventHandler(this.toolStripBtnSaveAll_Click);
            // 
            // tabControlMicroCode
            // 
            this.tabControlMicroCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlMicroCode.Controls.Add(this.tabMicroCodeCh1);
            this.tabControlMicroCode.Controls.Add(this.tabMicroCodeCh2);
            this.tabControlMicroCode.Location = new System.Drawing.Point(5, 29);
            this.tabControlMicroCode.Name = "tabControlMicroCode";
            this.tabControlMicroCode.SelectedIndex = 0;
            this.tabControlMicroCode.Size = new System.Drawing.Size(696, 707);
            this.tabControlMicroCode.TabIndex = 0;
            // 
            // tabMicroCodeCh1
            // 
            this.tabMicroCodeCh1.Controls.Add(this.microCodeTextBox1);
            this.tabMicroCodeCh1.Location = new System.Drawing.Point(4, 22);
            this.tabMicroCodeCh1.Name = "tabMicroCodeCh1";
            this.tabMicroCodeCh1.Padding = new System.Windows.Forms.Padding(3);
            this.tabMicroCodeCh1.Size = new System.Drawing.Size(688, 681);
            this.tabMicroCodeCh1.TabIndex = 0;
            this.tabMicroCodeCh1.Text = "Channel 1";
            this.tabMicroCodeCh1.UseVisualStyleBackColor = true;
            // 
            // microCodeTextBox1
            // 
            this.microCodeTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.microCodeTextBox1.ArgumentNamesRegEx = null;
            this.microCodeTextBox1.AutoCompleteBracketsList = new char[] {
        '(',
        ')',
        '{',
        '}',
        '[',
        ']',
        '\"',
        '\"',
        '\'',
        '\''};
            this.microCodeTextBox1.AutoScrollMinSize = new System.Drawing.Size(67, 13);
            this.microCodeTextBox1.BackBrush = null;
            this.microCodeTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.microCodeTextBox1.CharHeight = 13;
            this.microCodeTextBox1.CharWidth = 7;
            this.microCodeTextBox1.CodeLineNumbers = null;
            this.microCodeTextBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.microCodeTextBox1.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.microCodeTextBox1.Font = new System.Drawing.Font("Courier New", 9F);
            this.microCodeTextBox1.InstructionsNameRegEx = null;
            this.microCodeTextBox1.IsReplaceMode = false;
            this.microCodeTextBox1.Location = new System.Drawing.Point(-1, 1);
            this.microCodeTextBox1.Name = "microCodeTextBox1";
            this.microCodeTextBox1.Paddings = new System.Windows.Forms.Padding(0);
            this.microCodeTextBox1.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.microCodeTextBox1.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("microCodeTextBox1.ServiceColors")));
            this.microCodeTextBox1.Size = new System.Drawing.Size(691, 681);
            this.microCodeTextBox1.TabIndex = 0;
            this.microCodeTextBox1.Zoom = 100;
            // 
            // tabMicroCodeCh2
            // 
            this.tabMicroCodeCh2.Controls.Add(this.microCodeTextBox2);
            this.tabMicroCodeCh2.Location = new System.Drawing.Point(4, 22);
            this.tabMicroCodeCh2.Name = "tabMicroCodeCh2";
            this.tabMicroCodeCh2.Padding = new System.Windows.Forms.Padding(3);
            this.tabMicroCodeCh2.Size = new System.Drawing.Size(688, 681);
            this.tabMicroCodeCh2.TabIndex = 1;
            this.tabMicroCodeCh2.Text = "Channel 2";
            this.tabMicroCodeCh2.UseVisualStyleBackColor = true;
            // 
            // microCodeTextBox2
            // 
            this.microCodeTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.microCodeTextBox2.ArgumentNamesRegEx = null;
            this.microCodeTextBox2.AutoCompleteBracketsList = new char[] {
        '(',
        ')',
        '{',
        '}',
        '[',
        ']',
        '\"',
        '\"',
        '\'',
        '\''};
            this.microCodeTextBox2.AutoScrollMinSize = new System.Drawing.Size(67, 13);
            this.microCodeTextBox2.BackBrush = null;
            this.microCodeTextBox2.BackColor = System.Drawing.SystemColors.Window;
            this.microCodeTextBox2.CharHeight = 13;
            this.microCodeTextBox2.CharWidth = 7;
            this.microCodeTextBox2.CodeLineNumbers = null;
            this.microCodeTextBox2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.microCodeTextBox2.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.microCodeTextBox2.Font = new System.Drawing.Font("Courier New", 9F);
            this.microCodeTextBox2.InstructionsNameRegEx = null;
            this.microCodeTextBox2.IsReplaceMode = false;
            this.microCodeTextBox2.Location = new System.Drawing.Point(-1, 1);
            this.microCodeTextBox2.Name = "microCodeTextBox2";
            this.microCodeTextBox2.Paddings = new System.Windows.Forms.Padding(0);
            this.microCodeTextBox2.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.microCodeTextBox2.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("microCodeTextBox2.ServiceColors")));
            this.microCodeTextBox2.Size = new System.Drawing.Size(691, 681);
            this.microCodeTextBox2.TabIndex = 1;
            this.microCodeTextBox2.Zoom = 100;
            // 
            // tabChannel1Reg
            // 
            this.tabChannel1Reg.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tabChannel1Reg.Controls.Add(this.btnLoadCh1Reg);
            this.tabChannel1Reg.Controls.Add(this.btnSaveCh1Reg);
            this.tabChannel1Reg.Controls.Add(this.panel1);
            this.tabChannel1Reg.Controls.Add(this.label1);
            this.tabChannel1Reg.Controls.Add(this.ch1_flash_enable_bit7);
            this.tabChannel1Reg.Location = new System.Drawing.Point(4, 4);
            this.tabChannel1Reg.Name = "tabChannel1Reg";
            this.tabChannel1Reg.Padding = new System.Windows.Forms.Padding(3);
            this.tabChannel1Reg.Size = new System.Drawing.Size(707, 738);
            this.tabChannel1Reg.TabIndex = 1;
            this.tabChannel1Reg.Text = "Channel 1";
            this.tabChannel1Reg.ToolTipText = "Channel 1 Register Configuration";
            // 
            // btnLoadCh1Reg
            // 
            this.btnLoadCh1Reg.Location = new System.Drawing.Point(596, 13);
            this.btnLoadCh1Reg.Name = "btnLoadCh1Reg";
            this.btnLoadCh1Reg.Size = new System.Drawing.Size(75, 23);
            this.btnLoadCh1Reg.TabIndex = 4;
            this.btnLoadCh1Reg.Text = "Load";
            this.btnLoadCh1Reg.UseVisualStyleBackColor = true;
            this.btnLoadCh1Reg.Click += new System.EventHandler(this.btnLoadCh1Reg_Click);
            // 
            // btnSaveCh1Reg
            // 
            this.btnSaveCh1Reg.Location = new System.Drawing.Point(517, 13);
            this.btnSaveCh1Reg.Name = "btnSaveCh1Reg";
            this.btnSaveCh1Reg.Size = new System.Drawing.Size(75, 23);
            this.btnSaveCh1Reg.TabIndex = 3;
            this.btnSaveCh1Reg.Text = "Save";
            this.btnSaveCh1Reg.UseVisualStyleBackColor = true;
            this.btnSaveCh1Reg.Click += new System.EventHandler(this.btnSaveCh1Reg_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ch1CtrlRegSplit);
            this.panel1.Controls.Add(this.ch1Counter34Prescaler);
            this.panel1.Controls.Add(this.ch1Seq1IrqStatus);
            this.panel1.Controls.Add(this.ch1Seq0IrqStatus);
            this.panel1.Controls.Add(this.ch1SwInterruptRoutineAddr);
            this.panel1.Controls.Add(this.ch1DriverDisabledRoutineAddr);
            this.panel1.Controls.Add(this.ch1DiagRoutineAddr);
            this.panel1.Controls.Add(this.ch1Seq1EntryPoint);
            this.panel1.Controls.Add(this.ch1Seq0EntryPoint);
            this.panel1.Controls.Add(this.ch1ChecksumL);
            this.panel1.Controls.Add(this.ch1ChecksumH);
            this.panel1.Controls.Add(this.ch1CodeWidth);
            this.panel1.Controls.Add(this.ch1StatusRegSeq1);
            this.panel1.Controls.Add(this.ch1StatusRegSeq0);
            this.panel1.Controls.Add(this.ch1StartConfigReg);
            this.panel1.Controls.Add(this.ch1UnlockWord);
            this.panel1.Controls.Add(this.ch1CtrlRegSeq1);
            this.panel1.Controls.Add(this.ch1CtrlRegSeq0);
            this.panel1.Controls.Add(this.ch1FlashEnable);
            this.panel1.Location = new System.Drawing.Point(0, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(707, 690);
            this.panel1.TabIndex = 2;
            // 
            // ch1CtrlRegSplit
            // 
            this.ch1CtrlRegSplit.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ch1CtrlRegSplit.Bit00Enabled = true;
            this.ch1CtrlRegSplit.Bit00Label = "0";
            this.ch1CtrlRegSplit.Bit00State = ((byte)(0));
            this.ch1CtrlRegSplit.Bit00ToolTip = "Bit 0";
            this.ch1CtrlRegSplit.Bit01Enabled = true;
            this.ch1CtrlRegSplit.Bit01Label = "1";
            this.ch1CtrlRegSplit.Bit01State = ((byte)(0));
            this.ch1CtrlRegSplit.Bit01ToolTip = "Bit 1";
            this.ch1CtrlRegSplit.Bit02Enabled = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
            this.InitializeComponentPart8();
            this.InitializeComponentPart9();
            this.InitializeComponentPart10();
            this.InitializeComponentPart11();
            this.InitializeComponentPart12();
            this.InitializeComponentPart13();
            this.InitializeComponentPart14();
            this.InitializeComponentPart15();
        }
    }
}
