/*
 * Trace code kinds numbered 0 to 9. There is no WaitEntry1 member.
 */
namespace AsicSimSuite.TraceLogic
{
    public enum TracerCodeObjectData
    {
        DefaultPath,
        ForkedPath,
        AutoDiagnosis,
        DriverDisabled,
        StartEdge,
        WaitEntry2,
        WaitEntry3,
        WaitEntry4,
        WaitEntry5,
        WaitEntry6
    }
}
