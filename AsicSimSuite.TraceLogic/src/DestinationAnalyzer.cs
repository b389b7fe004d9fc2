/*
 * Explores every execution path of the instruction list from a start line. Along each path it
 * tracks what the two jump registers and five wait entries hold, and it records, per line, each
 * distinct register state that reaches that line. Straight fall-through runs in a loop, while any
 * other jump or wait target recurses with copies of the state and path. A path ends past the last
 * line, at a line that requests an interrupt, or at a line already seen with the same state, which
 * is also what stops loops. The static DebugData and DestinationList must be set before Fork, with
 * DestinationList holding at least DebugData.Count slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AsicSimSuite.TraceLogic
{
    /// <summary>
    ///  Performs recursive analysys of destination of jump and wait instructions
    /// </summary>
    public class DestinationAnalyzer
    {
        #region constants
        /// <summary>
        /// Format arguments: {0} is the current line, {1} is the wait entry number or the target
        /// line, and {2} is the hex path built by PathString.
        /// </summary>
        const String WaitNotDefineError     = "Wait instruction on line {0} can be reached without specifing the row{1} destination.\nThe execution path is {2}";
        const String JumpNotDefineError     = "Jump instruction on line {0} can be reached without specifing the destination.\nThe execution path is {2}";
        const String WaitOutOfCodeError     = "Wait instruction on line {0} points to line {1} which is beyond the end of the code.\nThe execution path is {2}";
        const String JumpOutOfCodeError     = "Jump instruction on line {0} points to line {1} which is beyond the end of the code.\nThe execution path is {2}";
        #endregion

        #region fields
        /// <summary>
        /// Static, so every analyzer instance and every recursive Fork call reads the same
        /// instruction list.
        /// </summary>
        private static List<InstructionDebugData>           debugData;
        /// <summary>
        /// One slot per code line. A slot stays null until the line is first reached, then holds
        /// each distinct register state seen there; results build up across calls until the array
        /// is replaced.
        /// </summary>
        private static List<DestinationSingle>[]            destinationList;
        #endregion
        #region properties
        public static List<InstructionDebugData> DebugData {
            get { return debugData; }
            set { debugData = value; }
        }

        public static List<DestinationSingle>[] DestinationList {
            get { return destinationList; }
            set { destinationList = value; }
        }
        #endregion
        /// <summary>
        /// Analyze the program execution path starting from a given position
        /// </summary>
        /// <param name="startPosition">Position where to start the analysys</param>
        /// <param name="inputDest">Input destination</param>
        /// <param name="executedPath">List containing the line numbers of all previous instructions</param>
        public void Fork(int startPosition, DestinationSingle inputDest, List<int> executedPath)
        {
            int currentPosition = startPosition;
            InstructionDebugData currentDebugLine;
            bool NextLineExec = true;
            // Copying means changes made on this path never reach the caller's state. Sibling
            // destinations in the loop below therefore fork from the same state, because each
            // recursive Fork copies again.
            DestinationSingle workDest = inputDest.Copy();
            // The caller's path list is also copied, so branches do not append lines to each
            // other's paths.
            List<int> workPath = new List<int>(executedPath);
            while (NextLineExec)
            {
                NextLineExec = false;
                // check if we are beyond the end of the code
                if (currentPosition >= DebugData.Count)
                    return;
                // find the line of instruction we are evaluating
                currentDebugLine    = DebugData[currentPosition];
                // add the line to the list of lines executed for this path
                if (workPath.Count == 0)
                    workPath.Add(currentPosition);
                else
                    if (workPath.Last() != currentPosition)
                        workPath.Add(currentPosition);
                // if the instruction request an interrupt then exit the execution
                if (currentDebugLine.RequestInterrupt)
                    return;
                // load the destination registers
                if (currentDebugLine.LoadJumpRegister1)
                    workDest.Jr1 = currentDebugLine.RegisterDestination;
                else if (currentDebugLine.LoadJumpRegister2)
                    workDest.Jr2 = currentDebugLine.RegisterDestination;
                else if (currentDebugLine.CreateWaitEntry)
                    if (currentDebugLine.RegisterDestination == (int)TraceDestination.JumpReg1)
                        workDest.WaitEntry[currentDebugLine.WaitEntryNumber - 1] = workDest.Jr1;
                    else if (currentDebugLine.RegisterDestination == (int)TraceDestination.JumpReg2)
                        workDest.WaitEntry[currentDebugLine.WaitEntryNumber - 1] = workDest.Jr2;
                    else
                        workDest.WaitEntry[currentDebugLine.WaitEntryNumber - 1] = currentDebugLine.RegisterDestination;
                // check if this line has been analyzed before and if the destinations are the same as before
                if (DestinationList[currentPosition] == null)
                {
                    // Recording happens after the loads, so the stored snapshot is the state as it
                    // leaves this line.
                    DestinationList[currentPosition] = new List<DestinationSingle>();
                    DestinationList[currentPosition].Add(workDest.Copy());
                }
                else
                {
                    if (workDest.IsContained(DestinationList[currentPosition]))
                        return;
                    else
                        DestinationList[currentPosition].Add(workDest.Copy());
                }
                // analyze each destination this JMP/WAIT can have
                foreach (int destinationDescriptor in currentDebugLine.Destination)
                {
                    switch ((TraceDestination)destinationDescriptor)
                    {
                        // cases where the destination is in one of the wait tables
                        case TraceDestination.WaitExit1:
                            // A value of -1 is the DestinationSingle default, meaning no line on
                            // this path wrote that entry.
                            if (workDest.WaitEntry[0] < 0)
                                throw new Exception(String.Format(WaitNotDefineError, currentPosition, 1, PathString(workPath)));
                            if (workDest.WaitEntry[0] >= DebugData.Count)
                                throw new Exception(String.Format(WaitOutOfCodeError, currentPosition, workDest.WaitEntry[0], PathString(workPath)));
                            // Recurses with the current state; the recursive call copies it, so
                            // the later destinations of this line still see this line's state.
                            Fork(workDest.WaitEntry[0], workDest, workPath);
                            break;
                        case TraceDestination.WaitExit2:
                            if (workDest.WaitEntry[1] < 0)
                                throw new Exception(String.Format(WaitNotDefineError, currentPosition, 2, PathString(workPath)));
                            if (workDest.WaitEntry[1] >= DebugData.Count)
                                throw new Exception(String.Format(WaitOutOfCodeError, currentPosition, workDest.WaitEntry[1], PathString(workPath)));
                            Fork(workDest.WaitEntry[1], workDest, workPath);
                            break;
                        case TraceDestination.WaitExit3:
                            if (workDest.WaitEntry[2] < 0)
                                throw new Exception(String.Format(WaitNotDefineError, currentPosition, 3, PathString(workPath)));
                            if (workDest.WaitEntry[2] >= DebugData.Count)
                                throw new Exception(String.Format(WaitOutOfCodeError, currentPosition, workDest.WaitEntry[2], PathString(workPath)));
                            Fork(workDest.WaitEntry[2], workDest, workPath);
                            break;
                        case TraceDestination.WaitExit4:
                            if (workDest.WaitEntry[3] < 0)
                                throw new Exception(String.Format(WaitNotDefineError, currentPosition, 4, PathString(workPath)));
                            if (workDest.WaitEntry[3] >= DebugData.Count)
                                throw new Exception(String.Format(WaitOutOfCodeError, currentPosition, workDest.WaitEntry[3], PathString(workPath)));
                            Fork(workDest.WaitEntry[3], workDest, workPath);
                            break;
                        case TraceDestination.WaitExit5:
                            if (workDest.WaitEntry[4] < 0)
                                throw new Exception(String.Format(WaitNotDefineError, currentPosition, 5, PathString(workPath)));
                            if (workDest.WaitEntry[4] >= DebugData.Count)
                                throw new Exception(String.Format(WaitOutOfCodeError, currentPosition, workDest.WaitEntry[4], PathString(workPath)));
                            Fork(workDest.WaitEntry[4], workDest, workPath);
                            break;
                        // cases where the destination is in the jump regs
                        case TraceDestination.JumpReg1:
                            // A jump through a register that is still -1 or points past the end
                            // aborts the whole analysis with the path so far.
                            if (workDest.Jr1 < 0)
                                throw new Exception(String.Format(JumpNotDefineError, currentPosition, 1, PathString(workPath)));
                            if (workDest.Jr1 >= DebugData.Count)
                                throw new Exception(String.Format(JumpOutOfCodeError, currentPosition, workDest.Jr1, PathString(workPath)));
                            Fork(workDest.Jr1, workDest, workPath);
                            break;
                        case TraceDestination.JumpReg2:
                            if (workDest.Jr2 < 0)
                                throw new Exception(String.Format(JumpNotDefineError, currentPosition, 2, PathString(workPath)));
                            if (workDest.Jr2 >= DebugData.Count)
                                throw new Exception(String.Format(JumpOutOfCodeError, currentPosition, workDest.Jr2, PathString(workPath)));
                            Fork(workDest.Jr2, workDest, workPath);
                            break;
                        default:
                            // Other descriptors are literal line numbers, and negative ones are
                            // skipped.
                            if (destinationDescriptor < 0)
                                break;
                            if (destinationDescriptor != currentPosition + 1)
                                    Fork(destinationDescriptor, workDest, workPath);
                            else
                                NextLineExec = true;
                            break;
                    }
                }
                // The flag is reset at the top of each pass, so the loop ends unless some
                // destination was the next line.
                if (NextLineExec)
                    currentPosition++;
            }
        }

        /// <summary>
        /// Writes each position as three uppercase hex digits followed by a dash; for example, [10,
        /// 255] gives "00A-0FF-".
        /// </summary>
        private static string PathString(List<int> path)
        {
            StringBuilder result = new StringBuilder();
            foreach (int step in path)
            {
                result.Append(step.ToString("X3"));
                result.Append("-");
            }
            return result.ToString();
        }
    }
}
