/*
 * Message-only error from the argument converters, which CompileLine rewraps as
 * IncorrectArgumentException.
 */
using System;

namespace AsicSimSuite.AsicAsm 
{
    public class GenericException : Exception 
    {
        public GenericException(string message) : base(message) 
        {}
    }
}
