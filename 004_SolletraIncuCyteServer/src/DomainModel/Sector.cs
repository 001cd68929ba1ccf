namespace Solletra.IncuCyte.Server.DomainModel
{
	/// <summary>
	/// Struture defines a sector, or region of interest of the vessel. 
	/// This is row and column of a well usually but could be any user defined region.
	/// </summary>
	public struct Sector
	{
		/// <summary>
		/// Initializes a new instance of the Sector struture
		/// </summary>
		/// <param name="column">The column of the sector. The first column is 0.</param>
		/// <param name="row">The row of the sector. The first row is 0.</param>
		public Sector(byte column, byte row)
		{
			this.Row = row;
			this.Column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Sector"/> struct from a well name such as "A1".
		/// </summary>
		/// <param name="s">The well name.</param>
		public Sector(string s)
		{
			// Row comes from the first letter: "C5" gives Row 2; only upper-case A onward works.
			Row = byte.Parse((s[0] -65).ToString());
			// Column is the number minus one: "C5" gives Column 4; "C0" or a value over 256 throws
			// when parsed or cast.
			Column = (byte)(byte.Parse(s.Substring(1)) -1);
		}

		public byte Row;
		public byte Column;

		/// <summary>
		/// Answers a string representation of the Well using the following
		/// format: [Row letter][Column+1]. RC(0,0) is A1, RC(15,23) P24.
		/// </summary>
		/// <returns>
		/// A string representation of the Well.
		/// </returns>
		public override string ToString()
		{
			// Inverse of the string constructor: Row 2, Column 4 gives "C5".
			return "{0}{1}".FormatSafe(((char)(Row + 'A')), Column + 1);
		}
	}
}
