/*
 * Holds the simulated ASIC state while a trace runs: the code position, a six-entry wait table,
 * ISR addresses, jump and auxiliary registers, and interrupt bookkeeping. Most registers pair a
 * value with a Valid flag that only the setter turns on, and their getters throw until then. Jump
 * register 1 and 2, the auxiliary register and the IRQ return address also carry a Dirty flag, set
 * by the Invalidate methods; once it is set, reads throw until the setter writes a known value
 * again. The constructor marks every checked register as unset and starts the position at the
 * trace trigger.
 */
using System;
using System.Linq;

namespace AsicSimSuite.TraceLogic
{
    /// <summary>
    /// Represent the status of the ASIC at a given point in time
    /// </summary>
    public class AsicStatus
    {
        #region fields
        /// <summary>
        /// Current code position of the trace; it starts equal to the trace trigger and has no
        /// validity check.
        /// </summary>
        private ushort                  upcPosition;
        /// <summary>
        /// Six slots, read and written through WaitTableEntry1 to WaitTableEntry6, which map entry
        /// N to index N-1.
        /// </summary>
        private ushort[]                waitTable;
        private bool                    irqInProgress;
        private ushort                  entryPoint;
        private ushort                  autoDiagISRaddress;
        private ushort                  driverDisISRaddress;
        private ushort                  softwareISRaddress;
        private ushort                  auxiliaryRegister;
        private ushort                  jumpReg1;
        private ushort                  jumpReg2;
        private ushort                  traceTrigger;
        private ushort                  stopPoint;
        private ushort                  irqReturnAddress;
        /// <summary>
        /// Starts as IrqType.Unknown and can be read at any time.
        /// </summary>
        private IrqType                 irqSource;
        /// <summary>
        /// The constructor gives this field IrqConfiguration.Unknown, but IConf still throws on
        /// read until its setter runs.
        /// </summary>
        private IrqConfiguration        iConf;
        // validity flags for the registers
        private bool[]                  waitTableValid;
        private bool                    entryPointValid;
        private bool                    autoDiagISRaddressValid;
        private bool                    driverDisISRaddressValid;
        private bool                    softwareISRaddressValid;
        private bool                    auxiliaryRegisterValid;
        /// <summary>
        /// A Dirty flag means the microcode wrote a value the trace cannot know. The getter checks
        /// it before Valid, so an invalidated register stays unreadable even though its old value
        /// is kept.
        /// </summary>
        private bool                    auxiliaryRegisterDirty;
        private bool                    jumpReg1Valid;
        private bool                    jumpReg2Valid;
        private bool                    jumpReg1Dirty;
        private bool                    jumpReg2Dirty;
        private bool                    irqReturnAddressValid;
        private bool                    irqReturnAddressDirty;
        // this member is used to indicate if the active IRQ was queued
        private bool                    swInterruptQueued;
        // interrupt configuration valid flag
        private bool                    iConfValid;
        /// <summary>
        /// Cleared automatically whenever IrqInProgress is set to false.
        /// </summary>
        private bool                    irqReturnOverride;
        #endregion
        #region accessors
        public ushort UpcPosition {
            get { return upcPosition; }
            set { upcPosition = value; }
        }

        public ushort WaitTableEntry1 {
            // Throws a plain Exception if the slot was never written, so a trace cannot go on with
            // a guessed wait destination.
            get { if (waitTableValid[0]) return waitTable[0]; else throw new Exception("The Entry1 of the wait table is used while it is not init.\nPlease provide an initial value."); }
            set { waitTable[0] = value; waitTableValid[0] = true; }
        }

        public ushort WaitTableEntry2 {
            get { if (waitTableValid[1]) return waitTable[1]; else throw new Exception("The Entry2 of the wait table is used while it is not init.\nPlease provide an initial value."); }
            set { waitTable[1] = value; waitTableValid[1] = true; }
        }

        public ushort WaitTableEntry3 {
            get { if (waitTableValid[2]) return waitTable[2]; else throw new Exception("The Entry3 of the wait table is used while it is not init.\nPlease provide an initial value."); }
            set { waitTable[2] = value; waitTableValid[2] = true; }
        }

        public ushort WaitTableEntry4 {
            get { if (waitTableValid[3]) return waitTable[3]; else throw new Exception("The Entry4 of the wait table is used while it is not init.\nPlease provide an initial value."); }
            set { waitTable[3] = value; waitTableValid[3] = true; }
        }

