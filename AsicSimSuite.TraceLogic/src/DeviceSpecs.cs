/*
 * Maps a TargetDevice value to the wait table width and stop-code setting for that device. Any
 * value not listed gets the same answers as the first case (5 and true).
 */
namespace AsicSimSuite.TraceLogic
{
    public class DeviceSpecs
    {
        public TargetDevice Device { get; private set; }
        public DeviceSpecs(TargetDevice device)
        {
            this.Device = device;
        }

        /// <summary>
        /// One listed device gets 6 entries; all other values get 5.
        /// </summary>
        public int WaitTableWidth {
            get {
                switch (this.Device) {
                    case TargetDevice.eMGS625:      return 5;
                    case TargetDevice.eMGS3325:     return 6;
                    default:                        return 5;
                }
            }
        }

        public bool UseStopCode {
            get {
                switch (this.Device) {
                    case TargetDevice.eMGS625:      return true;
                    case TargetDevice.eMGS3325:     return false;
                    default:                        return true;
                }
            }
        }

        public override string ToString()
        {
            return this.Device.ToString();
        }
    }
}
