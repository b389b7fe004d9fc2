/*
 * A single snapshot of what one execution path has loaded into the two jump registers and the five
 * wait entries, where -1 means not written. Copy gives independent snapshots, and DataMatch and
 * IsContained compare them by value so DestinationAnalyzer can tell whether a state has already
 * been seen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AsicSimSuite.TraceLogic
{
    public class DestinationSingle
    {
        #region fields
        private int                                         jr1;
        private int                                         jr2;
        private int[]                                       waitEntry;
        #endregion

        #region property
        public int Jr1 {
            get { return jr1; }
            set { jr1 = value; }
        }

        public int Jr2 {
            get { return jr2; }
            set { jr2 = value; }
        }

        public int[] WaitEntry {
            get { return waitEntry; }
            private set { waitEntry = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Create a new DestinationEntry with the condition that all the destinations are -1
        /// </summary>
        public DestinationSingle()
        {
            this.Jr1 = -1;
            this.Jr2 = -1;
            this.WaitEntry = new int[5];
            for (int i = 0; i < 5; i++)
                this.WaitEntry[i] = -1;
        }

        /// <summary>
        /// A new WaitEntry array is filled element by element, so the copy and the source never
        /// share the array.
        /// </summary>
        public DestinationSingle Copy()
        {
            DestinationSingle target = new DestinationSingle();
            target.Jr1 = this.Jr1;
            target.Jr2 = this.Jr2;
            for (int i = 0; i < 5; i++)
                target.WaitEntry[i] = this.WaitEntry[i];
            return target;
        }

        /// <summary>
        /// Wait entries print numbered from 1, such as "W1 -1".
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.Append("J1 ");
            result.Append(this.Jr1);
            result.Append(" ");
            result.Append("J2 ");
            result.Append(this.Jr2);
            result.Append(" ");
            for (int i = 0; i < 5; i++)
            {
                result.Append("W");
                result.Append(i + 1);
                result.Append(" ");
                result.Append(this.WaitEntry[i]);
                result.Append(" ");
            }
            return result.ToString();
        }

        /// <summary>
        /// Compares all seven values; the class has no Equals override, so this is the only value
        /// comparison.
        /// </summary>
        public bool DataMatch(DestinationSingle targetDest)
        {
            if (this.Jr1 != targetDest.Jr1)
                return false;
            if (this.Jr2 != targetDest.Jr2)
                return false;
            for (int i = 0; i < 5; i++)
                if (this.WaitEntry[i] != targetDest.WaitEntry[i])
                    return false;
            return true;
        }

        /// <summary>
        /// Linear scan using DataMatch; it returns false for an empty list.
        /// </summary>
        public bool IsContained(List<DestinationSingle> targetList)
        {
            foreach (DestinationSingle target in targetList)
                if (this.DataMatch(target))
                    return true;
            return false;
        }
        #endregion
    }
}
