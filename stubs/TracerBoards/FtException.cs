// Stand-in for the USB (FTDI-style) driver's exception of the tracer boards; not the real driver.
// Status holds the driver's status code.
using System;

namespace AsicSimSuite.AsicTracer {
    public class FtException : Exception {
        /// <summary>Driver status: device not found.</summary>
        public const int DeviceNotFound = 2;

        public FtException(string message, int status) : base(message) {
            Status = status;
        }

        public int Status {
            get;
            private set;
        }
    }
}
