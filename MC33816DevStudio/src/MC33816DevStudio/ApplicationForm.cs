/*
 * Holds the fields and constants of the MC33816 Developer Studio main form; there are no methods
 * here. Project-level strings hold the project, source, DRAM and editor paths. Static register and
 * DRAM path constants start with a directory separator and are concatenated onto a project
 * directory. Each of the five register groups (main, channel 1, channel 2, IO, diagnostics) has a
 * .bin path, a .hex path, an unsaved flag, a load and save button pair, a tab page and its own
 * Psc16BitRegister controls. Each of the two microcode channels has its own source path, label
 * list, auto-complete menu and editor text box, and the rest of the fields hold tracer settings
 * and designer controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QualaVio;
using Ookii.Dialogs;
using AsicSimSuite;
using AsicSimSuite.AsicSimulator;



namespace MC33816DevStudio
{
    /// <summary>
    /// Application form for MC33816 Developer Studio
    /// </summary>
    public partial class ApplicationForm : Form
    {
        // String memebers
        private bool m_bProjectDirSet = false;
        /// <summary>
        /// Per-channel flags that record whether a source file has been set. Like m_bProjectDirSet,
        /// they start false, so anything reading them sees "not set" until an assignment happens.
        /// </summary>
        private bool m_bCh1SourceFileSet = false;
        private bool m_bCh2SourceFileSet = false;
        /// <summary>
        /// The public path and name strings start as "" rather than null. Calling string members
        /// such as Length or Trim on them before a project is loaded therefore does not throw.
        /// </summary>
        public string m_strOutput = "";
        /// <summary>
        /// A channel's source path and source file are kept as separate strings. The constants
        /// cstrCh1SourceDir/cstrCh1SourceFile and cstrCh2SourceDir/cstrCh2SourceFile hold names of
        /// the same two kinds.
        /// </summary>
        public string m_strCh1SourcePath = "";
        public string m_strCh2SourcePath = "";
        public string m_strCh1SourceFile = "";
        public string m_strCh2SourceFile = "";
        /// <summary>
        /// These are writable per-form DRAM paths, separate from the static cstrDram1Path and
        /// cstrDram2Path suffixes further down. Assigning one leaves the static suffix unchanged.
        /// </summary>
        public string m_strDram1Path = "";
        public string m_strDram2Path = "";
        public string m_strEditorPath = "";
        public string m_strProjectName = "";
        public string m_strProjectFileName = "";
        // Spigen name
        private string m_strSpigenFileName = "";

        /// <summary>
        /// Sixteen '0' characters, the same count as the bit15..bit0 columns in cstrRegCsvHeader
        /// and the width of a Psc16BitRegister. Being a private const, it is visible only inside
        /// this form.
        /// </summary>
        private const string cAllZeroRegisterValue = "0000000000000000";


        // const's

        // specifies how many microcode channels we have. This applies for the 
        // MC33816, which has two channels of microcode defined.
        public const uint nNumberOfChannels = 2;

        /// <summary>
        /// DramSize is int while nNumberOfChannels is uint. Under C# rules, an expression mixing
        /// the two is promoted to long, so a cast is needed to get an int or uint back.
        /// </summary>
        public const int DramSize = 64;

        /// <summary>
        /// DeviceName, cstrPartNumber and cstrAppTitle each spell out the part number on their own,
        /// and m_strDeviceName is a separate mutable field. Editing any one of them changes none of
        /// the others.
        /// </summary>
        public const string DeviceName = "MC33816";

        /// <summary>
        /// Unlike the m_str fields, path has no initialiser. It is null until assigned and needs a
        /// null check before string members are called on it.
        /// </summary>
        private string path;

        // MRU Manager object
        private MRUManager mruMgr;



        /// <summary>
        /// The two auto-complete menus are numbered like microCodeTextBox1/2 and labelDataList1/2.
        /// Both fields are null until instances are created and assigned.
        /// </summary>
        private PscEdit.AsicAutoCompleteMenu autoCompletePopup1;
        private PscEdit.AsicAutoCompleteMenu autoCompletePopup2;

        /// <summary>
        /// Starts with a literal backslash rather than DirectorySeparatorChar, so it is
        /// concatenated, not combined. For example, dir + UserGuideFileName gives
        /// dir\Documents\MC33816DSWUG.pdf. Passed to Path.Combine, it would be treated as rooted
        /// and the directory would be dropped.
        /// </summary>
        private const string UserGuideFileName = @"\Documents\MC33816DSWUG.pdf";

        /// <summary>
        /// Four public descriptive strings, all starting empty, which other classes can both read
        /// and assign.
        /// </summary>
        public string m_strECU = "";
        public string m_strApplication = "";
        public string m_strDeviceName = "";
        public string m_strVersion = "";

        /// <summary>
        /// Has no initialiser, so projectSettings is null until a Preferences instance is assigned.
        /// </summary>
        AsicSimSuite.AsicSimulator.Preferences projectSettings;

        /// <summary>
        /// Always CR LF, independent of Environment.NewLine, so text built with it has Windows line
        /// endings on every platform.
        /// </summary>
        public const string cstrNewline = "\r\n";
        /// <summary>
        /// Current and older source-file extensions are separate constants, each with its leading
        /// dot. That matches what Path.GetExtension returns, so a direct string comparison works.
        /// </summary>
        public const string cstrSrcFileExt = ".psc";
        public const string cstrOldSrcFileExt = ".dfi";
        public const string cstrOutputDir = @"bin";
        /// <summary>
        /// cstrOutputDir and cstrSourceDir carry no separators, so they can go straight into
        /// Path.Combine as relative parts.
        /// </summary>
        public const string cstrSourceDir = @"source";
        /// <summary>
        /// Unlike the two constants above, this one starts with a backslash. It has to be appended
        /// to a directory without a trailing separator, in the same way as the register paths.
        /// </summary>
        public const string cstrTracerDir = @"\tracer";
        public const string cstrPartNumber = "MC33816";
        /// <summary>
        /// Current and older project-file extensions, each with its leading dot. Neither is a
        /// suffix of the other, so a check for both must test each one.
        /// </summary>
        public const string cstrProjFileExt = ".dfiproj";
        public const string cstrOldProjFileExt = ".816proj";
        public const string cstrAppTitle = "MC33816 Developer Studio";
        /// <summary>
        /// All the register and DRAM paths below start with the directory separator. They are meant to be
        /// appended straight to a project directory string that has no trailing separator. Passing
        /// them as the second argument of Path.Combine would discard the directory, because a
        /// rooted second part wins.
        /// </summary>
        public static readonly string cstrDram1Path = System.IO.Path.DirectorySeparatorChar + System.IO.Path.Combine("registers", "dram1.bin");
        /// <summary>
        /// These path constants are static readonly rather than const because
        /// DirectorySeparatorChar and Path.Combine are evaluated at run time. As a result, they
        /// cannot appear in attribute arguments or switch case labels. On Windows, projDir +
        /// cstrDram2Path gives projDir\registers\dram2.bin.
        /// </summary>
        public static readonly string cstrDram2Path = System.IO.Path.DirectorySeparatorChar + System.IO.Path.Combine("registers", "dram2.bin");
        /// <summary>
        /// Every .bin register or DRAM path has a .hex twin with the same stem. Renaming a stem
        /// means editing both members of the pair.
        /// </summary>
        public static readonly string cstrDram1PathHex = System.IO.Path.DirectorySeparatorChar + System.IO.Path.Combine("registers", "dram1.hex");
        public static readonly string cstrDram2PathHex = System.IO.Path.DirectorySeparatorChar + System.IO.Path.Combine("registers", "dram2.hex");
        /// <summary>
        /// There are five register files, one per register tab. They line up with the five unsaved
        /// flags and the five load/save button pairs declared further down.
        /// </summary>
        public static readonly string cstrMainRegPath = System.IO.Path.DirectorySeparatorChar + System.IO.Path.Combine("registers", "main_config_reg.bin");
        public static readonly string cstrCh1RegPath = System.IO.Path.DirectorySeparatorChar + System.IO.Path.Combine("registers", "ch1_config_reg.bin");
        public static readonly string cstrCh2RegPath = System.IO.Path.DirectorySeparatorChar + System.IO.Path.Combine("registers", "ch2_config_reg.bin");
        public static readonly string cstrIoRegPath = System.IO.Path.DirectorySeparatorChar + System.IO.Path.Combine("registers", "io_config_reg.bin");
        public static readonly string cstrDiagRegPath = System.IO.Path.DirectorySeparatorChar + System.IO.Path.Combine("registers", "diag_config_reg.bin");
        public static readonly string cstrMainRegPathHex = System.IO.Path.DirectorySeparatorChar + System.IO.Path.Combine("registers", "main_config_reg.hex");
        public static readonly string cstrCh1RegPathHex = System.IO.Path.DirectorySeparatorChar + System.IO.Path.Combine("registers", "ch1_config_reg.hex");
        public static readonly string cstrCh2RegPathHex = System.IO.Path.DirectorySeparatorChar + System.IO.Path.Combine("registers", "ch2_config_reg.hex");
        public static readonly string cstrIoRegPathHex = System.IO.Path.DirectorySeparatorChar + System.IO.Path.Combine("registers", "io_config_reg.hex");
        public static readonly string cstrDiagRegPathHex = System.IO.Path.DirectorySeparatorChar + System.IO.Path.Combine("registers", "diag_config_reg.hex");
        /// <summary>
        /// Channel directory and file names are bare relative names with no separators, so
        /// Path.Combine keeps whatever directory precedes them.
        /// </summary>
        public const string cstrCh1SourceDir = @"MicrocodeCh1";
        public const string cstrCh2SourceDir = @"MicrocodeCh2";
        public const string cstrCh1SourceFile = @"ch1.psc";
        public const string cstrCh2SourceFile = @"ch2.psc";
        /// <summary>
        /// The three XML file names have no directory part. They become full paths only when joined
        /// to a directory.
        /// </summary>
        public const string cstrCommonProjectFileName = @"project.xml";
        public const string cstrAutoLoadFileName = @"AutoLoad.xml";
        public const string cstrStimulusFileName = @"stim.xml";

        public const string cstrWaveListFileName = "wave_list.do";

        /// <summary>
        /// Twelve dashes, while each arrow is eleven characters (ten dashes plus an arrow head).
        /// Output mixing the dashes and arrows therefore differs by one character in width.
        /// </summary>
        public const string cstrDashes = "------------";
        public const string cstrLeftArrow = "<----------";
        public const string cstrRightArrow = "---------->";
        /// <summary>
        /// Holds two CR LF pairs. In a multi-line control it shows as "Re-", then "served", then an
        /// empty last line.
        /// </summary>
        public const string cstrReserved = "Re-\r\nserved\r\n";
        public const string cstrX = "x";
        /// <summary>
        /// Two leading columns plus sixteen bit columns, eighteen fields in all, ordered from bit15
        /// down to bit0. The verbatim @ part has no escapes, so the CR LF is added as a separate
        /// regular literal.
        /// </summary>
        public const string cstrRegCsvHeader = @"Register Name,Address,bit15,bit14,bit13,bit12,bit11,bit10,bit9,bit8,bit7,bit6,bit5,bit4,bit3,bit2,bit1,bit0" + "\r\n";
        /// <summary>
        /// Three columns. The second and third names begin with a space after the comma, and a CSV
        /// reader that does not trim fields keeps that space as part of the name.
        /// </summary>
        public const string cstrDramCsvHeader = "DRAM Address, Hex Value, Decimal Value\r\n";
        /// <summary>
        /// Leading directory separator and an embedded space, so any command line built from a path
        /// containing it must be quoted.
        /// </summary>
        public static readonly string cstrCsvDirectory = System.IO.Path.DirectorySeparatorChar + "CSV Files";

        /// <summary>
        /// These two message pieces fit around a file name: cstrAsmOutFile ends with a space and
        /// cstrCheckErrors begins with one. For example, cstrAsmOutFile + "out.bin" +
        /// cstrCheckErrors reads "Assembler output file out.bin was not found. Please check ...".
        /// </summary>
        public const string cstrAsmOutFile = "Assembler output file ";
        public const string cstrCheckErrors = " was not found. Please check the Build Output window and correct any errors that may have occurred.";
        /// <summary>
        /// Appending this to a full file name keeps the old extension: "ch1.psc" +
        /// cstrBackupFileExt gives "ch1.psc.bak". Path.ChangeExtension would give "ch1.bak"
        /// instead.
        /// </summary>
        public const string cstrBackupFileExt = ".bak";

        /// <summary>
        /// One unsaved flag per register group, matching the five register tabs. As bool fields
        /// without initialisers, they start false.
        /// </summary>
        public bool bMainRegNotSaved;
        public bool bCh1RegNotSaved;
        public bool bCh2RegNotSaved;
        public bool bIoRegNotSaved;
        public bool bDiagRegNotSaved;

        /// <summary>
        /// The per-channel label lists are created empty when the form is constructed, so they are
        /// never null on first use. Because the fields are public, other classes can change these
        /// same list instances.
        /// </summary>
        public List<PscEdit.LabelData> labelDataList1 = new List<PscEdit.LabelData>();
        public List<PscEdit.LabelData> labelDataList2 = new List<PscEdit.LabelData>();

        // Tracer members
        private List<AsicSimSuite.AsicTracer.OptionEntryTextHex> entryListTextHex;
        /// <summary>
        /// The tracer strings have no initialisers, so they start null, unlike the empty-string
        /// project fields above. entryListTextHex is also null until a list is assigned.
        /// </summary>
        private string m_strTracerSourceFilePath;
        private string m_strTracerResultsDir;
        /// <summary>
        /// Four tracer address strings. Their names parallel the public routine-address and
        /// entry-point registers and the tb...Address text boxes of the tracer tab.
        /// </summary>
        private string m_strTracerSwIntAddress;
        private string m_strTracerEntryPointAddress;
        private string m_strDiagRoutineAddress;
        private string m_strDriverDisabledAddress;
        /// <summary>
        /// A Process handle that is null until assigned. Process implements IDisposable and holds
        /// an operating-system handle while a child process is tracked.
        /// </summary>
        private System.Diagnostics.Process myChild;

        // Designer members
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The designer-created controls follow. Their field names are the identifiers that event
        /// handlers and other code refer to, so renaming one means updating every reference.
        /// </summary>
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TabControl tabCtrlRegisters;
        private System.Windows.Forms.TabPage tabMainReg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabChannel1Reg;
        private System.Windows.Forms.TabPage tabChannel2Reg;
        private System.Windows.Forms.TabPage tabIoReg;
        private System.Windows.Forms.TabPage tabDiagReg;
        private System.Windows.Forms.TextBox textBoxBuildOutput;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnBuild;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorSchemeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem normalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem retroToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem codeEditorToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSaveMainReg;
        private System.Windows.Forms.Button btnLoadMainReg;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// This is a CRegisterBitLabel, a different control type from the Psc16BitRegister fields.
        /// It is the only field of that type here.
        /// </summary>
        private CRegisterBitLabel ch1_flash_enable_bit7;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnLoadCh1Reg;
        private System.Windows.Forms.Button btnSaveCh1Reg;
        private System.Windows.Forms.Button btnLoadCh2Reg;
        private System.Windows.Forms.Button btnSaveCh2Reg;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnLoadIoReg;
        private System.Windows.Forms.Button btnSaveIoReg;
        private System.Windows.Forms.Button btnLoadDiagReg;
        private System.Windows.Forms.Button btnSaveDiagReg;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem about33816DeveloperStudioToolStripMenuItem;
        private System.Windows.Forms.Button btnLaunchSpigen;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generate33816LoadDataFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recentProjectsToolStripMenuItem;
        private System.Windows.Forms.TabPage tabTools;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label2703;
        private System.Windows.Forms.Label label2704;
        private System.Windows.Forms.TextBox text_threshold_oc;
        private System.Windows.Forms.Label label2709;
        private System.Windows.Forms.TextBox text_DAC_oc;
        private System.Windows.Forms.Label label2710;
        private System.Windows.Forms.ComboBox combo_current_oc_gain;
        private System.Windows.Forms.Label label2711;
        private System.Windows.Forms.Label label2712;
        private System.Windows.Forms.TextBox text_shunt_booster_oc;
        private System.Windows.Forms.Label label2713;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2691;
        private System.Windows.Forms.TextBox textBox_timer_val;
        private System.Windows.Forms.Label label2689;
        /// <summary>
        /// Windows Forms radio buttons are mutually exclusive only among siblings in the same
        /// parent container. How radio_ms/radio_us and the filter radio buttons group depends on
        /// the panels holding them, not on declaration order.
        /// </summary>
        private System.Windows.Forms.RadioButton radio_ms;
        private System.Windows.Forms.RadioButton radio_us;
        private System.Windows.Forms.TextBox textBox_period;
        private System.Windows.Forms.Label label2690;
        private System.Windows.Forms.Label label2687;
        private System.Windows.Forms.TextBox textBox_clk;
        private System.Windows.Forms.Label label2688;
        private System.Windows.Forms.Label label2686;
        private System.Windows.Forms.Label label2684;
        private System.Windows.Forms.Label label2682;
        private System.Windows.Forms.TextBox textBox_ck_per;
        private System.Windows.Forms.TextBox textBox_clk_divider;
        private System.Windows.Forms.Label label2683;
        private System.Windows.Forms.Label label2685;
        private System.Windows.Forms.ComboBox combo_pll_factor;
        private System.Windows.Forms.Label label2681;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2680;
        private System.Windows.Forms.Label label2679;
        private System.Windows.Forms.TextBox textBox_curr_thresh;
        private System.Windows.Forms.Label label2674;
        private System.Windows.Forms.TextBox textBox_curr_dac;
        private System.Windows.Forms.Label label2675;
        private System.Windows.Forms.ComboBox combo_current_gain;
        private System.Windows.Forms.Label label2673;
        private System.Windows.Forms.Label label2671;
        private System.Windows.Forms.TextBox textBox_Rshunt;
        private System.Windows.Forms.Label label2670;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radio_vbat_uv_mode;
        private System.Windows.Forms.RadioButton radio_vboost_mode;
        private System.Windows.Forms.Button button_apply_vboost;
        private System.Windows.Forms.Label label2696;
        private System.Windows.Forms.TextBox text_vboost_threshold;
        private System.Windows.Forms.Label label2697;
        private System.Windows.Forms.Label label2701;
        private System.Windows.Forms.TextBox text_DAC_vboost;
        private System.Windows.Forms.Label label2702;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton radio_boost_filter_type_decrease;
        private System.Windows.Forms.RadioButton radio_boost_filter_type_reset;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.ComboBox combo_boost_filter_ck;
        private System.Windows.Forms.TextBox textBox_boost_filter_time;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.TextBox textBox_boost_filter_Length;
        private System.Windows.Forms.Button button_boost_filter_apply;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.ComboBox combo_filter_ck;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.Button button_apply_current_filter;
        private System.Windows.Forms.TextBox textBox_filter_length;
        private System.Windows.Forms.Label label162;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.TextBox textBox_filter_time;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.Label label167;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton radio_filter_4H;
        private System.Windows.Forms.RadioButton radio_filter_4L;
        private System.Windows.Forms.RadioButton radio_filter_3;
        private System.Windows.Forms.RadioButton radio_filter_2;
        private System.Windows.Forms.RadioButton radio_filter_1;
        private System.Windows.Forms.Label label168;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton radio_filter_type_decrease;
        private System.Windows.Forms.RadioButton radio_filter_type_reset;
        private System.Windows.Forms.Label StatusStatic;
        private System.Windows.Forms.TextBox StatusLabel;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// The two DRAM tab pages are public, dramBlockControl1 is protected and dramBlockControl2
        /// is private. A derived class can reach the first DRAM control but not the second.
        /// </summary>
        public System.Windows.Forms.TabPage tabDRAM1;
        protected DramBlockControl dramBlockControl1;
        public System.Windows.Forms.TabPage tabDRAM2;
        private DramBlockControl dramBlockControl2;
        /// <summary>
        /// The main register group declares more Psc16BitRegister fields than any other group here,
        /// and all of them are private.
        /// </summary>
        private QualaVio.Psc16BitRegister mainFlagsDirection;
        private QualaVio.Psc16BitRegister mainClockPrescaler;
        private QualaVio.Psc16BitRegister mainFlagsPolarity;
        private QualaVio.Psc16BitRegister mainOffsetCompensationPrescaler;
        private QualaVio.Psc16BitRegister mainFlagsSource;
        private QualaVio.Psc16BitRegister mainDriverConfig;
        private QualaVio.Psc16BitRegister mainPllConfig;
        private QualaVio.Psc16BitRegister mainBackupClockStatus;
        private QualaVio.Psc16BitRegister mainSpiConfig;
        private QualaVio.Psc16BitRegister mainTraceStart;
        private QualaVio.Psc16BitRegister mainTraceStop;
        private QualaVio.Psc16BitRegister mainBistInterface;
        private QualaVio.Psc16BitRegister mainResetSource;
        private QualaVio.Psc16BitRegister mainIdentifierRevision;
        private QualaVio.Psc16BitRegister mainInterruptRegisterPart1;
        private QualaVio.Psc16BitRegister mainSpiErrorCode;
        private QualaVio.Psc16BitRegister mainDriverStatus;
        private QualaVio.Psc16BitRegister mainGlobalResetCodePart2;
        private QualaVio.Psc16BitRegister mainGlobalResetCodePart1;
        private QualaVio.Psc16BitRegister mainDeviceUnlock;
        private QualaVio.Psc16BitRegister mainResetBehaviour;
        private QualaVio.Psc16BitRegister mainDeviceLock;
        private QualaVio.Psc16BitRegister mainTraceConfig;
        private QualaVio.Psc16BitRegister mainTestReg2;
        private QualaVio.Psc16BitRegister mainTestReg1;
        private QualaVio.Psc16BitRegister ch1FlashEnable;
        private QualaVio.Psc16BitRegister ch1StartConfigReg;
        private QualaVio.Psc16BitRegister ch1CtrlRegSeq1;
        private QualaVio.Psc16BitRegister ch1CtrlRegSeq0;
        private QualaVio.Psc16BitRegister ch1CodeWidth;
        private QualaVio.Psc16BitRegister ch1StatusRegSeq1;
        private QualaVio.Psc16BitRegister ch1StatusRegSeq0;
        private QualaVio.Psc16BitRegister ch1Seq0IrqStatus;
        /// <summary>
        /// In each channel, the five routine-address and entry-point registers are public and every
        /// other Psc16BitRegister field in the form is private. These ten are therefore the only
        /// register controls that outside classes can read or change.
        /// </summary>
        public QualaVio.Psc16BitRegister ch1SwInterruptRoutineAddr;
        public QualaVio.Psc16BitRegister ch1DriverDisabledRoutineAddr;
        public QualaVio.Psc16BitRegister ch1DiagRoutineAddr;
        public QualaVio.Psc16BitRegister ch1Seq1EntryPoint;
        public QualaVio.Psc16BitRegister ch1Seq0EntryPoint;
        private QualaVio.Psc16BitRegister ch1ChecksumL;
        private QualaVio.Psc16BitRegister ch1ChecksumH;
        private QualaVio.Psc16BitRegister ch1UnlockWord;
        private QualaVio.Psc16BitRegister ch1CtrlRegSplit;
        private QualaVio.Psc16BitRegister ch1Counter34Prescaler;
        private QualaVio.Psc16BitRegister ch1Seq1IrqStatus;
        private QualaVio.Psc16BitRegister ch2ChecksumH;
        private QualaVio.Psc16BitRegister ch2CodeWidth;
        private QualaVio.Psc16BitRegister ch2StatusRegSeq1;
        private QualaVio.Psc16BitRegister ch2StatusRegSeq0;
        private QualaVio.Psc16BitRegister ch2StartConfigReg;
        private QualaVio.Psc16BitRegister ch2CtrlRegSeq1;
        private QualaVio.Psc16BitRegister ch2CtrlRegSeq0;
        private QualaVio.Psc16BitRegister ch2FlashEnable;
        private QualaVio.Psc16BitRegister ch2UnlockWord;
        private QualaVio.Psc16BitRegister ch2CtrlRegSplit;
        private QualaVio.Psc16BitRegister ch2Counter34Prescaler;
        private QualaVio.Psc16BitRegister ch2Seq1IrqStatus;
        private QualaVio.Psc16BitRegister ch2Seq0IrqStatus;
        public QualaVio.Psc16BitRegister ch2SwInterruptRoutineAddr;
        public QualaVio.Psc16BitRegister ch2DriverDisabledRoutineAddr;
        public QualaVio.Psc16BitRegister ch2DiagRoutineAddr;
        public QualaVio.Psc16BitRegister ch2Seq1EntryPoint;
        public QualaVio.Psc16BitRegister ch2Seq0EntryPoint;
        private QualaVio.Psc16BitRegister ch2ChecksumL;
        /// <summary>
        /// The IO register fields are declared in two runs, here and again from
        /// io_vds_thresholds_hs1 onward. Declaration order has no effect on behaviour.
        /// </summary>
        private QualaVio.Psc16BitRegister io_fbk_sens_seq0_ch1;
        private QualaVio.Psc16BitRegister io_fbk_sens_seq1_ch1;
        private QualaVio.Psc16BitRegister io_fbk_sens_seq1_ch2;
        private QualaVio.Psc16BitRegister io_fbk_sens_seq0_ch2;
        private QualaVio.Psc16BitRegister io_cur_block_access_part_2;
        private QualaVio.Psc16BitRegister io_cur_block_access_part_1;
        private QualaVio.Psc16BitRegister io_out_acc_seq1_ch2;
        private QualaVio.Psc16BitRegister io_out_acc_seq0_ch2;
        private QualaVio.Psc16BitRegister io_out_acc_seq1_ch1;
        private QualaVio.Psc16BitRegister io_out_acc_seq0_ch1;
        private QualaVio.Psc16BitRegister io_vds_thresholds_ls_part_2;
        private QualaVio.Psc16BitRegister io_vds_thresholds_ls_part_1;
        /// <summary>
        /// The diagnostic error registers come in part1/part2 halves for each of four sequencer and
        /// channel combinations, eight fields in all.
        /// </summary>
        private QualaVio.Psc16BitRegister diag_err_seq1ch2_part2;
        private QualaVio.Psc16BitRegister diag_err_seq1ch2_part1;
        private QualaVio.Psc16BitRegister diag_err_seq0ch2_part2;
        private QualaVio.Psc16BitRegister diag_err_seq0ch2_part1;
        private QualaVio.Psc16BitRegister diag_err_seq1ch1_part2;
        private QualaVio.Psc16BitRegister diag_err_seq1ch1_part1;
        private QualaVio.Psc16BitRegister diag_err_seq0ch1_part2;
        private QualaVio.Psc16BitRegister diag_err_seq0ch1_part1;
        private QualaVio.Psc16BitRegister diag_diagnosis_option;
        private QualaVio.Psc16BitRegister diag_fw_external_request;
        /// <summary>
        /// radio_filter_4Neg is declared apart from radio_filter_1 through radio_filter_4H.
        /// </summary>
        private System.Windows.Forms.RadioButton radio_filter_4Neg;
        private System.Windows.Forms.ToolStripMenuItem galmevanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purpleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setMicrocodeAdressLabelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usersGuideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateCSVFilesForRegistersAndDRAMToolStripMenuItem;
        private System.Windows.Forms.TabPage tabMicroCode;
        private System.Windows.Forms.TabControl tabControlMicroCode;
        private System.Windows.Forms.TabPage tabMicroCodeCh1;
        private System.Windows.Forms.TabPage tabMicroCodeCh2;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread. Its handler can touch
        /// controls directly, but a slow handler stalls the whole window.
        /// </summary>
        private System.Windows.Forms.Timer lineUpdateTimer;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox syntaxTextBox;
        /// <summary>
        /// Both microcode editors are public PscEdit.SyncTextBox fields, one per channel, numbered
        /// like the label lists and auto-complete menus.
        /// </summary>
        public PscEdit.SyncTextBox microCodeTextBox1;
        public PscEdit.SyncTextBox microCodeTextBox2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripBtnOpenFile;
        private System.Windows.Forms.ToolStripButton toolStripBtnSaveFile;
        private System.Windows.Forms.Label syntaxBoxLabel;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStripButton toolStripBtnSaveAll;
        private System.Windows.Forms.ToolStripButton toolStripBtnSaveAs;
        private System.Windows.Forms.TabPage tabTracer;
        private System.Windows.Forms.Button TraceResultsBtn;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox tbTracerMicrocore;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbTracerChannel;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbFrequency;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button ClearAllBtn;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Tracer option controls come in three types: OptionEntryTextHex (w1 to w5, x, jr1, jr2),
        /// OptionEntryCheck (i, xo) and OptionEntryCombo (ic). That is eleven fields in all.
        /// </summary>
        private AsicSimSuite.AsicTracer.OptionEntryTextHex w2OptionEntryTextHex;
        private AsicSimSuite.AsicTracer.OptionEntryCheck iOptionEntryCheck;
        private AsicSimSuite.AsicTracer.OptionEntryCombo icOptionEntryCombo;
        private AsicSimSuite.AsicTracer.OptionEntryTextHex jr1OptionEntryTextHex;
        private AsicSimSuite.AsicTracer.OptionEntryTextHex xOptionEntryTextHex;
        private System.Windows.Forms.Button SaveConfigBtn;
        private AsicSimSuite.AsicTracer.OptionEntryTextHex jr2OptionEntryTextHex;
        private System.Windows.Forms.Button LoadConfigBtn;
        private System.Windows.Forms.Label label28;
        private AsicSimSuite.AsicTracer.OptionEntryCheck xoOptionEntryCheck;
        private AsicSimSuite.AsicTracer.OptionEntryTextHex w5OptionEntryTextHex;
        private AsicSimSuite.AsicTracer.OptionEntryTextHex w1OptionEntryTextHex;
        private AsicSimSuite.AsicTracer.OptionEntryTextHex w4OptionEntryTextHex;
        private AsicSimSuite.AsicTracer.OptionEntryTextHex w3OptionEntryTextHex;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox tbEntryPointAddress;
        private System.Windows.Forms.TextBox tbDriverDisabledAddress;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbTraceStartAddress;
        private System.Windows.Forms.TextBox tbDiagIsrAddress;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbTraceStopAddress;
        private System.Windows.Forms.TextBox tbSoftwareIsrAddress;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button TracerHelpBtn;
        private System.Windows.Forms.Button TraceBtn;
        /// <summary>
        /// This is also a System.Windows.Forms.Timer, so its Tick runs on the UI thread, like
        /// lineUpdateTimer.
        /// </summary>
        private System.Windows.Forms.Timer tracerUpdateTimer;
        private System.Windows.Forms.ToolStripMenuItem setProjectNamesToolStripMenuItem;
        /// <summary>
        /// The second run of IO register fields, all private like the first run.
        /// </summary>
        private QualaVio.Psc16BitRegister io_vds_thresholds_hs1;
        private QualaVio.Psc16BitRegister io_vsrc_thresholds_hs2;
        private QualaVio.Psc16BitRegister io_vsrc_thresholds_hs1;
        private QualaVio.Psc16BitRegister io_vds_thresholds_hs2;
        private QualaVio.Psc16BitRegister io_vds_thresholds_ls2;
        private QualaVio.Psc16BitRegister io_vds_thresholds_ls1;
        private QualaVio.Psc16BitRegister io_batt_result;
        private QualaVio.Psc16BitRegister io_meas_func2;
        private QualaVio.Psc16BitRegister io_meas_func1;
        private System.Windows.Forms.ToolStripMenuItem generatedMCUCodeExplanationToolStripMenuItem;
        private System.Windows.Forms.Label label29;
        /// <summary>
        /// text_DAC_oc_hex and textBox_curr_dac_hex are declared near the end, away from
        /// text_DAC_oc and textBox_curr_dac in the groups above.
        /// </summary>
        private System.Windows.Forms.TextBox text_DAC_oc_hex;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox_curr_dac_hex;
        /// <summary>
        /// Two toolbar buttons, declared last, after the other ToolStripButton fields of
        /// toolStrip1.
        /// </summary>
        private System.Windows.Forms.ToolStripButton btnCommentCode;
        private System.Windows.Forms.ToolStripButton btnUncommentCode;
    }
}
