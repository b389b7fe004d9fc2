using AsicSimSuite.TraceLogic;
using System;
using System.IO;

namespace AsicSimSuite.TraceLogic {

	/// <summary>
	/// Manage the acquisition of the debug codes gotten from the DUT.
	/// </summary>
	public class DebugCodesStream {

		/// <summary>
		/// Name of the file containing debug codes non-compressed .
		/// </summary>
		const string codesFileName = "codes.dat";

		/// <summary>
		/// Stop debug code.
		/// </summary>
		const byte STOPCODE = 12;

		/// <summary>
		/// Sync debug code.
		/// </summary>
		const byte SYNCCODE = 10;

		/// <summary>
		/// Code written for a cleared bit of a sequence word.
		/// </summary>
		const byte UPCODE = 5;

		/// <summary>
		/// Stream for reading debug codes non-compressed.
		/// </summary>
		StreamReader codeStream;

		/// <summary>
		/// Set to true if the last stop code has been received.
		/// </summary>
		bool stopCodeReceived;

		/// <summary>
		/// Counts the last debug codes written (non-compressed).
		/// </summary>
		long length;

		/// <summary>
		/// Current element readed from the debug codes input stream.
		/// </summary>
		TraceRawElement rawStreamCurrentElement;

		/// <summary>
		/// How many times the current debug code must be wirtten when called next.
		/// </summary>
		uint currentMultiplicity;

		/// <summary>
		/// NBitMultiplicity setting.
		/// </summary>
		static ushort NBitMultiplicity;

		/// <summary>
		/// Source hw
		/// </summary>
		private HwTracer hwType;

		/// <summary>
		/// Source compression
		/// </summary>
		private TracerCompression compression;

		/// <summary>
		/// Current decompressed debug code value.
		/// </summary>
		public byte Current {
			get { return rawStreamCurrentElement.Code; }
		}

		/// <summary>
		/// Property Lenght
		/// </summary>
		public long Length {
			get { return length; }
		}

		/// <summary>
		/// Property StopCodeReceived
		/// </summary>
		public bool StopCodeReceived {
			get { return stopCodeReceived; }
		}

		/// <summary>
		/// Property HwType
		/// </summary>
		public HwTracer HwType {
			get { return hwType; }
		}

		/// <summary>
		/// Property Compression
		/// </summary>
		public TracerCompression Compression {
			get { return compression; }
		}

