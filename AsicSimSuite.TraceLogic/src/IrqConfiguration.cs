/*
 * Interrupt configuration values: Unknown is -1, and the value 1 has no name.
 */
namespace AsicSimSuite.TraceLogic
{
    public enum IrqConfiguration
    {
        None = 0,
        Unknown = -1,
        Continue = 2,
        Restart = 3
    }
}
