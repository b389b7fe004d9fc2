/*
 * Replays a recorded stream of per-step debug codes against per-instruction metadata to rebuild
 * which microcode address (UPC) the device executed at each step, and produces a run-length trace.
 * Decode drives the loop. For each code it looks up the metadata of the current UPC and lets
 * UpdateMirrorStatus copy that instruction's register, wait-table and iconf writes into a mirrored
 * AsicStatus. It then resolves the next UPC through NextUpcValue, calling UpdateIrqReturnAddress
 * first whenever an interrupt ends. All three helpers read and change the same mirrored status, so
 * they must run in that order within a step. Consecutive steps at the same UPC are merged into one
 * PathRawElement, and any exception ends decoding with a partial result instead of propagating.
 */
using System;
using System.IO;
using AsicSimSuite.TraceLogic;

namespace AsicSimSuite.TraceLogic
{
    /// <summary>
    /// Provide high level methods to extract run-time information from an instance of type DebugCodesStream
    /// </summary>
    public class Tracer
    {
        #region Fields
        
        /// <summary>
        /// Per-instruction metadata built from the metadata stream. Its CodeDebugData is indexed by
        /// UPC, and each entry's Destination array is indexed by a TracerCodeObjectData selector.
        /// </summary>
        private TraceMetaData traceData;
        /// <summary>
        /// Mirrored controller state (UPC, jump and auxiliary registers, wait table, interrupt
        /// flags) that Decode and its helpers update step by step. Decode never resets it, so a
        /// second call starts from the state the first one left.
        /// </summary>
        private AsicStatus mirrorStatus;
        /// <summary>
        /// Static, so one device description is shared by every Tracer. Its WaitTableWidth and
        /// UseStopCode decide whether wait entry 6 is decoded as a wait entry, treated as a stop,
        /// or rejected.
        /// </summary>
        private static DeviceSpecs target;
        #endregion

        public static DeviceSpecs Target 
        {
            get { return target;  }
            set { target = value; }
        }

        #region Properties

        /// <summary>
        /// Can be replaced after construction; Decode reads CodeDebugData from whichever instance
        /// is set at the time.
        /// </summary>
        public TraceMetaData TraceData
        {
            get { return traceData; }
            set { traceData = value; }
        }

        /// <summary>
        /// Read-only reference, but it returns the live mirror that Decode changes, so after Decode
        /// it holds the state reached after the last decoded step.
        /// </summary>
        public AsicStatus MirrorStatus
        {
            get { return mirrorStatus; }
        }
        #endregion

        /// <summary>
        /// Construct a new object of this type
        /// </summary>
        /// <param name="metadataStream">The stream associated with .mtr file for this simulation</param>
        /// <param name="irqInProgress"></param>
        /// <param name="traceTrigger"></param>
        /// <param name="stopTrigger"></param>
        public Tracer(FileStream metadataStream, bool irqInProgress, ushort traceTrigger, ushort stopTrigger)
        {
            // Metadata is read first. The mirror is then seeded with the initial interrupt flag
            // and the two trigger addresses, and TraceTrigger becomes the UPC of the first path
            // element in Decode.
            this.traceData = new TraceMetaData(metadataStream);
            this.mirrorStatus = new AsicStatus(irqInProgress, traceTrigger, stopTrigger);
        }


