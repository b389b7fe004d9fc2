// Stand-in for the serial (Icemu) tracer board driver; no hardware. The board is present when
// the environment variable ASICTRACER_COM_CAPTURE names a capture file (see CaptureFileBoard).
using System;

namespace AsicSimSuite.AsicTracer {
    public class ComInterface : CaptureFileBoard {
        public const string CaptureVariable = "ASICTRACER_COM_CAPTURE";

        public ComInterface() {
            if (!Connect(CaptureVariable)) {
                throw new InvalidOperationException("No Icemu tracer board on any serial port");
            }
        }

        public override string PortName {
            get { return "COM (capture " + CaptureFileName + ")"; }
        }
    }
}
