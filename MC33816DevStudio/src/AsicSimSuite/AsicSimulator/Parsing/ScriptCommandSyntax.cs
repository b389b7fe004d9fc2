/*
 * Describes one script command as a name, a command type and an ordered array of parameter types,
 * with the parameter count stored alongside the array.
 */
using System;

namespace AsicSimSuite.AsicSimulator.Parsing
{
    public class ScriptCommandSyntax
    {
        private string name;
        private ScriptCommandType type;
        private int paramNumber;
        private ScriptParameterType[] parameters;

        public string Name     { get { return name; } }
        public ScriptCommandType Type { get { return type; } }
        public int ParamNumber { get { return paramNumber; } }
        public ScriptParameterType[] Parameters { get { return parameters; } }

        public ScriptCommandSyntax(string name, ScriptCommandType type, params ScriptParameterType[] parameters)
        {
            this.type = type;
            this.name = name;
            this.parameters = parameters;
            // An explicit null argument leaves Parameters null with a count of zero, while a call
            // with no parameters gives an empty array, also counted as zero.
            if (this.parameters == null)
            {
                paramNumber = 0;
            }
            else
            {
                paramNumber = parameters.Length;
            }
        }
    }

}