        /// <summary>
        /// Extract run-time information from a DebugCodesStream. Information computed at each simulation step are stored in a TraceResult object
        /// </summary>
        public TraceResult Decode(DebugCodesStream dbgCodes, string writeFolderWithPrefix)
        {
            // prepare an object which will be filled by the method
            var r = new TraceResult(writeFolderWithPrefix);

            // Next UPC computed for the current step. Every switch case either assigns it or
            // throws, so it is always set before use.
            int howManyCodes;
            // UPC of the instruction that raised the interrupt, or -1 when none is recorded.
            // UpdateIrqReturnAddress replays that instruction's destination to find where the ISR
            // returns to.
            int irqInitialPos                   = -1;               // used in fixing the address to return after an iret continue
            // Count of fully processed steps, also reported in the error message. The failing step
            // is not included, because the count is incremented only after a step completes.
            int j                               = 0;                // used on the throbber
            // Index of the next 2% progress mark, so nextPath * 2 is the percentage printed.
            int nextPath                        = 1;                // used on the throbber
            InstructionDebugData singleMetaData;                    // used to store a copy of controller status at a given step

            // The path being built starts at the trace trigger address. It is added to the result
            // only when the UPC changes or its time counter saturates.
            var currPath                        = new PathRawElement(mirrorStatus.TraceTrigger);
            // Initialised so the catch block can report a code even if the stream fails before the
            // first Current is read.
            DebugCode singleCode                = DebugCode.DefaultPath;

            // Every exception raised inside the loop, including MoveNext failures, "Unexpected
            // Code" and target-capability errors from the helpers, is caught below and turned into
            // a partial TraceResult.
            try
            {
                // cycle over all saved simulation steps
                while (dbgCodes.MoveNext())
                {
                    // The metadata used for this step belongs to the instruction at the mirrored
                    // UPC set by the previous step. UpdateMirrorStatus runs before the switch, so
                    // registers and wait entries loaded by this instruction are already visible
                    // when its destination is resolved.
                    singleCode = (DebugCode)dbgCodes.Current;

                    // store a copy of controller status at the given step
                    singleMetaData = this.traceData.CodeDebugData[mirrorStatus.UpcPosition];

                    // mirror the current controller status 
                    UpdateMirrorStatus(singleMetaData);

                    // if an interrupt is in progress, save the next step and remove unnecessary code based on status of iconf...
                    if (mirrorStatus.IrqInProgress)
                    {
                        // Inside an ISR, plain path codes follow the current instruction's
                        // destination. If that instruction clears the interrupt, the return
                        // address is computed first, so an IretContinue destination resolved by
                        // NextUpcValue reads the fresh IrqReturnAddress.
                        switch (singleCode)
                        {
                            case DebugCode.DefaultPath:
                                if (singleMetaData.ClearInterrupt)
                                    UpdateIrqReturnAddress(singleMetaData, irqInitialPos, TracerCodeObjectData.DefaultPath, false);
                                howManyCodes = NextUpcValue(singleMetaData, TracerCodeObjectData.DefaultPath);
                                break;

                            case DebugCode.ForkedPath:
                                if (singleMetaData.ClearInterrupt)
                                    UpdateIrqReturnAddress(singleMetaData, irqInitialPos, TracerCodeObjectData.ForkedPath, false);
                                howManyCodes = NextUpcValue(singleMetaData, TracerCodeObjectData.ForkedPath);
                                break;

                            case DebugCode.WaitEntry2:
                                if (singleMetaData.ClearInterrupt)
                                    UpdateIrqReturnAddress(singleMetaData, irqInitialPos, TracerCodeObjectData.WaitEntry2, false);
                                howManyCodes = NextUpcValue(singleMetaData, TracerCodeObjectData.WaitEntry2);
                                break;

                            case DebugCode.WaitEntry3:
                                if (singleMetaData.ClearInterrupt)
                                    UpdateIrqReturnAddress(singleMetaData, irqInitialPos, TracerCodeObjectData.WaitEntry3, false);
                                howManyCodes = NextUpcValue(singleMetaData, TracerCodeObjectData.WaitEntry3);
                                break;

                            case DebugCode.WaitEntry4:
                                if (singleMetaData.ClearInterrupt)
                                    UpdateIrqReturnAddress(singleMetaData, irqInitialPos, TracerCodeObjectData.WaitEntry4, false);
                                howManyCodes = NextUpcValue(singleMetaData, TracerCodeObjectData.WaitEntry4);
                                break;

                            case DebugCode.WaitEntry5:
                                if (singleMetaData.ClearInterrupt)
                                    UpdateIrqReturnAddress(singleMetaData, irqInitialPos, TracerCodeObjectData.WaitEntry5, false);
                                howManyCodes = NextUpcValue(singleMetaData, TracerCodeObjectData.WaitEntry5);
                                break;

                            // Without a sixth wait entry, the same code is read as the stop code
                            // and jumps to the stop point. A target with neither feature cannot
                            // produce it, so decoding aborts.
                            case DebugCode.WaitEntry6:

                                if (Target.WaitTableWidth > 5)
                                {
                                    if (singleMetaData.ClearInterrupt)
                                        UpdateIrqReturnAddress(singleMetaData, irqInitialPos, TracerCodeObjectData.WaitEntry6, false);
                                    howManyCodes = NextUpcValue(singleMetaData, TracerCodeObjectData.WaitEntry6);
                                }
                                else
                                {
                                    if (Target.UseStopCode)
                                        howManyCodes = mirrorStatus.StopPoint;

                                    else
                                        throw new Exception("Error: the specified target (" + Target.ToString() + ") support neither Stop code nor WaitTable longer than 5");
                                }
                                break;

                            // Automatic return codes always end the ISR. The return address is
                            // computed with auto set, so iconf may redirect it to the entry point;
                            // the UPC then jumps straight to that address, and the origin marker
                            // goes back to -1.
                            case DebugCode.AutoIretForked:
                                UpdateIrqReturnAddress(singleMetaData, irqInitialPos, TracerCodeObjectData.ForkedPath, true);
                                howManyCodes = mirrorStatus.IrqReturnAddress;
                                irqInitialPos = -1;
                                break;

                            case DebugCode.AutoIretDefault:
                                UpdateIrqReturnAddress(singleMetaData, irqInitialPos, TracerCodeObjectData.DefaultPath, true);
                                howManyCodes = mirrorStatus.IrqReturnAddress;
                                irqInitialPos = -1;
                                break;

                            // Inside an ISR, HaltIrq, DriverIrq and StartEdgeIrq act as automatic
                            // returns along wait entries 2, 3 and 5 respectively, instead of
                            // starting a new interrupt.
                            case DebugCode.HaltIrq:
                                UpdateIrqReturnAddress(singleMetaData, irqInitialPos, TracerCodeObjectData.WaitEntry2, true);
                                howManyCodes = mirrorStatus.IrqReturnAddress;
                                irqInitialPos = -1;
                                break;

                            case DebugCode.DriverIrq:
                                UpdateIrqReturnAddress(singleMetaData, irqInitialPos, TracerCodeObjectData.WaitEntry3, true);
                                howManyCodes = mirrorStatus.IrqReturnAddress;
                                irqInitialPos = -1;
                                break;

                            case DebugCode.AutoIretWaitEntry4:
                                UpdateIrqReturnAddress(singleMetaData, irqInitialPos, TracerCodeObjectData.WaitEntry4, true);
                                howManyCodes = mirrorStatus.IrqReturnAddress;
                                irqInitialPos = -1;
                                break;

                            case DebugCode.StartEdgeIrq:
                                UpdateIrqReturnAddress(singleMetaData, irqInitialPos, TracerCodeObjectData.WaitEntry5, true);
                                howManyCodes = mirrorStatus.IrqReturnAddress;
                                irqInitialPos = -1;
                                break;

                            // Checked before UpdateIrqReturnAddress, so the interrupt state is
                            // left unchanged for a target without a sixth wait entry.
                            case DebugCode.AutoIretWaitEntry6:
                                if (Target.WaitTableWidth < 6)
                                    throw new Exception("Error: Wait entry 6 is not supported by device " + Target.ToString());
                                UpdateIrqReturnAddress(singleMetaData, irqInitialPos, TracerCodeObjectData.WaitEntry6, true);
                                howManyCodes = mirrorStatus.IrqReturnAddress;
                                irqInitialPos = -1;
                                break;

                            // "X1" prints at least one hex digit, e.g. code 0x1F prints "1F".
                            default:
                                throw new Exception("Illegal Code : " + ((byte)singleCode).ToString("X1"));
                        }
                    }
                    // ...if no irq is in progress, check for an interrupt request...
                    else
                    {
                        // Outside an ISR, each code either follows one destination slot of the
                        // current instruction or enters an interrupt. For an interrupt code it
                        // records the current UPC as the origin, sets the source and raises the
                        // in-progress flag.
                        switch (singleCode)
                        {
                            case DebugCode.DefaultPath:
                                howManyCodes = NextUpcValue(singleMetaData, TracerCodeObjectData.DefaultPath);
                                break;

                            case DebugCode.ForkedPath:
                                howManyCodes = NextUpcValue(singleMetaData, TracerCodeObjectData.ForkedPath);

                                // A software interrupt is entered only on the forked path of an
                                // instruction that requests one. The next UPC has already been
                                // taken from the forked slot, and the mirrored UPC still holds
                                // this instruction's address, which becomes the origin.
                                if (singleMetaData.RequestInterrupt)
                                {
                                    irqInitialPos = mirrorStatus.UpcPosition;
                                    mirrorStatus.IrqSource = IrqType.Software;
                                    mirrorStatus.IrqInProgress = true;
                                }
                                break;

                            // These interrupt codes set the in-progress flag before NextUpcValue,
                            // so the ISR slot is resolved with the interrupt already active. Only
                            // the source type and the destination slot differ between them.
                            case DebugCode.HaltIrq:
                                irqInitialPos = mirrorStatus.UpcPosition;
                                mirrorStatus.IrqSource = IrqType.AutoDiag;
                                mirrorStatus.IrqInProgress = true;
                                howManyCodes = NextUpcValue(singleMetaData, TracerCodeObjectData.AutoDiagnosis);
                                break;

                            case DebugCode.DriverIrq:
                                irqInitialPos = mirrorStatus.UpcPosition;
                                mirrorStatus.IrqSource = IrqType.Driver;
                                mirrorStatus.IrqInProgress = true;
                                howManyCodes = NextUpcValue(singleMetaData, TracerCodeObjectData.DriverDisabled);
                                break;

                            case DebugCode.StartEdgeIrq:
                                irqInitialPos = mirrorStatus.UpcPosition;
                                mirrorStatus.IrqSource = IrqType.StartEdge;
                                mirrorStatus.IrqInProgress = true;
                                howManyCodes = NextUpcValue(singleMetaData, TracerCodeObjectData.StartEdge);
                                break;

                            case DebugCode.WaitEntry2:
                                howManyCodes = NextUpcValue(singleMetaData, TracerCodeObjectData.WaitEntry2);
                                break;

                            case DebugCode.WaitEntry3:
                                howManyCodes = NextUpcValue(singleMetaData, TracerCodeObjectData.WaitEntry3);
                                break;

                            case DebugCode.WaitEntry4:
                                howManyCodes = NextUpcValue(singleMetaData, TracerCodeObjectData.WaitEntry4);
                                break;

                            case DebugCode.WaitEntry5:
                                howManyCodes = NextUpcValue(singleMetaData, TracerCodeObjectData.WaitEntry5);
                                break;

                            // Same wait-entry-6 versus stop-code rule as inside an ISR.
                            case DebugCode.WaitEntry6:
                                if (Target.WaitTableWidth > 5)
                                    howManyCodes = NextUpcValue(singleMetaData, TracerCodeObjectData.WaitEntry6);

                                else
                                {
                                    if (Target.UseStopCode)
                                        howManyCodes = mirrorStatus.StopPoint;

                                    else
                                        throw new Exception("Error: the specified target (" + Target.ToString() + ") support neither Stop code nor WaitTable longer than 5");
                                }
                                break;

                            default:
                                throw new Exception("Illegal Code : " + ((byte)singleCode).ToString("X1"));
                        }
                    }

                    // at the end of the steps, update the mirrored UPC
                    mirrorStatus.UpcPosition = (ushort)howManyCodes;
       
                    // add the current step to the "path" only if is significant: otherwise just increase the "transact time"
                    if ((ushort)howManyCodes == currPath.Upc)
                    {
                        // When the UPC repeats, the step only extends the current element's time.
                        // When that counter is full, the element is closed and a new one starts at
                        // the same UPC, so long stalls become several consecutive elements.
                        if (!currPath.IncreaseTime())                   // this method returns false if the maximum time is reached
                        {
                            r.Add(currPath);
                            currPath = new PathRawElement((ushort)howManyCodes);
                        }
                    }
                    else
                    {
                        // A UPC change closes the current element and opens one at the new
                        // address. For example, if the element is at 10 and the next UPC is 11,
                        // the element for 10 is added to the result and a new one for 11 begins.
                        r.Add(currPath);
                        currPath = new PathRawElement((ushort)howManyCodes);
                    }




                    // update the throbber (progress percentage on the console)
                    j++;
                    
                    // Integer arithmetic puts a mark every 2% of dbgCodes.Length. With 1000 codes
                    // the thresholds are 20, 40, 60 and so on, printing 2%, 4%, 6%. With fewer
                    // than 50 codes at most one mark is printed per step, so 10 codes end at 20%.
                    if(j >= nextPath * dbgCodes.Length / 50)
                    {
                        Console.CursorLeft = 0;
                        Console.Write((nextPath * 2).ToString() + "%");
                        nextPath++;
                    }
                }

            }
            // ...and catch possibile exceptions
            catch (Exception ex)
            {
                // add to the trace the current (not complete) "transact time"
                r.Add(currPath);
                
                // write the error message in the trace result. This message can be showed by TraceViewer
                Console.WriteLine();
                // Messages starting with "Unexpected" come from an Illegal destination in
                // NextUpcValue, so the code and the instruction's UPC are appended. The mirrored
                // UPC still points at the failing instruction, because it is updated only after a
                // step succeeds.
                r.Messagge = "Decoding operation stopped after " + j.ToString() + " steps:\n" + ex.Message;
                
                // display a more informative message
                if (ex.Message.StartsWith("Unexpected"))
                    r.Messagge += " : code " + ((byte)singleCode).ToString("X1") + " is not legal for instruction at line " + mirrorStatus.UpcPosition;

                // return the current (not complete) trace
                r.Complete = false;
                // Complete set to false marks the trace as truncated. The elements already added
                // cover the steps before the failing one.
                return r;
            }

            // save the last "transact time"...
            r.Add(currPath);
            
            // ...and return the trace
            Console.WriteLine();
            // Reached only when MoveNext returns false. The last open element was added above, so
            // the trace ends with the final UPC.
            r.Messagge = "Decoding operation complete";
            r.Complete = true;
            return r;
        }

