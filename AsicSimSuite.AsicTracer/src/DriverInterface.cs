using System;
using System.IO;

namespace AsicSimSuite.AsicTracer {
    /// <summary>
    /// A tracer board. Acquire starts the capture and returns at once; the board writes the raw
    /// capture to DiskBuffer and raises AcquisitionComplete once when it ends (stop code, full
    /// memory or user abort). FormatData then turns the raw capture into the text stream that
    /// DebugCodesStream reads.
    /// </summary>
    public abstract class DriverInterface {
        public event EventHandler AcquisitionComplete;

        public abstract string PortName {
            get;
        }

        public BinaryWriter DiskBuffer {
            get;
            set;
        }

        public abstract void Acquire();

        public abstract void FormatData(BinaryReader raw, StreamWriter text);

        protected void OnAcquisitionComplete() {
            if (AcquisitionComplete != null) {
                AcquisitionComplete(this, EventArgs.Empty);
            }
        }
    }
}
