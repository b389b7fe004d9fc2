// Stand-in for a tracer board (shared by the ComInterface and UsbInterface stand-ins); no
// hardware. The board is "present" when the environment variable it names points to an existing
// capture file; once acquisition starts, the file is copied to DiskBuffer on a worker thread,
// which then raises AcquisitionComplete, as a board does when the stop code arrives.
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace AsicSimSuite.AsicTracer {
    public abstract class CaptureFileBoard : DriverInterface {
        private string captureFileName;

        /// <summary>
        /// Returns false when the variable is unset or names no file: the board is absent.
        /// </summary>
        protected bool Connect(string environmentVariable) {
            captureFileName = Environment.GetEnvironmentVariable(environmentVariable);
            return !string.IsNullOrEmpty(captureFileName) && File.Exists(captureFileName);
        }

        protected string CaptureFileName {
            get { return captureFileName; }
        }

        /// <summary>
        /// Returns at once; the capture starts when the message loop first goes idle, so the
        /// completion never races the loop's start-up.
        /// </summary>
        public override void Acquire() {
            Application.Idle += StartCapture;
        }

        private void StartCapture(object sender, EventArgs e) {
            Application.Idle -= StartCapture;
            Thread reader = new Thread(() => {
                DiskBuffer.Write(File.ReadAllBytes(captureFileName));
                DiskBuffer.Flush();
                OnAcquisitionComplete();
            });
            reader.Start();
        }

        /// <summary>
        /// The capture holds the text stream: an optional 4-character header ('_', board digit,
        /// compression digit, one filler) and hex digits. Only the header and the hex digits are
        /// written; line breaks and other characters in between are dropped.
        /// </summary>
        public override void FormatData(BinaryReader raw, StreamWriter text) {
            byte[] data = raw.ReadBytes((int)raw.BaseStream.Length);
            int start = 0;
            if (data.Length >= 4 && data[0] == '_') {
                text.Write(new char[] { (char)data[0], (char)data[1], (char)data[2], (char)data[3] });
                start = 4;
            }
            for (int n = start; n < data.Length; n++) {
                if (Uri.IsHexDigit((char)data[n])) {
                    text.Write((char)data[n]);
                }
            }
        }
    }
}
