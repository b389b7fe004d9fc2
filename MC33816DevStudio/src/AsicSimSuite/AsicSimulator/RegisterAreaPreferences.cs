/*
 * Holds a named list of IOFormat entries for a register area; the list starts empty, and only
 * derived classes may replace it, though callers can change its contents.
 */
using System.Collections.Generic;
using AsicSimSuite.AsicTracer;

namespace AsicSimSuite.AsicSimulator
{
    public class RegisterAreaPreferences
    {
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private List<IOFormat> format;
        public List<IOFormat> Format
        {
            get { return format; }
            protected set { format = value; }
        }

        public RegisterAreaPreferences()
        {
            format = new List<IOFormat>();
        }
    }
}
