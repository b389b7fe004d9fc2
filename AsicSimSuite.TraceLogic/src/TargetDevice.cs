/*
 * Maps each device name to 0 or 1, so many names alias.
 */
namespace AsicSimSuite.TraceLogic
{
    public enum TargetDevice
    {
        eMGS625 = 0,
        MC33816 = 0,
        eMGS3325 = 1,
        PT2000 = 1,
        eMGS = 0,
        HECUBA = 0,
        MSU = 1
    }
}
