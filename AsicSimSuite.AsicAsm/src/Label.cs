/*
 * An immutable value pairing a label's name with a line number; a default-constructed Label has a
 * null name and line zero.
 */
namespace AsicSimSuite.AsicAsm
{
    public struct Label
    {
        private string labelName;
        private int labelLineNumber;

        public Label(string labelName, int labelLineNumber)
        {
            this.labelLineNumber = labelLineNumber;
            this.labelName = labelName;
        }

        public string LabelName
        {
            get { return labelName; }
        }

        public int LabelLineNumber
        {
            get { return labelLineNumber; }
        }
    }
} // namespace AsicSimSuite.AsicAsm
