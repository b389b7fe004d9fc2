/*
 * Turns a list of tokenized assembly lines into per-line control-flow and register-effect records
 * for a trace visualizer, and saves or restores those records as XML. The TraceMetaData
 * constructor walks the lines in order, classifies each line by its mnemonic, fills one
 * InstructionDebugData for it and appends it. As a result, list index n matches source line n, and
 * destination values such as n + 1 are indexes into that same list. SaveToFile writes the list by
 * hand through InstructionDebugData.Serialize, using the element names XmlSerializer expects for
 * List<InstructionDebugData>, so the FileStream constructor can read the file back with
 * XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace AsicSimSuite.TraceLogic
{
    /// <summary>
    /// Holds one line's debug record: a destination per path kind, flags for the register, wait and
    /// interrupt effects, and the line's label and source text. Because this is a struct, a copy
    /// read from a List cannot have its properties set in place. All copies share one Destination
    /// array, so a write through Destination on any copy is seen by all of them. A
    /// default-constructed value has a null Destination and null strings, and Serialize throws on a
    /// null Destination.
    /// </summary>
    [Serializable]
    public struct InstructionDebugData
    {
        /// <summary>
        /// Indexed by (int)TracerCodeObjectData values. Each entry is either a line index in the
        /// record list, -1, or a (int)TraceDestination code.
        /// </summary>
        int[] destination;
        public int[] Destination
        {
            get { return destination; }
            set { destination = value; }
        }

        /// <summary>
        /// The wait-entry fields are set only for cwer and cwef lines.
        /// </summary>
        bool createWaitEntry;
        public bool CreateWaitEntry
        {
            get { return createWaitEntry; }
            set { createWaitEntry = value; }
        }
        int waitEntryNumber;
        public int WaitEntryNumber
        {
            get { return waitEntryNumber; }
            set { waitEntryNumber = value; }
        }

        /// <summary>
        /// Holds different things depending on the flag that is set: a parsed operand, an absolute
        /// line index, an IrqConfiguration value, a TraceDestination code or -1.
        /// </summary>
        int registerDestination;
        public int RegisterDestination
        {
            get { return registerDestination; }
            set { registerDestination = value; }
        }
        bool loadJumpRegister1;
        public bool LoadJumpRegister1
        {
            get { return loadJumpRegister1; }
            set { loadJumpRegister1 = value; }
        }
        bool loadJumpRegister2;
        public bool LoadJumpRegister2
        {
            get { return loadJumpRegister2; }
            set { loadJumpRegister2 = value; }
        }

        bool requestInterrupt;
        public bool RequestInterrupt
        {
            get { return requestInterrupt; }
            set { requestInterrupt = value; }
        }
        bool loadAuxRegister;
        public bool LoadAuxRegister
        {
            get { return loadAuxRegister; }
            set { loadAuxRegister = value; }
        }
        bool clearInterrupt;
        public bool ClearInterrupt
        {
            get { return clearInterrupt; }
            set { clearInterrupt = value; }
        }
        bool loadIrqRegister;
        public bool LoadIrqRegister
        {
            get { return loadIrqRegister; }
            set { loadIrqRegister = value; }
        }
        bool clearInterruptBuffer;
        public bool ClearInterruptBuffer
        {
            get { return clearInterruptBuffer; }
            set { clearInterruptBuffer = value; }
        }
        bool loadIConf;
        public bool LoadIConf
        {
            get { return loadIConf; }
            set { loadIConf = value; }
        }

        string label;
        public string Label
        {
            get { return label; }
            set { label = value; }
        }
        string code;
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// Sizes Destination to the count of TracerCodeObjectData names and fills every slot with
        /// initValue, so any path the caller does not overwrite keeps that value. TraceMetaData
        /// passes TraceDestination.Illegal.
        /// </summary>
        public InstructionDebugData(TraceDestination initValue)
        {
            // Uses the count of enum names and not the largest enum value. Adding a name to
            // TracerCodeObjectData therefore grows every new array by one slot.
            int numDestinations = Enum.GetNames(typeof(TracerCodeObjectData)).Length;
            destination = new int[numDestinations];
            for (int n = 0; n < numDestinations; n++)
                destination[n] = (int)initValue;
            createWaitEntry = false;
            waitEntryNumber = (int)0;
            registerDestination = 0;
            loadJumpRegister1 = false;
            loadJumpRegister2 = false;
            requestInterrupt = false;
            clearInterrupt = false;
            loadAuxRegister = false;
            loadIrqRegister = false;
            clearInterruptBuffer = false;
            loadIConf = false;
            label = String.Empty;
            code = String.Empty;
        }

        /// <summary>
        /// Builds the element tree by hand, with the element names equal to the property names and
        /// the root named InstructionDebugData. This matches what XmlSerializer reads for one list
        /// item, so SaveToFile output can be deserialized by the FileStream constructor.
        /// </summary>
        public System.Xml.XmlNode Serialize(System.Xml.XmlDocument xmlReportFile)
        {
            System.Xml.XmlNode returnValue = xmlReportFile.CreateElement("InstructionDebugData");

            // record the destinations
            System.Xml.XmlNode destinationsNode = xmlReportFile.CreateElement("Destination");
            System.Xml.XmlNode singleDestination;
            // Writes one int child per slot in array order, which is the shape XmlSerializer uses
            // for an int[] property. This keeps slot positions intact across a save and load.
            foreach (int d in destination)
            {
                singleDestination = xmlReportFile.CreateElement("int");
                singleDestination.InnerText = d.ToString();
                destinationsNode.AppendChild(singleDestination);
            }
            returnValue.AppendChild(destinationsNode);
            // record the wait entries
            returnValue.AppendChild(CreateSerializeNode(xmlReportFile, "CreateWaitEntry", createWaitEntry));
            returnValue.AppendChild(CreateSerializeNode(xmlReportFile, "WaitEntryNumber", waitEntryNumber));
            // record the registers
            returnValue.AppendChild(CreateSerializeNode(xmlReportFile, "RegisterDestination", registerDestination));
            returnValue.AppendChild(CreateSerializeNode(xmlReportFile, "LoadJumpRegister1", loadJumpRegister1));
            returnValue.AppendChild(CreateSerializeNode(xmlReportFile, "LoadJumpRegister2", loadJumpRegister2));
            // record the interrupt data
            returnValue.AppendChild(CreateSerializeNode(xmlReportFile, "RequestInterrupt", requestInterrupt));
            returnValue.AppendChild(CreateSerializeNode(xmlReportFile, "LoadAuxRegister", loadAuxRegister));
            returnValue.AppendChild(CreateSerializeNode(xmlReportFile, "ClearInterrupt", clearInterrupt));
            returnValue.AppendChild(CreateSerializeNode(xmlReportFile, "LoadIrqRegister", loadIrqRegister));
            returnValue.AppendChild(CreateSerializeNode(xmlReportFile, "ClearInterruptBuffer", clearInterruptBuffer));
            returnValue.AppendChild(CreateSerializeNode(xmlReportFile, "LoadIConf", loadIConf));
            // record label and its code
            if (label == String.Empty) returnValue.AppendChild(CreateSerializeNode(xmlReportFile, "Label"));
            else returnValue.AppendChild(CreateSerializeNode(xmlReportFile, "Label", label));
            if (code == String.Empty) returnValue.AppendChild(CreateSerializeNode(xmlReportFile, "Code"));
            else returnValue.AppendChild(CreateSerializeNode(xmlReportFile, "Code", code));

            return returnValue;
        }
        /// <summary>
        /// Creates an XmlNode with the given name and containing the content written to a lower case string.
        /// </summary>
        /// <param name="nodeName">Name of the node.</param>
        /// <param name="content">Content to write to the string.</param>
        /// <returns>The new created XmlNode.</returns>
        static System.Xml.XmlNode CreateSerializeNode(System.Xml.XmlDocument xmlReportFile, string nodeName, object content)
        {
            System.Xml.XmlNode returnValue = xmlReportFile.CreateElement(nodeName);
            // Calls ToString on content, so a null content throws NullReferenceException. For a
            // bool, "True" becomes "true"; for an int, the decimal text is unchanged.
            returnValue.InnerText = content.ToString().ToLower();
            return returnValue;
        }
        /// <summary>
        /// Creates an XmlNode with the given name
        /// </summary>
        /// <param name="nodeName">Name of the node.</param>
        /// <returns>The new created XmlNode.</returns>
        static System.Xml.XmlNode CreateSerializeNode(System.Xml.XmlDocument xmlReportFile, string nodeName)
        {
            // Gives an element with no child nodes, which XmlSerializer reads back as an empty
            // string.
            System.Xml.XmlNode returnValue = xmlReportFile.CreateElement(nodeName);

            return returnValue;
        }
    }

    /// <summary>
    /// Builds and stores the ordered list of per-line debug records. The list comes either from
    /// tokenized code lines or from an XML file written by SaveToFile.
    /// </summary>
    public class TraceMetaData
    {
        /// <summary>
        /// Exposed only through a getter. Callers can still change the list's contents, but not
        /// replace the list itself.
        /// </summary>
        private List<InstructionDebugData> codeDebugData;
        public List<InstructionDebugData> CodeDebugData
        {
            get { return codeDebugData; }
        }

        /// <summary>
        /// Creates a data for visualizing debugging data from the program code.
        /// </summary>
        /// <param name="lines">String list with all type of code lines (compiled or illegal).</param>
        /// <param name="labelNameArray">Name of line labels.</param>
        /// <param name="labelNumberArray">Line number of the labels.</param>
        /// <param name="fullCodeLines">Full text information for each line, including the assembly code line uncompiled.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1809:AvoidExcessiveLocals")]
        public TraceMetaData(List<string[]> lines, string[] labelNameArray, int[] labelNumberArray, List<string> fullCodeLines)
        {
            // Each lines[n] must be a token array whose element 0 is the mnemonic and whose
            // following elements are operands. fullCodeLines must be at least as long as lines, or
            // the Code lookup throws.
            codeDebugData = new List<InstructionDebugData>();
            string[] splitText;
            InstructionDebugData tmpInstructionData;
            int tmpDestination;
            // Line n's default path is usually n + 1. For the last line, that equals lines.Count,
            // one past the end of the list.
            for (int n = 0; n < lines.Count; n++)
            {
                // for each line check what function it performs, and which registers
                // are affected .. writing it to database
                splitText = lines[n];
                // Starts every path at Illegal, so any slot that a case below does not set stays
                // Illegal. For example, rfs leaves DefaultPath Illegal.
                tmpInstructionData = new InstructionDebugData(TraceDestination.Illegal);

                // A missing operand throws IndexOutOfRangeException when a case reads splitText[1]
                // or splitText[3]. An unknown mnemonic falls to default and is treated as a
                // sequential instruction.
                switch (splitText[0])
                {
                    // relative jumps
                    case "jarr":
                    case "jcrr":
                    case "jfbkr":
                    case "jocr":
                    case "joidr":
                    case "joslr":
                    case "jsrr":
                    case "jmpr":
                        // The unconditional jmpr takes only the jump, so its DefaultPath is -1.
                        // The conditional forms can also fall through to n + 1.
                        if (splitText[0] == "jmpr")
                        {
                            // relative jump
                            tmpInstructionData.Destination[(int)TracerCodeObjectData.DefaultPath] = -1;
                        }
                        else
                        {
                            // incremental or conditional relative jump
                            tmpInstructionData.Destination[(int)TracerCodeObjectData.DefaultPath] = n + 1;
                        }

                        tmpDestination = ParseNumber(splitText[1]);
                        if (tmpDestination > 15) tmpDestination -= 32;
                        // Stored as an absolute line index. A negative offset near the top of the
                        // list can give a negative index.
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.ForkedPath] = n + tmpDestination;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.AutoDiagnosis] = (int)TraceDestination.AutoDiagnosisISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DriverDisabled] = (int)TraceDestination.DriverDisabledISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.StartEdge] = (int)TraceDestination.SoftwareISR;
                        break;
                    // fixed jumps
                    case "jarf":
                    case "jcrf":
                    case "jfbkf":
                    case "jocf":
                    case "joidf":
                    case "joslf":
                    case "jsrf":
                    case "jmpf":
                        // As with the relative jumps, only the unconditional jmpf drops the
                        // fall-through path.
                        if (splitText[0] == "jmpf")
                        {
                            // fixed jump
                            tmpInstructionData.Destination[(int)TracerCodeObjectData.DefaultPath] = -1;
                        }
                        else
                        {
                            // incremental, conditional or subroutine jump
                            tmpInstructionData.Destination[(int)TracerCodeObjectData.DefaultPath] = n + 1;
                        }
                        // Only the jr1 operand is mapped. Any other operand leaves ForkedPath at
                        // the Illegal value it already held.
                        if (splitText[1] == "jr1")
                        {
                            // load from jump register
                            tmpInstructionData.Destination[(int)TracerCodeObjectData.ForkedPath]
                                = (int)TraceDestination.JumpReg1;
                        }
                        else
                        {
                            // illegal or load from jump register not set
                            tmpInstructionData.Destination[(int)TracerCodeObjectData.ForkedPath]
                                = (int)TraceDestination.Illegal;
                        }
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.AutoDiagnosis] = (int)TraceDestination.AutoDiagnosisISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DriverDisabled] = (int)TraceDestination.DriverDisabledISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.StartEdge] = (int)TraceDestination.SoftwareISR;
                        break;
                    // A jump-register load does not branch: it continues to n + 1 and marks the
                    // fork as -1.
                    case "ldjr1":
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DefaultPath] = n + 1;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.ForkedPath] = -1;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.AutoDiagnosis] = (int)TraceDestination.AutoDiagnosisISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DriverDisabled] = (int)TraceDestination.DriverDisabledISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.StartEdge] = (int)TraceDestination.SoftwareISR;

                        // record loaded jump register
                        tmpInstructionData.LoadJumpRegister1 = true;
                        // Records the value loaded into jump register 1, parsed by ParseNumber.
                        // For example, 20h is stored as 32.
                        tmpInstructionData.RegisterDestination = ParseNumber(splitText[1]);
                        break;
                    case "ldjr2":
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DefaultPath] = n + 1;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.ForkedPath] = -1;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.AutoDiagnosis] = (int)TraceDestination.AutoDiagnosisISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DriverDisabled] = (int)TraceDestination.DriverDisabledISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.StartEdge] = (int)TraceDestination.SoftwareISR;

                        // record loaded jump register
                        tmpInstructionData.LoadJumpRegister2 = true;
                        tmpInstructionData.RegisterDestination = ParseNumber(splitText[1]);
                        break;
                    case "iconf":
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DefaultPath] = n + 1;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.ForkedPath] = -1;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.AutoDiagnosis] = (int)TraceDestination.AutoDiagnosisISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DriverDisabled] = (int)TraceDestination.DriverDisabledISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.StartEdge] = (int)TraceDestination.SoftwareISR;

                        // record loaded subroutine interrupt configuration
                        tmpInstructionData.LoadIConf = true;
                        // Matches the operand against IrqConfiguration names, ignoring case, and
                        // stores the enum value. An operand that matches no name throws
                        // ArgumentException.
                        tmpInstructionData.RegisterDestination = (int)Enum.Parse(typeof(IrqConfiguration), splitText[1], true);
                        break;
                    // A subroutine call has both a return path (n + 1) and a call target. The call
                    // target uses the same 5-bit signed offset as the relative jumps.
                    case "jtsr":
                        // relative subroutine jump (with interrupt service routine)
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DefaultPath] = n + 1;

                        tmpDestination = ParseNumber(splitText[1]);
                        if (tmpDestination > 15) tmpDestination -= 32;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.ForkedPath] = n + tmpDestination;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.AutoDiagnosis] = (int)TraceDestination.AutoDiagnosisISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DriverDisabled] = (int)TraceDestination.DriverDisabledISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.StartEdge] = (int)TraceDestination.SoftwareISR;
                        // Sets LoadAuxRegister, with RegisterDestination holding the calling line
                        // index n.
                        tmpInstructionData.LoadAuxRegister = true;
                        tmpInstructionData.RegisterDestination = n;
                        break;
                    case "jtsf":
                        // fixed, incremental, conditional subroutine jump
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DefaultPath] = n + 1;
                        if (splitText[1] == "jr1")
                        {
                            // load from jump register
                            tmpInstructionData.Destination[(int)TracerCodeObjectData.ForkedPath]
                                = (int)TraceDestination.JumpReg1;
                        }
                        else
                        {
                            // illegal or load from jump register not set
                            tmpInstructionData.Destination[(int)TracerCodeObjectData.ForkedPath]
                                = (int)TraceDestination.Illegal;
                        }
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.AutoDiagnosis] = (int)TraceDestination.AutoDiagnosisISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DriverDisabled] = (int)TraceDestination.DriverDisabledISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.StartEdge] = (int)TraceDestination.SoftwareISR;
                        // Like jtsr, this records the calling line n for the auxiliary register.
                        // The target comes only from jr1; any other operand gives Illegal.
                        tmpInstructionData.LoadAuxRegister = true;
                        tmpInstructionData.RegisterDestination = n;
                        break;
                    case "rfs":
                        // A return continues at whatever the auxiliary register holds. DefaultPath
                        // is left Illegal because a return has no fall-through.
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.ForkedPath] = (int)TraceDestination.AuxiliaryReg;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.AutoDiagnosis] = (int)TraceDestination.AutoDiagnosisISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DriverDisabled] = (int)TraceDestination.DriverDisabledISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.StartEdge] = (int)TraceDestination.SoftwareISR;
                        break;
                    // control instructions
                    case "wait":
                        // The wait line forks to itself. Each digit in the operand opens one exit,
                        // and wait exit 1 takes the DefaultPath slot.
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.ForkedPath] = n;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.AutoDiagnosis] = (int)TraceDestination.AutoDiagnosisISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DriverDisabled] = (int)TraceDestination.DriverDisabledISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.StartEdge] = (int)TraceDestination.SoftwareISR;
                        // Uses substring tests, so the digits may appear in any order or form in
                        // the operand. For example, an operand containing 2, 3 and 5 sets the
                        // WaitEntry2, WaitEntry3 and WaitEntry5 slots, while DefaultPath stays
                        // Illegal.
                        if (splitText[1].Contains("1")) tmpInstructionData.Destination[(int)TracerCodeObjectData.DefaultPath] = (int)TraceDestination.WaitExit1;
                        if (splitText[1].Contains("2")) tmpInstructionData.Destination[(int)TracerCodeObjectData.WaitEntry2] = (int)TraceDestination.WaitExit2;
                        if (splitText[1].Contains("3")) tmpInstructionData.Destination[(int)TracerCodeObjectData.WaitEntry3] = (int)TraceDestination.WaitExit3;
                        if (splitText[1].Contains("4")) tmpInstructionData.Destination[(int)TracerCodeObjectData.WaitEntry4] = (int)TraceDestination.WaitExit4;
                        if (splitText[1].Contains("5")) tmpInstructionData.Destination[(int)TracerCodeObjectData.WaitEntry5] = (int)TraceDestination.WaitExit5;
                        if (splitText[1].Contains("6"))
                        {
                            // Entry 6 is accepted only when the target's wait table is wider than
                            // five entries. Otherwise the whole constructor throws and no list is
                            // built.
                            if (Tracer.Target.WaitTableWidth > 5)
                                tmpInstructionData.Destination[(int)TracerCodeObjectData.WaitEntry6] = (int)TraceDestination.WaitExit6;
                            else
                                throw new Exception("Error: Wait entry 6 is not supported by device " + Tracer.Target.ToString());
                        }
                        break;
                    case "cwer":
                        // relative set wait entry
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DefaultPath] = n + 1;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.ForkedPath] = -1;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.AutoDiagnosis] = (int)TraceDestination.AutoDiagnosisISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DriverDisabled] = (int)TraceDestination.DriverDisabledISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.StartEdge] = (int)TraceDestination.SoftwareISR;
                        tmpInstructionData.CreateWaitEntry = true;
                        // Drops the first three characters of the fourth token and parses the rest
                        // as a decimal number. A shorter token throws ArgumentOutOfRangeException,
                        // and a non-numeric remainder throws FormatException.
                        tmpInstructionData.WaitEntryNumber = Int32.Parse(splitText[3].Substring(3)); // ent-1

                        tmpDestination = ParseNumber(splitText[1]);
                        if (tmpDestination > 15) tmpDestination -= 32;
                        tmpInstructionData.RegisterDestination = tmpDestination + n;
                        break;
                    case "cwef":
                        // fixed set wait entry
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DefaultPath] = n + 1;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.ForkedPath] = -1;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.AutoDiagnosis] = (int)TraceDestination.AutoDiagnosisISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DriverDisabled] = (int)TraceDestination.DriverDisabledISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.StartEdge] = (int)TraceDestination.SoftwareISR;
                        tmpInstructionData.CreateWaitEntry = true;
                        tmpInstructionData.WaitEntryNumber = Int32.Parse(splitText[3].Substring(3)); // ent-1
                        // The fixed form only knows its target symbolically: JumpReg1 for a jr1
                        // operand, otherwise Illegal.
                        if (splitText[1] == "jr1")
                        {
                            // load from jump register
                            tmpInstructionData.RegisterDestination
                                = (int)TraceDestination.JumpReg1;
                        }
                        else
                        {
                            // illegal or load from jump register not set
                            tmpInstructionData.RegisterDestination
                                 = (int)TraceDestination.Illegal;
                        }
                        break;
                    // interrupt instructions
                    case "reqi":
                        // requests interrupt
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DefaultPath] = -1;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.ForkedPath] = (int)TraceDestination.SoftwareISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.AutoDiagnosis] = (int)TraceDestination.AutoDiagnosisISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DriverDisabled] = (int)TraceDestination.DriverDisabledISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.StartEdge] = (int)TraceDestination.SoftwareISR;

                        // record interrupt request
                        tmpInstructionData.RequestInterrupt = true;
                        break;
                    case "iret":
                        // A restart return forks to the entry point. Its other paths, including
                        // the three ISR slots, stay Illegal, unlike most other cases.
                        if (splitText[1] == "restart")
                        {
                            //load program counter from  program counter auxiliary register
                            tmpInstructionData.Destination[(int)TracerCodeObjectData.ForkedPath]
                                = (int)TraceDestination.EntryPoint;
                        }
                        else
                        {
                            // Any other iret operand overwrites every slot, including the ISR
                            // slots, with IretContinue. The rst operand also takes this branch
                            // before setting ClearInterruptBuffer below.
                            for (int i = 0; i < tmpInstructionData.Destination.Length; i++)
                                tmpInstructionData.Destination[i] = (int)TraceDestination.IretContinue;
                        }
                        // routine to clear interrupt register
                        if (splitText[1] == "rst") tmpInstructionData.ClearInterruptBuffer = true;

                        // record interrupt end
                        tmpInstructionData.ClearInterrupt = true;
                        // ClearInterrupt is set for every iret, whatever its operand.
                        break;
                    case "load":
                    case "cp":
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DefaultPath] = n + 1;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.ForkedPath] = -1;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.AutoDiagnosis] = (int)TraceDestination.AutoDiagnosisISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DriverDisabled] = (int)TraceDestination.DriverDisabledISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.StartEdge] = (int)TraceDestination.SoftwareISR;

                        // splitText[2] is the source operand and splitText[1] the destination. A
                        // source not listed below leaves every flag false.
                        switch (splitText[2])
                        {
                            // load from auxiliary register
                            case "ar":
                                // RegisterDestination is set to Illegal here because the ar case
                                // records no destination.
                                tmpInstructionData.LoadAuxRegister = true;
                                tmpInstructionData.RegisterDestination = (int)TraceDestination.Illegal;
                                break;
                            // load from jump register 1
                            case "jr1":
                                tmpInstructionData.LoadJumpRegister1 = true;
                                // -1 is written in RegisterDestination here, where the ar case
                                // writes Illegal.
                                tmpInstructionData.RegisterDestination = -1;
                                break;
                            // load from jump register 2
                            case "jr2":
                                tmpInstructionData.LoadJumpRegister2 = true;
                                tmpInstructionData.RegisterDestination = -1;
                                break;
                            case "irq":
                                tmpInstructionData.LoadIrqRegister = true;
                                // For an irq source, the destination operand picks the
                                // TraceDestination code that is stored. An unrecognized
                                // destination is stored as Illegal.
                                switch (splitText[1])
                                {
                                    // to jump register 1
                                    case "jr1":
                                        tmpInstructionData.RegisterDestination = (int)TraceDestination.JumpReg1;
                                        break;
                                    // to jump register 2
                                    case "jr2":
                                        tmpInstructionData.RegisterDestination = (int)TraceDestination.JumpReg2;
                                        break;
                                    // to auxiliary register
                                    case "ar":
                                        tmpInstructionData.RegisterDestination = (int)TraceDestination.AuxiliaryReg;
                                        break;
                                    // illegal
                                    default:
                                        tmpInstructionData.RegisterDestination = (int)TraceDestination.Illegal;
                                        break;
                                }
                                break;
                        }
                        break;
                    // Every mnemonic not listed above is treated as a plain sequential
                    // instruction: it falls through to n + 1 with no fork.
                    default:
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DefaultPath] = n + 1;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.ForkedPath] = -1;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.AutoDiagnosis] = (int)TraceDestination.AutoDiagnosisISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.DriverDisabled] = (int)TraceDestination.DriverDisabledISR;
                        tmpInstructionData.Destination[(int)TracerCodeObjectData.StartEdge] = (int)TraceDestination.SoftwareISR;
                        break;
                }
                // label
                tmpInstructionData.Label = String.Empty;
                // Linear search over the label arrays, which are read as parallel arrays. If
                // several labels point at line n, the first one in array order wins.
                // labelNameArray must be at least as long as the matched index.
                for (int i = 0; i < labelNumberArray.Length; i++)
                {
                    if (labelNumberArray[i] == n)
                    {
                        tmpInstructionData.Label = labelNameArray[i];
                        break;
                    }
                }
                // save code
                tmpInstructionData.Code = fullCodeLines[n];

                // add data to calculation list
                codeDebugData.Add(tmpInstructionData);
            }
        }
        /// <summary>
        /// Reads a trailing h (hex) or b (binary) suffix, ignoring case, and parses the rest in
        /// that base. Anything else is parsed as decimal. For example, 1Fh gives 31, 101b gives 5
        /// and 12 gives 12. An empty string throws IndexOutOfRangeException, and text that is not a
        /// number in the chosen base throws FormatException.
        /// </summary>
        private static int ParseNumber(string s)
        {
            // parse hex and binary numbers
            switch (Char.ToLower(s[s.Length - 1]))
            {
                case 'h':
                    return Convert.ToInt32(s.Remove(s.Length - 1, 1), 16);
                case 'b':
                    return Convert.ToInt32(s.Remove(s.Length - 1, 1), 2);
            }
            // Decimal parsing follows the current culture's number rules.
            return Int32.Parse(s);
        }

        /// <summary>
        /// Rebuilds the list from XML written by SaveToFile, using XmlSerializer's default mapping
        /// for List&lt;InstructionDebugData&gt;. Each record's fields come back through their
        /// public setters. The reader created here is not disposed.
        /// </summary>
        public TraceMetaData(FileStream stream)
        {
            XmlSerializer s = new XmlSerializer(typeof(List<InstructionDebugData>));
            System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
            // With DTD processing prohibited, a document that contains a DTD makes the reader
            // throw XmlException, and the null resolver stops external resources from being
            // fetched.
            settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            // Input that does not match the expected shape makes Deserialize throw
            // InvalidOperationException.
            codeDebugData = (List<InstructionDebugData>)s.Deserialize(System.Xml.XmlReader.Create(stream, settings));
        }

        /// <summary>
        /// Writes the list as one XML document whose root name is the one XmlSerializer uses for
        /// List&lt;InstructionDebugData&gt;, so the FileStream constructor can read it back.
        /// </summary>
        public void SaveToFile(FileStream stream)
        {
            System.Xml.XmlDocument d = new System.Xml.XmlDocument();
            System.Xml.XmlNode newNode = d.CreateElement("ArrayOfInstructionDebugData");
            d.AppendChild(newNode);
            // FirstChild is the root just appended, because the new document has no declaration or
            // other nodes before it.
            newNode = d.FirstChild;

            // Each record creates its elements in document d, which it must do, because nodes from
            // another document cannot be appended. Records are written in list order, which keeps
            // index n equal to line n after reloading.
            foreach (InstructionDebugData data in codeDebugData)
                newNode.AppendChild(data.Serialize(d));

            // Writes at the stream's current position. An empty list still produces a root element
            // with no children, which reloads as an empty list.
            d.Save(stream);
        }
    }
}
