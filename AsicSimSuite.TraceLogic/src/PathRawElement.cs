using System;
using System.IO;

namespace AsicSimSuite.TraceLogic {

	/// <summary>
	/// Rappresents an element of the Trace path as a raw written in text file containing the list of executed instructions.
	/// </summary>
	public class PathRawElement {

		/// <summary>
		/// Instruction microcode
		/// </summary>
		ushort upc;

		/// <summary>
		/// Intruction multiplicity given the clock frequency in Hz
		/// </summary>
		uint time;

		#region Properties

		/// <summary>
		/// Get the upc of the current Path Store element.
		/// </summary>
		public ushort Upc {
			// Single repeat; only the two-argument constructor sets another count.
			get { return this.upc; }
		}

		/// <summary>
		/// Get the time of the current Path Store element.
		/// </summary>
		public uint Time {
			get { return this.time; }
		}

		#endregion

		/// <summary>
		/// Initialize the data members of the Path Store element with values passed by the input parameters.
		/// </summary>
		/// <param name="upc">The code of the current Path Store Element.</param>
		public PathRawElement(ushort upc) {
			this.upc = upc;
			this.time = 1;
		} // constructor PathRawElement

		/// <summary>
		/// Initialize the data members of the Path Store element with values passed by the input parameters.
		/// </summary>
		/// <param name="upc">The code of the current Path Store Element.</param>
		/// <param name="time">The number of clock cycles of the current Path Store element.</param>
		public PathRawElement(ushort upc, uint time) {
			this.upc = upc;
			this.time = time;
		} // constructor PathRawElement

		/// <summary>
		/// Override of the ToString method for printing readable data members values.
		/// </summary>
		/// <returns>A srting describing the type and the values of the Path Store element data members.</returns>
		public override string ToString() {
			// The format is upc, space, X, space, time. Parse depends on exactly these single
			// spaces, so the two must change together.
			return upc.ToString() + " X " + time.ToString();
		} // ToString

		/// <summary>
		/// This method builds a PathRawElement object from a string.
		/// </summary>
		/// <param name="input">The string to parse</param>
		/// <returns>A PathRawElement object</returns>
		public static PathRawElement Parse(string input) {
			string[] terms = input.Split(new char[] { ' ' });

			// Takes the first and third space-separated terms and skips the X, so "12 X 3" gives
			// upc 12 and time 3. An extra space shifts the terms and parsing fails.
			return new PathRawElement(ushort.Parse(terms[0]), uint.Parse(terms[2]));
		}

		/// <summary>
		/// Increase by one the data member time of the Path Store element object, unless it is already at its maximum.
		/// </summary>
		/// <returns>False if the time is already at its maximum, true otherwise.</returns>
		public bool IncreaseTime() {
			// The count stops at its maximum instead of wrapping to zero, and a false result is
			// the only sign that a repeat was not counted.
			if (time == uint.MaxValue)
				return false;

			time++;

			return true;
		} // IncreaseTime

	} // class PathRawElement

} // namespace AsicSimSuite.TraceLogic
