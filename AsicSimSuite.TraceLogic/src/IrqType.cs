/*
 * Interrupt kinds, numbered implicitly from 0 to 4 in declaration order.
 */
namespace AsicSimSuite.TraceLogic
{
    public enum IrqType
    {
        StartEdge,
        AutoDiag,
        Software,
        Driver,
        Unknown
    }
}
