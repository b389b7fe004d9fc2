using System;

namespace MC33816DevStudio {
    /// <summary>
    /// This is a "bag of methods", where transformations between different
    /// notations are held.
    /// </summary>
    public class Transformation {
        /// <summary>
        /// Decimal to Hex.
        /// </summary>
        public static string DecToHex(string value) {
            // Uppercase hex with no padding, so "255" gives "FF".
            return int.Parse( value ).ToString( "X" );
        }

        /// <summary>
        /// Hex to Decimal.
        /// </summary>
        public static string HexToDec(string value) {
            return Convert.ToInt32( value, 16 ).ToString();
        }

        /// <summary>
        /// Decimal to Binary.
        /// </summary>
        public static string DecToBin(string value) {
            // Goes through hex, so the result is padded to 16 binary digits. "5" gives
            // "0000000000000101".
            return HexToBin( DecToHex( value ) );
        }

        /// <summary>
        /// Binary to Decimal.
        /// </summary>
        public static string BinToDec(string value) {
            return HexToDec( BinToHex( value ) );
        }

        /// <summary>
        /// Hex to Binary.
        /// </summary>
        public static string HexToBin(string value) {
            // Values wider than 16 bits come out longer. They are not truncated.
            return Convert.ToString( Convert.ToInt32( value, 16 ), 2 ).PadLeft( 16, '0' );
        }

        /// <summary>
        /// Binary to Hex.
        /// </summary>
        public static string BinToHex(string value) {
            // Always at least four hex digits. "101" gives "0005".
            return String.Format( "{0:X4}", Convert.ToInt32( value, 2 ) );
        }
    }
}