		/// <summary>
		/// Serves to decompress and separate the debug code stream readed from register in sub-streams.
		/// Sub-streams are: codes.dat.
		/// </summary>
		/// <param name="streamFileName">Stream file name to decompress.</param>
		/// <param name="nBitMultiplicity">Number of bit of the multiplicity</param>
		/// <param name="syncCodeExpected">Set to true if it is expected to receive the sync code as first code. Set to false otherwise.</param>
		public DebugCodesStream(string streamFileName, ushort nBitMultiplicity, bool syncCodeExpected, string outputFolderWithPrefix) {
			// The field is static, so each new instance changes the setting for every existing
			// instance.
			NBitMultiplicity = nBitMultiplicity;
			stopCodeReceived = false;

			StreamReader sr = new StreamReader(streamFileName);

			compression = TracerCompression.Multiplicity;
			hwType = HwTracer.Unknown;
			// Optional header: '_', one character for the tracer, one for the compression, then
			// one more character that is skipped. Without the header, Multiplicity compression and
			// an Unknown tracer are used.
			if (sr.Peek() == '_') {
				sr.Read();
				// Enum.Parse accepts the character as a member name or a numeric value and throws
				// on anything else.
				hwType = (HwTracer)Enum.Parse(typeof(HwTracer), ((char)sr.Read()).ToString());
				compression = (TracerCompression)Enum.Parse(typeof(TracerCompression), ((char)sr.Read()).ToString());
				sr.Read();
			}

			string outFileName = outputFolderWithPrefix + codesFileName;
			StreamWriter sw = new StreamWriter(outFileName);

			bool isSyncCode = syncCodeExpected;

			// Bit operations bit masks.
			//bit multiplicity value mask
			uint mMultMask = (uint)((1 << NBitMultiplicity) - 1);

			// Hex digits are added lowest first, each one above the bits already held, so "31"
			// gives 0x13.
			int bitsInCurrentWord = 0;
			int decompressWord = 0;
			length = 0;

			while (!sr.EndOfStream) {

				// Decompress chunk
				switch(compression) {
					case TracerCompression.Multiplicity:
						int compressChunk = HexValue((char)sr.Read());
						decompressWord |= (compressChunk << bitsInCurrentWord);
						bitsInCurrentWord += 4;

						// Low 4 bits are the code. With bit 4 clear the token is 5 bits long and
						// stands for one code. With bit 4 set, a count of NBitMultiplicity bits
						// follows.
						if (bitsInCurrentWord >= 5 && (decompressWord & 16) == 0) {						
							if (decompressWord == 0) break;

							byte code = (byte)(decompressWord & 15);
							// While the sync is expected, the first code must be SYNCCODE; it is
							// checked but not written.
							if (isSyncCode == false) {
								sw.WriteLine(new TraceRawElement(code));
								length++;
								// The stop code only sets the flag, and decoding goes on to the
								// end of the input.
								if (code == STOPCODE && Tracer.Target.UseStopCode)
									stopCodeReceived = true;
							} else {
								if (code != SYNCCODE)
									throw new Exception("Error, the first code in the stream is not the sync code");

								isSyncCode = false;
							}

							decompressWord >>= 5;
							bitsInCurrentWord -= 5;
						} else if (bitsInCurrentWord >= 5 + NBitMultiplicity) {
							if (decompressWord == 0) break;

							byte code = (byte)(decompressWord & 15);
							// With NBitMultiplicity 3, word 0xBB gives code 11, bit 4 set, and
							// count (0xBB >> 5) & 7 = 5.
							uint multiplicity = ((uint)(decompressWord >> 5)) & mMultMask;

							if (isSyncCode == true) {
								if (code != SYNCCODE)
									throw new Exception("Error, the first code in the stream is not the sync code");

								// One repeat is taken as the sync itself.
								multiplicity--;
								isSyncCode = false;
							}

							sw.WriteLine(new TraceRawElement(code, multiplicity));
							length += multiplicity;
							if (code == STOPCODE && Tracer.Target.UseStopCode)
								stopCodeReceived = true;

							decompressWord >>= 5 + NBitMultiplicity;
							bitsInCurrentWord -= 5 + NBitMultiplicity;
						}
						break;				
				// Tokens are 8 bits long. Bits 6-7 select the type, and the low 6 bits plus one
				// give a count from 1 to 64.
				case TracerCompression.Sequence:
					compressChunk = HexValue((char)sr.Read());
					decompressWord |= (compressChunk << bitsInCurrentWord);
					bitsInCurrentWord += 4;

					if (bitsInCurrentWord >= 8) {
						if (decompressWord == 0) break;

						switch ((decompressWord & 0xc0) >> 6) {
							case 0: // uncompressed data aka single code
							byte code = (byte)(decompressWord & 15);
							if (isSyncCode == false) {
								sw.WriteLine(new TraceRawElement(code));
								length++;
								if (code == STOPCODE && Tracer.Target.UseStopCode)
									stopCodeReceived = true;
							} else {
								if (code != SYNCCODE)
									throw new Exception("Error, the first code in the stream is not the sync code");
								isSyncCode = false;
							}

							decompressWord >>= 8;
							bitsInCurrentWord -= 8;
							break;

							case 1:
							code = UPCODE;
							uint multiplicity = (uint)((decompressWord & 0x3F) + 1);

							if (isSyncCode == true) {
								if (code != SYNCCODE)
									throw new Exception("Error, the first code in the stream is not the sync code");

								multiplicity--;
								isSyncCode = false;
							}

							sw.WriteLine(new TraceRawElement(code, multiplicity));
							length += multiplicity;
							if (code == STOPCODE && Tracer.Target.UseStopCode)
								stopCodeReceived = true;

							decompressWord >>= 8;
							bitsInCurrentWord -= 8;
							break;

							case 2:
							// Type 2: the header byte is followed by this many single bits, read
							// lowest first. A 0 bit gives UPCODE and a 1 bit gives SYNCCODE.
							long bitStrLen = (decompressWord & 0x3F) + 1;
							decompressWord >>= 8;
							bitsInCurrentWord -= 8;
							byte lastCode = 0;
							uint numberOfCodes = 0;

							for (long c = 0; c < bitStrLen; c++) {

								// The bits can run past the header byte, so more digits are read
								// as needed. The next token starts right after the last bit, not
								// on a digit boundary.
								if(bitsInCurrentWord == 0) {
									compressChunk = HexValue((char)sr.Read());
									decompressWord |= (compressChunk << bitsInCurrentWord);
									bitsInCurrentWord += 4;
								}

								if ((decompressWord & 0x01) == 0)
									code = UPCODE;
								else
									code = SYNCCODE;
								decompressWord >>= 1;
								bitsInCurrentWord--;

								if (isSyncCode == true) {
									if (code != SYNCCODE)
										throw new Exception("Error, the first code in the stream is not the sync code");

									isSyncCode = false;
									continue;
								}

								// Equal neighbouring bits are merged into one line. lastCode 0
								// never matches, so the first bit always starts a new run.
								if(code == lastCode)
									numberOfCodes++;
								else {
									if(numberOfCodes != 0) {
										sw.WriteLine(new TraceRawElement(lastCode, numberOfCodes));
										length += numberOfCodes;
									}

									lastCode = code;
									numberOfCodes = 1;
								}

								if (code == STOPCODE && Tracer.Target.UseStopCode)
									stopCodeReceived = true;
							}

							// Writes the final run. If the only bit was the sync bit, there is none.
							if(numberOfCodes != 0) {
								sw.WriteLine(new TraceRawElement(lastCode, numberOfCodes));
								length += numberOfCodes;
							}
							break;

							case 3:
							code = SYNCCODE;
							multiplicity = (uint)((decompressWord & 0x3F) + 1);

							if (isSyncCode == true) {
								if (code != SYNCCODE)
									throw new Exception("Error, the first code in the stream is not the sync code");

								multiplicity--;
								isSyncCode = false;
							}

							sw.WriteLine(new TraceRawElement(code, multiplicity));
							length += multiplicity;
							if (code == STOPCODE && Tracer.Target.UseStopCode)
								stopCodeReceived = true;

							decompressWord >>= 8;
							bitsInCurrentWord -= 8;
							break;								
						}
					}
					break;
				}

			} // while

			// The writer must be closed, and so flushed, before the same file is reopened for
			// reading.
			sr.Close();
			sw.Close();

			// Prepare streams for reading
			currentMultiplicity = 1;
			codeStream = new StreamReader(outFileName);
			
		} // constructor DebugCodesStream
		
