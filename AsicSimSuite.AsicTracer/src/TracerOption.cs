using System;
using System.Globalization;
using AsicSimSuite.TraceLogic;

namespace AsicSimSuite.AsicTracer {
    /// <summary>
    /// One parsed option. Val holds the value boxed as the type the tracer unboxes: ushort for
    /// addresses, registers and /m, float for /f, TargetDevice for /dev, IrqConfiguration for /ic
    /// and string for file names and symbols. Flags take no value and leave Val null.
    /// </summary>
    public class TracerOption {
        private TracerOptionType type;
        private TracerOptionSource specifiedLevel;
        private object val;
        private string valSt;

        public TracerOption(TracerOptionType type, TracerOptionSource specifiedLevel) {
            this.type = type;
            this.specifiedLevel = specifiedLevel;
        }

        public TracerOptionType Type {
            get { return type; }
        }

        public TracerOptionSource SpecifiedLevel {
            get { return specifiedLevel; }
        }

        public object Val {
            get { return val; }
        }

        /// <summary>
        /// The value as it was given.
        /// </summary>
        public string ValSt {
            get { return valSt; }
        }

        /// <summary>
        /// False for the flags and for the positional metadata name, which is its own value.
        /// </summary>
        public bool ValueRequired {
            get {
                switch (type) {
                    case TracerOptionType.h:
                    case TracerOptionType.ver:
                    case TracerOptionType.i:
                    case TracerOptionType.ov:
                    case TracerOptionType.xo:
                    case TracerOptionType.nodate:
                    case TracerOptionType.metadata:
                        return false;
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// Parses the text into the option's value type; numbers are decimal or 0x hex, names
        /// ignore case. Throws on a value the option cannot take.
        /// </summary>
        public void SetVal(string value) {
            switch (type) {
                case TracerOptionType.f:
                    float frequency = float.Parse(value);
                    if (frequency < AsicTracer.MinExecutionFrequency || frequency > AsicTracer.MaxExecutionFrequency) {
                        throw new ArgumentException(string.Format("/f value {0} is out of range {1} - {2} MHz", value, AsicTracer.MinExecutionFrequency, AsicTracer.MaxExecutionFrequency));
                    }
                    val = frequency;
                    break;
                case TracerOptionType.dev:
                    val = ParseName(typeof(TargetDevice), value);
                    break;
                case TracerOptionType.ic:
                    // The main window's choices are none, restart and continues ("continue" is a
                    // keyword there).
                    val = ParseName(typeof(IrqConfiguration), value.ToLower() == "continues" ? "continue" : value);
                    break;
                case TracerOptionType.sf:
                case TracerOptionType.conf:
                case TracerOptionType.r:
                case TracerOptionType.metadata:
                case TracerOptionType.s:
                case TracerOptionType.def:
                case TracerOptionType.rd:
                case TracerOptionType.on:
                    val = value;
                    break;
                default:
                    try {
                        if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) {
                            val = ushort.Parse(value.Substring(2), NumberStyles.AllowHexSpecifier);
                        } else {
                            val = ushort.Parse(value);
                        }
                    } catch (Exception) {
                        throw new ArgumentException(string.Format("/{0} value {1} is not a number from 0 to 65535 (or 0x0 to 0xFFFF)", type, value));
                    }
                    break;
            }
            valSt = value;
        }

        private object ParseName(Type enumType, string value) {
            foreach (string name in Enum.GetNames(enumType)) {
                if (string.Compare(name, value, StringComparison.OrdinalIgnoreCase) == 0) {
                    return Enum.Parse(enumType, name);
                }
            }
            throw new ArgumentException(string.Format("/{0} value {1} is not one of {2}", type, value, string.Join(", ", Enum.GetNames(enumType))));
        }
    }
}
