/*
 * Names the byte codes that appear in trace data. Several names share one value, so turning a code
 * back into a name cannot tell those names apart.
 */
namespace AsicSimSuite.TraceLogic
{

    public enum DebugCode : byte 
    {
        DefaultPath         = 5,

        ForkedPath          = 10,
        HaltIrq             = 4,

        DriverIrq           = 2,
        StartEdgeIrq        = 3,

        WaitEntry1          = DefaultPath,
        WaitEntry2          = 6,
        WaitEntry3          = 11,
        WaitEntry4          = 13,
        WaitEntry5          = 9,
        WaitEntry6          = 12,

        AutoIretForked      = 1,
        AutoIretDefault     = 7,
        AutoIretWaitEntry1  = AutoIretDefault,
        AutoIretWaitEntry2  = HaltIrq,
        AutoIretWaitEntry3  = DriverIrq,
        AutoIretWaitEntry4  = 14,
        AutoIretWaitEntry5  = StartEdgeIrq,
        AutoIretWaitEntry6  = 8,

        /// <summary>
        /// StopPoint shares 12 with WaitEntry6, and SyncPoint shares 10 with ForkedPath.
        /// </summary>
        StopPoint           = 12,
        SyncPoint           = 10
    }

}
