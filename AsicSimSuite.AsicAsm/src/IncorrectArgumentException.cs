/*
 * Holds, beside the line number, source mapping and message passed to AssemblingException, the
 * command of the line, the position of the rejected argument and that argument's text. All of
 * these are set once in the constructor and exposed only through read-only properties.
 */
namespace AsicSimSuite.AsicAsm
{
    public class IncorrectArgumentException : AssemblingException
    {
        private Command commandOfTheLine;
        private byte argumentNumber;
        private string incorrectArgumentName;

        public IncorrectArgumentException(int codeLineNumber, CodeLineToSource lineCode, Command commandOfTheLine, string incorrectArgumentName, byte argumentNumber, string message)
            :base(codeLineNumber, lineCode, message)
        {
            this.argumentNumber = argumentNumber;
            this.commandOfTheLine = commandOfTheLine;
			this.incorrectArgumentName = incorrectArgumentName;
        }

        public Command CommandOfTheLine
        {
            get { return commandOfTheLine; }
        }

        /// <summary>
        /// The value is kept exactly as the caller passed it, and no range check is made here.
        /// </summary>
        public byte ArgumentNumber
        {
            get { return argumentNumber; }
        }

		public string IncorrectArgumentName{
			get { return incorrectArgumentName; }
		}
    }
} // namespace AsicSimSuite.AsicAsm