        /// <summary>
        /// Update mirrorStatus with the address of the instruction to return to after processing an interrupt request
        /// </summary>
        private void UpdateIrqReturnAddress(InstructionDebugData singleMetaData, int upcValueBeforeIrq, TracerCodeObjectData tracerCodeObjectData, bool auto)
        {
            // When an instruction inside the ISR loaded the interrupt return register,
            // UpdateMirrorStatus set this override. The loaded address is then kept as is, and
            // only the in-progress flag is cleared.
            if (mirrorStatus.IrqReturnOverride)
            {
                mirrorStatus.IrqInProgress = false;
                return;
            }

            // Cleared before the address is computed, so the next step is decoded as outside the
            // ISR even when the address is left unchanged below.
            mirrorStatus.IrqInProgress = false;
            
            // for an automatic return, the destination depends on iconf...
            if (auto)
            {
                // Only None and Restart are handled here. Any other iconf value falls through and
                // returns where the interrupted instruction would have gone; Restart sends the UPC
                // back to the mirrored entry point.
                switch (mirrorStatus.IConf)
                {
                    case IrqConfiguration.None:
                        throw new Exception("Illegal code: automatic interrupt return cannot be executed when iconf is set ot none");

                    case IrqConfiguration.Restart:
                        mirrorStatus.IrqReturnAddress = mirrorStatus.EntryPoint;
                        return;
                }
            }
            
            // ...otherwise retrieve destination value of the same instruction before the interrupt request
            if (upcValueBeforeIrq == -1)
            {
                // With no recorded origin, the existing IrqReturnAddress stays as it is. The
                // exception is this sentinel in destination slot 1, which aborts decoding with the
                // message below.
                if (singleMetaData.Destination[1] == -13)
                {
                    throw new Exception("Cannot trace after iret continue if sync was inside ISR");
                }
            }
            else
            {
                // Re-evaluates the interrupted instruction's destination for the given path using
                // the current mirror. For example, an origin at UPC 40 whose default destination
                // is 41 gives a return address of 41. Register-based destinations use the register
                // values as they are now, not as they were when the interrupt began.
                InstructionDebugData undoMetaData = traceData.CodeDebugData[upcValueBeforeIrq];
                mirrorStatus.IrqReturnAddress = (ushort)NextUpcValue(undoMetaData, tracerCodeObjectData);
            }
        }

