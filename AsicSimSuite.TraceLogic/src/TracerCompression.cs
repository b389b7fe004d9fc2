/*
 * Trace compression modes: Multiplicity is 0 and Sequence is 1.
 */
namespace AsicSimSuite.TraceLogic
{
    public enum TracerCompression
    {
        Multiplicity,
        Sequence
    }
}
