namespace AsicSimSuite.AsicAsm 
{
    /// <summary>
    /// Structure that store the definitions of the Enumerated value
    /// e.g. #define Mux A
    /// In this case defineName = "Mux" and defineValue ="A" so
    /// in the Assembly each time a "Mux" value is encountered it become 
    /// an "A" use full to better understanding on the users sides
    /// </summary>
    public struct Define 
    {
        /// <summary>
        /// Define entry
        /// </summary>
        public string defineName;
        /// <summary>
        /// Define value for the entry
        /// </summary>
        public string defineValue;
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="defineName">Nmae of the define</param>
        /// <param name="defineValue">Value of the define</param>
        public Define(string defineName, string defineValue)
        {
            this.defineName = defineName;
            this.defineValue = defineValue;
        }
    }

}
