namespace AsicSimSuite.AsicAsm
{
    /// <summary>
    /// A pair of values: an input and the output it maps to (e.g. SPI frequency and data RAM limit).
    /// </summary>
    public class Duple<T1, T2>
    {
        private T1 input;
        private T2 output;

        public Duple(T1 input, T2 output)
        {
            this.input = input;
            this.output = output;
        }

        public T1 Input
        {
            get { return input; }
        }

        public T2 Output
        {
            get { return output; }
        }
    }
}
