using QualaVio;
using System;
using System.Linq;


namespace AsicSimSuite.AsicSimulator
{
    /// <summary>
    /// Abstract class that encapsulate the simulated MC33816 status.
    /// </summary>
    public abstract class Status
    {
        /// <summary>
        /// Base Parameter Address of MC33816
        /// </summary>
        public const UInt16 BaseParameterAddress = 256;    // Parameters starts from this address

        /// <summary>
        /// Used with BoostLowPartition; the boost constants pair with DacBoostLsb, which is about
        /// half of DacLsb, so boost mode has a finer DAC step.
        /// </summary>
        public const Int32 BoostHighPartition = 32;

        /// <summary>
        /// Low partition count for boost mode, eight times smaller than BoostHighPartition.
        /// </summary>
        public const Int32 BoostLowPartition = 4;

        /// <summary>
        /// Number of cells of code memory (for each RAM)
        /// </summary>
        public const Int32 CodeRamCellNumber = 1023;

        /// <summary>
        /// Number of code memories
        /// </summary>
        public const Int32 CodeRamNumber = 3;

        /// <summary>
        /// Address of common page selector register.
        /// </summary>
        public const UInt16 CommonPageSelectioReg = 256;    // Common Page Selection Register

        /// <summary>
        /// Number of register current blocks
        /// </summary>
        public const Int32 CurrentBlockNumber = 6;  // Number of current output blocks

        /// <summary>
        /// LSB of Dac when operating in Boost mode
        /// </summary>
        public const Single DacBoostLsb = 0.00488F;    // LSB of Dacs in Boost Mode

        /// <summary>
        /// LSB of Dac when operating normally
        /// </summary>
        public const Single DacLsb = 0.00977F;         // LSB of Dacs in not Boost Mode

        /// <summary>
        /// Offset of overall current reference
        /// </summary>
        public const Byte DacOffset = 0x1A; // I offset 10 µA offset

        /// <summary>
        /// Number of cells of data memory (for each RAM)
        /// </summary>
        public const Int32 DataRamCellNumber = 64;

        /// <summary>
        /// Number of data memories
        /// </summary>
        public const Int32 DataRamNumber = 3;

        /// <summary>
        /// Asic name
        /// </summary>
        public const String DeviceName = "MC33816";

        /// <summary>
        /// Address of main prescaler register
        /// </summary>
        public const UInt16 MainPrescalerAddress = 416;	// Main Clock Register

        /// <summary>
        /// Number of channels of two level integrator
        /// </summary>
        public const Int32 NumberOfChannels = 2;

        /// <summary>
        /// Number of flags in Jump Condition Register
        /// </summary>
        public const Int32 NumberOfFlags = 5; // Number of Flag

        /// <summary>
        /// Number of device sequencers
        /// </summary>
        public const Int32 NumberOfSequencers = 6;

        /// <summary>
        /// Numerator of PLL factor when operating in not boost mod
        /// </summary>
        public const Single PllNominalFactor = 24.0f;

        /// <summary>
        /// Denumerator of PLL factor when operating in boost mod
        /// </summary>
        public const Single PllReducedlFactor = 12.0f;

        /// <summary>
        /// Size of current change table
        /// </summary>
        public const Int32 WaitTableEntryNumber = 6;

        /// <summary>
        /// The class only holds shared constants; derived classes provide the simulated state. Each
        /// code RAM has 1023 cells and each data RAM 64, with three of each. Parameters and the
        /// common page selector share address 256.
        /// </summary>
        public Status()
        {
        }
    }
}