		/// <summary>
		/// Any character other than a hex digit throws, including line breaks and end of input,
		/// where Read returns -1.
		/// </summary>
		byte HexValue(char c) {
			if (c >= '0' && c <= '9')
				return (byte)(c - '0');
			else if (c >= 'A' && c <= 'F')
				return (byte)((c - 'A') + 10);
			else if (c >= 'a' && c <= 'f')
				return (byte)((c - 'a') + 10);
			else
				throw new Exception();
		} //HexValue

		static bool IsHexDigit(char c) {
			if (c >= '0' && c <= '9')
				return true;
			else if (c >= 'A' && c <= 'F')
				return true;
			else if (c >= 'a' && c <= 'f')
				return true;
			else
				return false;
		} // IsHexDigit

		/// <summary>
		/// Each line of the expanded file is reported Multiplicity times before the next line is
		/// read; a line with count 0 (e.g. a sync token with a count of 1) is skipped. Current is
		/// meaningful only after a true return.
		/// </summary>
		public bool MoveNext() {
			if (currentMultiplicity == 1) {
				while (!codeStream.EndOfStream) {
					rawStreamCurrentElement = TraceRawElement.Parse(codeStream.ReadLine());
					currentMultiplicity = rawStreamCurrentElement.Multiplicity;
					if (currentMultiplicity != 0)
						return true;
					currentMultiplicity = 1;
				}
				return false;
			} else {
				currentMultiplicity--;
				return true;
			}
		}
	}
}
