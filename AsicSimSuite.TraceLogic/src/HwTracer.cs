/*
 * Lists tracer hardware kinds, which take the implicit values 0 to 3.
 */
namespace AsicSimSuite.TraceLogic
{
    public enum HwTracer
    {
        Icemu,
        Avnet,
        Saturn,
        Unknown
    }
}
