/*
 * Enumerates the register-file text formats that RegFile reads and writes.
 */
using System;

namespace AsicSimSuite.AsicTracer {
    public enum IOFormat {
        Source = 0,
        /// <summary>
        /// Decimal and Source are both 0, so they are indistinguishable at run time.
        /// </summary>
        Decimal = 0,
        Binary = 1,
        Hex = 2,
        Unknown = 3,
    }
}
