/*
 * Names trace destinations, and every member has a negative value.
 */
namespace AsicSimSuite.TraceLogic
{
    public enum TraceDestination
    {
        Illegal = -1,
        EntryPoint = -2,
        AutoDiagnosisISR = -3,
        DriverDisabledISR = -4,
        SoftwareISR = -5,
        WaitExit1 = -6,
        WaitExit2 = -7,
        WaitExit3 = -8,
        WaitExit4 = -9,
        WaitExit5 = -10,
        /// <summary>
        /// WaitExit6 is -15, outside the -6 to -10 run of the other wait exits, because -11 to -14
        /// belong to later members.
        /// </summary>
        WaitExit6 = -15,
        JumpReg1 = -11,
        JumpReg2 = -12,
        IretContinue = -13,
        AuxiliaryReg = -14
    }
}
