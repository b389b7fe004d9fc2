namespace AsicSimSuite.AsicAsm
{
    /// <summary>
    /// A label used as a relative address lies farther than its field can reach.
    /// </summary>
    public class OutOfBoundsRelativeAddressException : AssemblingException
    {
        private byte argumentNumber;

        public OutOfBoundsRelativeAddressException(int codeLineNumber, CodeLineToSource lineCode, byte argumentNumber, string message)
            : base(codeLineNumber, lineCode, message)
        {
            this.argumentNumber = argumentNumber;
        }

        public byte ArgumentNumber
        {
            get { return argumentNumber; }
        }
    }
}