        /// <summary>
        /// Update the mirrored controller status using data of an instruction
        /// </summary>
        private void UpdateMirrorStatus(InstructionDebugData singleMetaData)
        {
            // Several load flags can be set on one instruction, and they all take the same
            // RegisterDestination value. A value of -1 invalidates the register instead of writing
            // it.
            if (singleMetaData.LoadAuxRegister)
            {
                if (singleMetaData.RegisterDestination == -1)
                    mirrorStatus.InvalidateAuxiliaryReg();
                else
                    mirrorStatus.AuxiliaryRegister = (ushort)singleMetaData.RegisterDestination;
            }

            if (singleMetaData.LoadJumpRegister1)
            {
                if (singleMetaData.RegisterDestination == -1)
                    mirrorStatus.InvalidateJumpReg1();
                else
                    mirrorStatus.JumpReg1 = (ushort)singleMetaData.RegisterDestination;
            }

            if (singleMetaData.LoadJumpRegister2)
            {
                if (singleMetaData.RegisterDestination == -1)
                    mirrorStatus.InvalidateJumpReg2();
                else
                    mirrorStatus.JumpReg2 = (ushort)singleMetaData.RegisterDestination;
            }

            // For wait entries, -11 and -12 copy the current jump registers, and any other value
            // is cast to ushort and stored. Entry numbers outside 1 to 6 change nothing.
            if (singleMetaData.CreateWaitEntry)
            {
                ushort tmp;

                if (singleMetaData.RegisterDestination == -11)
                    tmp = mirrorStatus.JumpReg1;

                else if(singleMetaData.RegisterDestination == -12)
                    tmp = mirrorStatus.JumpReg2;

                else tmp = (ushort)singleMetaData.RegisterDestination;


                switch (singleMetaData.WaitEntryNumber)
                {
                    case 1:
                        mirrorStatus.WaitTableEntry1 = tmp;
                        break;

                    case 2:
                        mirrorStatus.WaitTableEntry2 = tmp;
                        break;

                    case 3:
                        mirrorStatus.WaitTableEntry3 = tmp;
                        break;

                    case 4:
                        mirrorStatus.WaitTableEntry4 = tmp;
                        break;

                    case 5:
                        mirrorStatus.WaitTableEntry5 = tmp;
                        break;

                    case 6:
                        if (Target.WaitTableWidth > 5)
                            mirrorStatus.WaitTableEntry6 = tmp;
                        else
                            throw new Exception("Error: the specified target (" + Target.ToString() + ") does not support WaitTable longer than 5");
                        break;
                }
            }

            // A load of the interrupt return register copies a jump register or the low 10 bits of
            // the auxiliary register, e.g. 0x0C05 becomes 0x005. Any other destination invalidates
            // it.
            if (singleMetaData.LoadIrqRegister)
            {
                switch ((TraceDestination)singleMetaData.RegisterDestination)
                {
                    case TraceDestination.JumpReg1:
                        mirrorStatus.IrqReturnAddress = mirrorStatus.JumpReg1;
                        break;

                    case TraceDestination.JumpReg2:
                        mirrorStatus.IrqReturnAddress = mirrorStatus.JumpReg2;
                        break;

                    case TraceDestination.AuxiliaryReg:
                        mirrorStatus.IrqReturnAddress = (ushort)(mirrorStatus.AuxiliaryRegister & 1023);
                        break;

                    default:
                        mirrorStatus.InvalidateIrqReg();
                        break;
                }

                // Loading the return register during an ISR makes UpdateIrqReturnAddress keep this
                // address at the return instead of recomputing it.
                if (mirrorStatus.IrqInProgress)
                    mirrorStatus.IrqReturnOverride = true;
            }

            // RegisterDestination is cast directly to IrqConfiguration. UpdateIrqReturnAddress
            // reads this value on automatic returns.
            if (singleMetaData.LoadIConf)
                mirrorStatus.IConf = (IrqConfiguration)singleMetaData.RegisterDestination;

            #region SWI specific code

            // Outside an ISR the queued flag is cleared. Inside one, a software interrupt request
            // is recorded as queued only when the running ISR is not itself the software one.
            if (!mirrorStatus.IrqInProgress)
                mirrorStatus.SwInterruptQueued = false;

            else
            {
                if (singleMetaData.RequestInterrupt)
                {
                    if (mirrorStatus.IrqSource != IrqType.Software)
                        mirrorStatus.SwInterruptQueued = true;
                }
            }
 
            #endregion
        }