        public ushort WaitTableEntry5 {
            get { if (waitTableValid[4]) return waitTable[4]; else throw new Exception("The Entry5 of the wait table is used while it is not init.\nPlease provide an initial value."); }
            set { waitTable[4] = value; waitTableValid[4] = true; }
        }

        public ushort WaitTableEntry6 {
            get { if (waitTableValid[5]) return waitTable[5]; else throw new Exception("The Entry6 of the wait table is used while it is not init.\nPlease provide an initial value."); }
            set { waitTable[5] = value; waitTableValid[5] = true; }
        }

        public bool IrqInProgress {
            get { return irqInProgress; }
            // Setting false also clears irqReturnOverride, so an override never outlives the
            // interrupt it was set for; setting true leaves the override as it is.
            set {   irqInProgress = value;
                    // reset the return from IRQ someplace else flag when returning from IRQ
                    if (!value)
                        irqReturnOverride = false; }
        }

        public ushort EntryPoint {
            get { if (entryPointValid) return entryPoint; else throw new Exception("The code entry point is used while it is not init.\nPlease provide an initial value."); }
            set { entryPoint = value; entryPointValid = true; }
        }

        public ushort AutoDiagISRaddress {
            get { if (autoDiagISRaddressValid) return autoDiagISRaddress; else throw new Exception("The automatic diagnosis ISR address is used while it is not init.\nPlease provide an initial value."); }
            set { autoDiagISRaddress = value; autoDiagISRaddressValid = true; }
        }

        public ushort DriverDisISRaddress {
            get { if (driverDisISRaddressValid) return driverDisISRaddress; else throw new Exception("The driver disabled ISR address is used while it is not init.\nPlease provide an initial value."); }
            set { driverDisISRaddress = value; driverDisISRaddressValid = true; }
        }

        public ushort SoftwareISRaddress {
            get { if (softwareISRaddressValid) return softwareISRaddress; else throw new Exception("The software ISR address is used while it is not init.\nPlease provide an initial value."); }
            set { softwareISRaddress = value; softwareISRaddressValid = true; }
        }

        public ushort AuxiliaryRegister {
            get { 
                // The Dirty check comes first, so a register that was set and then invalidated
                // reports the dynamic-value error rather than the missing-init one.
                if (auxiliaryRegisterDirty)
                    throw new Exception("The auxiliary register is used while it has been modifed with a dynamic value by the microcode\nTrace is no longer possible after this point");
                if (auxiliaryRegisterValid)
                    return auxiliaryRegister;
                else
                    throw new Exception("The auxiliary register is used while it is not init.\nPlease provide an initial value."); }
            // Writing a known value clears Dirty as well as setting Valid, which makes the
            // register readable again after InvalidateAuxiliaryReg.
            set { auxiliaryRegister = value; auxiliaryRegisterValid = true; auxiliaryRegisterDirty = false; }
        }

        public ushort JumpReg1 {
            get { 
                if (jumpReg1Dirty)
                    throw new Exception("The jump register 1 is used while it has been modifed with a dynamic value by the microcode\nTrace is no longer possible after this point");
                if (jumpReg1Valid)
                    return jumpReg1;
                else
                    throw new Exception("The jump register 1 is used while it is not init.\nPlease provide an initial value."); }
            // Same recovery as the auxiliary register: a new value clears the dirty state left by
            // InvalidateJumpReg1.
            set { jumpReg1 = value; jumpReg1Valid = true; jumpReg1Dirty = false; }
        }

        public ushort JumpReg2 {
            get { 
                if (jumpReg2Dirty)
                    throw new Exception("The jump register 2 is used while it has been modifed with a dynamic value by the microcode\nTrace is no longer possible after this point");
                if (jumpReg2Valid)
                    return jumpReg2; 
                else
                    throw new Exception("The jump register 2 is used while it is not init.\nPlease provide an initial value."); }
            // Clears the dirty state left by InvalidateJumpReg2 and marks the register as set.
            set { jumpReg2 = value; jumpReg2Valid = true; jumpReg2Dirty = false; }
        }

        public ushort TraceTrigger {
            get { return traceTrigger; }
            set { traceTrigger = value; }
        }

