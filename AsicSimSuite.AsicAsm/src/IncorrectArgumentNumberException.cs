/*
 * Pairs a command with an argument number on top of the base exception's line data, both fixed at
 * construction and read-only afterwards.
 */
namespace AsicSimSuite.AsicAsm
{
    public class IncorrectArgumentNumberException : AssemblingException
    {
        private Command commandOfTheLine;
        private byte argumentNumber;

        /// <summary>
        /// The parameter order differs from IncorrectArgumentException: command and number come
        /// first, line data after.
        /// </summary>
        public IncorrectArgumentNumberException(Command command, byte argumentNumber, int codeLineNumber, CodeLineToSource lineCode, string message)
            : base(codeLineNumber, lineCode, message)
        {
            commandOfTheLine = command;
            this.argumentNumber = argumentNumber;
        }

        public Command CommandOfTheLine
        {
            get { return commandOfTheLine; }
        }

        public byte ArgumentNumber
        {
            get { return argumentNumber; }
        }
    }
} // namespace AsicSimSuite.AsicAsm
