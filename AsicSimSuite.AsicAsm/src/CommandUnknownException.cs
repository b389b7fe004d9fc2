/*
 * Thrown by Assembler.Run when no command in the syntax has the line's first token as its name. It
 * keeps that token and passes a null message, so Message is the default Exception text.
 */
namespace AsicSimSuite.AsicAsm 
{
	public class CommandUnknownException : AssemblingException 
	{
		private string unknownCommandName;

		public CommandUnknownException(string unknownCommandName, int codeLineNumber, CodeLineToSource lineCode) : base (codeLineNumber, lineCode, null) 
		{
            this.unknownCommandName = unknownCommandName;
		}

		public string UnknownCommandName 
		{
			get { return this.unknownCommandName; }
		}
	}
}
