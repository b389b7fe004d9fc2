/*
 * Reads and writes register-file text. ParseFile reads lines one at a time and passes each through
 * UnComment, which strips block and line comments. A bool passed by reference carries an open
 * block comment from one line to the next. Each line is then split on whitespace: binary words are
 * kept as they are, and "0x" hex words are turned into 16-digit binary strings. FormatLine does
 * the reverse, writing one word per line with an optional trailing comment. GetFormat picks the
 * IOFormat from a file extension, and GetProjectData builds a header block of "//" comment lines.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

using AsicSimSuite.AsicTracer;

namespace MC33816DevStudio {
    class RegFile {
        /// <summary>
        /// Splits an uncommented line on runs of whitespace. Leading or trailing whitespace
        /// produces empty strings, which the parsing loops skip or ignore.
        /// </summary>
        private static Regex regEx = new Regex( @"\s+" );

        /// <summary>
        /// Carries the offending line as it stood after comment stripping, so a caller can report
        /// where parsing failed.
        /// </summary>
        public class ParseException : Exception {
            private string line;
            public string Line { get { return line; } }

            public ParseException( string line ) {
                this.line = line;
            }
        }

        public RegFile() {
        }

        /// <summary>
        /// Each header line starts with "//", so UnComment strips the whole block if the output is
        /// parsed again. The application name and version come from the running ApplicationForm;
        /// the date and user name are read at call time.
        /// </summary>
        public string GetProjectData(string registerDestination) {
            ApplicationForm app = Program.GetApp();
            StringBuilder sb = new StringBuilder();

            sb.Append("//\n");
            sb.Append("//   Application: " + app.m_strECU + "\n");
            sb.Append("//   Asic ID: MC33816\n");
            sb.Append("//   Version: " + app.m_strVersion + "\n");
            sb.Append("//   " + registerDestination + "\n");
            sb.Append("//   Date: " + System.DateTime.Now.ToLongDateString() + "\n");
            sb.Append("//   Author: " + Environment.UserName + "\n");
            sb.Append("//\n");

            return sb.ToString();
        }

        /// <summary>
        /// Binary passes the word through unchanged. Hex converts it to "0x" plus four digits and
        /// adds a comma unless it is the last word, then pads it to 20 columns so that comments
        /// line up. For example, "0000000000001010" becomes "0x000A," followed by spaces. Source
        /// and Unknown contribute no word, only a comment if one is given. Every result ends with a
        /// newline.
        /// </summary>
        public static string FormatLine( string number, IOFormat format, string comment, bool last = false ) {
            string line = "";

            switch ( format ) {
            case IOFormat.Binary:
                line = number;
                break;
            case IOFormat.Hex:
                if ( last ) {
                    line += Binary2Hex( number, true ).PadRight( 20, ' ' );
                } else {
                    line += (Binary2Hex( number, true ) + ",").PadRight( 20, ' ' );
                }
                break;
            }

            // Binary output never carries comments, so each line holds just the word. A null or
            // empty comment adds nothing but the newline.
            if ( comment != null && comment != string.Empty && format != IOFormat.Binary )
                line += "// " + comment + Environment.NewLine;
            else
                line += Environment.NewLine;

            return line;
        }

        public string FormatAddessComment( int address ) {
            // Gives three uppercase hex digits with a trailing space; for example, 26 gives
            // "(0x01A) ".
            return "(0x" + address.ToString( "X3" ) + ") ";
        }

        public static IOFormat GetFormat( string fileName ) {
            // The match ignores case. An empty extension, or any extension not listed, gives
            // Unknown.
            switch ( System.IO.Path.GetExtension( fileName ).ToLower() ) {
            case ".dec":
                return IOFormat.Source;
            case ".hex":
                return IOFormat.Hex;
            case ".bin":
                return IOFormat.Binary;
            case ".mgs":
            case ".dfi":
            case ".psc":
                return IOFormat.Source;
            default:
                return IOFormat.Unknown;
            }
        }

        internal static string UnComment( string line, ref bool commentInProgress ) {
            int index;
            string uncommented;

            if ( commentInProgress ) {
                index = line.IndexOf( "*/" );
                if ( index == -1 ) {
                    uncommented = string.Empty;
                } else {
                    if ( line.Length >= index + 2 ) {
                        uncommented = line.Substring( index + 2 );
                    } else {
                        uncommented = string.Empty;
                    }
                    commentInProgress = false;
                }
            } else {
                index = line.IndexOf( "/*" );
                if ( index != -1 ) {
                    int end = line.IndexOf( "*/", index + 2 );
                    if ( end != -1 ) {
                        uncommented = line.Substring( 0, index ) + " " + UnComment( line.Substring( end + 2 ), ref commentInProgress );
                    } else {
                        uncommented = line.Substring( 0, index );
                        commentInProgress = true;
                    }
                } else {
                    uncommented = line;
                }
            }

            // Line comments are removed only after block comments, so a "//" that sat inside a
            // block comment has already gone. The recursive call has already stripped any "//" in
            // the tail.
            index = uncommented.IndexOf( "//" );
            if ( index == -1 )
                return uncommented;
            return uncommented.Substring( 0, index );
        }

        /// <summary>
        /// Reads until the end of the stream. Only the Binary and Hex formats produce entries; any
        /// other format returns an empty array.
        /// </summary>
        public string[] ParseFile( IOFormat format, StreamReader reader ) {
            bool commentInProgress = false;
            List<string> list = new List<string>();

            string line, number, str = "";
            string[] words;

            while ( reader.Peek() != -1 ) {
                line = UnComment( reader.ReadLine(), ref commentInProgress );
                words = regEx.Split( line );

                switch ( format ) {
                case IOFormat.Binary: {
                    foreach ( string word in words ) {
                        // In binary format, each non-empty word is added as written, without being
                        // checked or converted.
                        if ( word != string.Empty ) {
                            try {
                                number = word;
                            } catch ( Exception ) {
                                throw new ParseException( line );
                            }
                            list.Add( number );
                        }
                    }
                    break;
                }
                case IOFormat.Hex: {
                    foreach ( string word in words ) {
                        // Only words that begin with a lowercase "0x" count; other text on the
                        // line is ignored. Taking exactly four digits drops a trailing comma, so
                        // "0x000A," reads as "000A". A word shorter than six characters, or one
                        // with non-hex digits, raises ParseException.
                        if ( word.StartsWith( "0x" ) ) {
                            try {
                                str = word.Substring( 2, 4 );
                                number = Hex2Binary( str );
                            } catch ( Exception ) {
                                throw new ParseException( line );
                            }

                            list.Add( number );
                        }
                    }
                    break;
                }
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Parses the hex text and left-pads the base-2 result with zeros to 16 digits; for
        /// example, "000A" becomes "1010", then "0000000000001010".
        /// </summary>
        private string Hex2Binary( string strHexidecimal ) {
            string strBin = "";

            strBin = Convert.ToString( Convert.ToInt32( strHexidecimal, 16 ), 2 );

            // pad to 16 digits
            for ( ; strBin.Length < 16; ) {
                strBin = strBin.Insert( 0, "0" );
            }

            return strBin;
        }

        /// <summary>
        /// Parses the text as base 2 and writes at least four uppercase hex digits; for example,
        /// "1010" gives "0x000A". Values above 0xFFFF produce more than four digits.
        /// </summary>
        private static string Binary2Hex( string strBinary, bool bAddPrefix = true ) {
            string strReturn = "";
            if ( bAddPrefix == true )
                strReturn = "0x";

            int cInt = Convert.ToInt32( strBinary, 2 );
            strReturn += cInt.ToString( "X4" );

            return strReturn;
        }
    }
}