        /// <summary>
        /// Compute the value of UPC of the next instruction
        /// </summary>
        private int NextUpcValue(InstructionDebugData singleMetaData, TracerCodeObjectData tracerCodeObjectData)
        {
            // The selector picks which destination slot of the instruction applies to this step's
            // code.
            int code = singleMetaData.Destination[(int)tracerCodeObjectData];
            int howManyCodes;

            // Values 0 to 1022 are literal addresses, e.g. 512 yields 512. The value 1023 and
            // negative values are symbolic destinations resolved from the mirror.
            if (code >= 0 && code < 1023)

                howManyCodes = code;
            else
            {
                switch ((TraceDestination)code)
                {
                    // Decode's catch block checks for the "Unexpected" prefix to add the failing
                    // code and UPC to its message.
                    case TraceDestination.Illegal:
                        throw new Exception("Unexpected Code");

                    case TraceDestination.EntryPoint:
                        howManyCodes = mirrorStatus.EntryPoint;
                        break;

                    case TraceDestination.AutoDiagnosisISR:
                        howManyCodes = mirrorStatus.AutoDiagISRaddress;
                        break;

                    case TraceDestination.DriverDisabledISR:
                        howManyCodes = mirrorStatus.DriverDisISRaddress;
                        break;

                    case TraceDestination.SoftwareISR:
                        howManyCodes = mirrorStatus.SoftwareISRaddress;
                        break;

                    case TraceDestination.WaitExit1:
                        howManyCodes = mirrorStatus.WaitTableEntry1;
                        break;

                    case TraceDestination.WaitExit2:
                        howManyCodes = mirrorStatus.WaitTableEntry2;
                        break;

                    case TraceDestination.WaitExit3:
                        howManyCodes = mirrorStatus.WaitTableEntry3;
                        break;

                    case TraceDestination.WaitExit4:
                        howManyCodes = mirrorStatus.WaitTableEntry4;
                        break;

                    case TraceDestination.WaitExit5:
                        howManyCodes = mirrorStatus.WaitTableEntry5;
                        break;

                    case TraceDestination.WaitExit6:
                        if (Target.WaitTableWidth > 5)
                            howManyCodes = mirrorStatus.WaitTableEntry6;
                        else
                            throw new Exception("Error: the specified target (" + Target.ToString() + ") does not support WaitTable longer than 5");
                        break;

                    case TraceDestination.JumpReg1:
                        howManyCodes = mirrorStatus.JumpReg1;
                        break;

                    case TraceDestination.JumpReg2:
                        howManyCodes = mirrorStatus.JumpReg2;
                        break;

                    // Returns the address set by UpdateIrqReturnAddress or by an explicit load of
                    // the return register.
                    case TraceDestination.IretContinue:
                        howManyCodes = mirrorStatus.IrqReturnAddress;
                        break;

                    // Unlike the return-register load, the auxiliary value is not masked here and
                    // is incremented, e.g. 200 yields 201. The result is an int, so 65535 gives
                    // 65536, which Decode's ushort cast turns into 0.
                    case TraceDestination.AuxiliaryReg:
                        howManyCodes = mirrorStatus.AuxiliaryRegister + 1;
                        break;

                    // A symbolic value with no case here aborts decoding. Its message lacks the
                    // "Unexpected" prefix, so no code detail is appended.
                    default:
                        throw new Exception("Software bug");
                }
            }
            return howManyCodes;
        }
    }
}
