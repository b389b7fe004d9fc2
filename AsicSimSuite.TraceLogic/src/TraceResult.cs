/*
 * Writes path elements to a text file during tracing and later replays them one at a time. The
 * constructor opens path.txt under the given prefix for writing, and Add writes one line per
 * element. Reset closes the writer and reopens the same file for reading, and MoveNext parses each
 * line into Current. Calls must follow that order, because Add needs the writer and MoveNext needs
 * the reader.
 */
namespace AsicSimSuite.TraceLogic
{
    using System.IO;

    public class TraceResult
    {
        public const string RawPathFileName = "path.txt";

        private bool complete;
        private string messagge;
        private PathRawElement upcPathCurrentElement;

        private StreamWriter writer = null;
        private StreamReader reader = null;

        public PathRawElement Current
        {
            get { return this.upcPathCurrentElement; }
        }

        public bool Complete
        {
            get
            {
                return this.complete;
            }

            set
            {
                this.complete = value;
            }
        }

        public string Messagge
        {
            get
            {
                return this.messagge;
            }

            set
            {
                this.messagge = value;
            }
        }

        public TraceResult(string writeFolderWithPrefix)
        {
            // The prefix is joined directly to the file name, so a folder prefix must end with a
            // separator.
            this.writer = new StreamWriter(writeFolderWithPrefix + TraceResult.RawPathFileName);
            
            this.complete = false;
            this.upcPathCurrentElement = null;
        }
        
        public void Add(PathRawElement step)
        {
            this.writer.WriteLine(step.ToString());
        }

        public void Reset(string writeFolderWithPrefix)
        {
            if (this.writer != null)
            {
                // Closing flushes the buffered lines, so the reader opened below sees everything
                // Add wrote.
                this.writer.Close();
                this.writer = null;
            }
            this.reader = new StreamReader(writeFolderWithPrefix + TraceResult.RawPathFileName);
        }

        public bool MoveNext()
        {
            if (!this.reader.EndOfStream)
            {
                this.upcPathCurrentElement = PathRawElement.Parse(this.reader.ReadLine());
                return true;
            }
            else
            {
                // The reader is closed at the end of the stream, so calling MoveNext again
                // afterwards fails.
                this.reader.Close();
                return false;
            }
        }
    }
}
