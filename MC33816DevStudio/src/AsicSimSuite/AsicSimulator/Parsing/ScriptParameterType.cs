/*
 * Enumerates kinds of script-command parameters, numbered from 0 (FileName) upward in declaration
 * order.
 */
using System.Windows.Forms;

namespace AsicSimSuite.AsicSimulator.Parsing {
    public enum ScriptParameterType {
        FileName = 0,
        ExistingFileName,
        TimeValue,
        IntegerNumber,
        UlongNumber,
        NoVerbose,
        ChildrenWindow,
        WindowFormState,
        PictureBox,
        ByteNumber,
    }
}
