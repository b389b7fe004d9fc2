/*
 * Merges the register snapshots recorded for one line into per-register sets of possible
 * destinations: one list for each jump register and five for the wait entries. It formats these as
 * counts, as raw line numbers, or as labels looked up in the instruction list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AsicSimSuite.TraceLogic
{
    public class DestinationGroup
    {
        #region fields
        private List<int>                                   jr1;
        private List<int>                                   jr2;
        private List<int>[]                                 waitEntry;
        #endregion

        #region properties
        public List<int> Jr1 {
            get { return jr1; }
            set { jr1 = value; }
        }

        public List<int> Jr2 {
            get { return jr2; }
            set { jr2 = value; }
        }

        public List<int>[] WaitEntry {
            get { return waitEntry; }
            private set { waitEntry = value; }
        }
#endregion
        #region methods
        public DestinationGroup()
        {
            this.Jr1 = new List<int>();
            this.Jr2 = new List<int>();
            // Five wait entry lists, matching the five entries in DestinationSingle.
            this.WaitEntry = new List<int>[5];
            for (int i = 0; i < 5; i++)
                this.WaitEntry[i] = new List<int>();
        }

        /// <summary>
        /// A null input gives an empty group. Each snapshot contributes only written values (0 or
        /// more), and Contains drops duplicates while keeping first-seen order; for example, Jr1
        /// values 4, -1, 4 give [4].
        /// </summary>
        public DestinationGroup(List<DestinationSingle> inputList)
        {
            this.Jr1 = new List<int>();
            this.Jr2 = new List<int>();
            this.WaitEntry = new List<int>[5];
            for (int i = 0; i < 5; i++)
                this.WaitEntry[i] = new List<int>();
            if (inputList == null)
                return;
            foreach (DestinationSingle singleDest in inputList)
            {
                // add jump destination to the list if register has been written
                if (singleDest.Jr1 >= 0 && !this.Jr1.Contains(singleDest.Jr1))
                    this.Jr1.Add(singleDest.Jr1);
                if (singleDest.Jr2 >= 0 && !this.Jr2.Contains(singleDest.Jr2))
                    this.Jr2.Add(singleDest.Jr2);
                // evaluate all the waits
                for (int i = 0; i < 5; i++)
                    if (singleDest.WaitEntry[i] >= 0 && !this.WaitEntry[i].Contains(singleDest.WaitEntry[i]))
                        this.WaitEntry[i].Add(singleDest.WaitEntry[i]);
            }
        }

        /// <summary>
        /// With details, it lists the actual line numbers; without, only the counts, such as
        /// "J1(2)J2(0)W0(1)W1(0)..."; wait entries are numbered from 0 here.
        /// </summary>
        public string ToString(bool details)
        {
            StringBuilder sb = new StringBuilder();
            if (details)
            {
                sb.Append("Jr1 ");
                foreach (int destination in this.Jr1)
                {
                    sb.Append(destination);
                    sb.Append(" ");
                }
                sb.Append("Jr2 ");
                foreach (int destination in this.Jr2)
                {
                    sb.Append(destination);
                    sb.Append(" ");
                }
                for (int i = 0; i < this.WaitEntry.Length; i++)
                {
                    sb.Append("Wait");
                    sb.Append(i);
                    sb.Append(" ");
                    foreach (int destination in this.WaitEntry[i])
                    {
                        sb.Append(destination);
                        sb.Append(" ");
                    }
                }
            }
            else
            {
                sb.Append("J1(");
                sb.Append(this.Jr1.Count);
                sb.Append(")J2(");
                sb.Append(this.Jr2.Count);
                sb.Append(")");
                for (int i = 0; i < this.WaitEntry.Length; i++)
                {
                    sb.Append("W");
                    sb.Append(i);
                    sb.Append("(");
                    sb.Append(this.WaitEntry[i].Count);
                    sb.Append(")");
                }
            }
            return sb.ToString();
        }

        public override string ToString()
        {
            return this.ToString(false);
        }

        /// <summary>
        /// Each destination is used as an index into traceData to print its Label, so every stored
        /// line must be within that list.
        /// </summary>
        public string ToString(List<InstructionDebugData> traceData)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<<Jr1>> ");
            foreach (int destination in this.Jr1)
            {
                sb.Append(traceData[destination].Label);
                sb.Append(" ");
            }
            sb.Append("<<Jr2>> ");
            foreach (int destination in this.Jr2)
            {
                sb.Append(traceData[destination].Label);
                sb.Append(" ");
            }
            for (int i = 0; i < this.WaitEntry.Length; i++)
            {
                sb.Append("<<Wait");
                sb.Append(i);
                sb.Append(">> ");
                foreach (int destination in this.WaitEntry[i])
                {
                    sb.Append(traceData[destination].Label);
                    sb.Append(" ");
                }
            }
            return sb.ToString();
        }
        #endregion
    }
}
