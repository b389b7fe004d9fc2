// Stand-in for the USB (Saturn) tracer board driver; no hardware. The board is present when the
// environment variable ASICTRACER_USB_CAPTURE names a capture file (see CaptureFileBoard);
// otherwise the constructor throws FtException with status DeviceNotFound.
namespace AsicSimSuite.AsicTracer {
    public class UsbInterface : CaptureFileBoard {
        public const string CaptureVariable = "ASICTRACER_USB_CAPTURE";

        public UsbInterface() {
            if (!Connect(CaptureVariable)) {
                throw new FtException("No Saturn tracer board on USB", FtException.DeviceNotFound);
            }
        }

        public override string PortName {
            get { return "USB (capture " + CaptureFileName + ")"; }
        }
    }
}
