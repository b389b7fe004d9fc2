/*
 * Holds one raw trace code with a repeat count, and converts it to and from the text form "code X
 * count".
 */
namespace AsicSimSuite.TraceLogic
{
    public struct TraceRawElement
    {
        private byte code;
        private uint multiplicity;

        public byte Code
        {
            get
            {
                return code;
            }
        }

        public uint Multiplicity
        {
            get
            {
                return multiplicity;
            }
        }

        /// <summary>
        /// A single occurrence, so the multiplicity defaults to 1.
        /// </summary>
        public TraceRawElement(byte code)
        {
            this.code = code;
            this.multiplicity = 1;
        }

        public TraceRawElement(byte code, uint multiplicity)
        {
            this.code = code;
            this.multiplicity = multiplicity;
        }

        public override string ToString()
        {
            return code.ToString() + " X " + multiplicity.ToString();
        }

        /// <summary>
        /// Expects the exact ToString form. Splitting "5 X 3" on spaces gives "5", "X" and "3", so
        /// index 2 is the count. The middle token is not checked, and input with fewer than three
        /// tokens throws.
        /// </summary>
        public static TraceRawElement Parse(string input)
        {
            var splitResult = input.Split(' ');
            return new TraceRawElement(byte.Parse(splitResult[0]), uint.Parse(splitResult[2]));
        }
    }
}