        public ushort StopPoint {
            get { return stopPoint; }
            set { stopPoint = value; }
        }

        public ushort IrqReturnAddress {
            // Same Dirty-before-Valid order as the jump registers; InvalidateIrqReg makes this
            // getter throw until a new value is assigned.
            get { if (irqReturnAddressDirty)
                    throw new Exception("The interrupt status register is used while it has been modifed with a dynamic value by the microcode\nTrace is no longer possible after this point");
                if (irqReturnAddressValid) 
                    return irqReturnAddress; 
                else 
                    throw new Exception("The interrupt status register is used while it is not init.\nPlease provide an initial value."); }
            // Assigning a value undoes InvalidateIrqReg and marks the return address as known.
            set { irqReturnAddress = value; irqReturnAddressDirty = false; irqReturnAddressValid = true; }
        }

        public bool SwInterruptQueued {
            get { return swInterruptQueued; }
            set { swInterruptQueued = value; }
        }

        public IrqType IrqSource {
            get { return irqSource; }
            set { irqSource = value; }
        }

        public IrqConfiguration IConf {
            // Validity depends only on iConfValid, so even the Unknown value the constructor
            // stores cannot be read until it is assigned through this setter.
            get { if (iConfValid) return iConf; else throw new Exception("The interrupt configuration is used while it is not init.\nPlease provide an initial value."); }
            set { iConf = value; iConfValid = true; }
        }

        public bool IrqReturnOverride {
            get { return irqReturnOverride; }
            set { irqReturnOverride = value; }
        }
        #endregion
        /// <summary>
        /// Create a new object indicating the status of the ASIC at the trigger point
        /// </summary>
        /// <param name="irqInProgress">Indicate if we triggered this execution while an irq is in progress</param>
        /// <param name="traceTrigger">Position of the code where to start trace execution</param>
        public AsicStatus(bool irqInProgress, ushort traceTrigger, ushort stopTrigger)
        {
            // init the wait table
            waitTable = new ushort[6];
            // init the object we recivied as parameters
            this.irqInProgress = irqInProgress;
            this.traceTrigger = traceTrigger;
            // Stored as StopPoint with no check; AsicStatus itself never reads it.
            this.stopPoint = stopTrigger;
            // init everything else as not valid
            this.autoDiagISRaddressValid = false;
            this.driverDisISRaddressValid = false;
            this.softwareISRaddressValid = false;
            this.jumpReg1Valid = false;
            this.jumpReg2Valid = false;
            // A new bool array starts all false, so every wait table entry begins unset.
            this.waitTableValid = new bool[6];
            this.auxiliaryRegisterValid = false;
            this.entryPointValid = false;
            this.irqReturnAddressValid = false;
            this.iConfValid = false;
            this.irqReturnOverride = false;
            this.jumpReg1Dirty = false;
            this.jumpReg2Dirty = false;
            this.auxiliaryRegisterDirty = false;
            // Clearing the Dirty flags here is redundant with the field defaults, but it keeps the
            // reset state explicit.
            this.irqReturnAddressDirty = false;
            // set the trace to start in trigger where specified
            this.upcPosition = traceTrigger;
            // if the irq is in progress set the flag to put the return of the inerrupt 
            // as unknown place, if no irq is in progress don't use this flag
            this.swInterruptQueued = this.irqInProgress;
            // the source of the IRQ is unknown at this point
            this.irqSource = IrqType.Unknown;
            // Only the field is set here; iConfValid stays false, so IConf still throws on read.
            this.iConf = IrqConfiguration.Unknown;
        }

        /// <summary>
        /// The stored value is left untouched; only reads are blocked until AuxiliaryRegister is
        /// assigned again.
        /// </summary>
        public void InvalidateAuxiliaryReg()
        {
            this.auxiliaryRegisterDirty = true;
        }

        public void InvalidateJumpReg1()
        {
            // Marks jump register 1 as holding an unknown value; its next read throws.
            this.jumpReg1Dirty = true;
        }

        public void InvalidateJumpReg2()
        {
            // Marks jump register 2 as holding an unknown value; its next read throws.
            this.jumpReg2Dirty = true;
        }

        public void InvalidateIrqReg()
        {
            // Marks the IRQ return address as unknown; IrqReturnAddress throws until it is set
            // again.
            this.irqReturnAddressDirty = true;
        }
    }
}
