using System;

namespace Solletra.Drawing
{
	/// <summary>
	/// A generic Image16u C1 data.
	/// </summary>
	public class GenericImage16uC1Data : IImage16uC1Data
	{
		/// <summary>
		/// Wraps external memory without owning it; the buffer must outlive this object.
		/// </summary>
		private IntPtr _pdata;
		private uint _nRows;
		private uint _nCols;
		private int _stepBytes;

		/// <summary>
		/// Gets the pointer to the data.
		/// </summary>
		public IntPtr PData => _pdata;

		/// <summary>
		/// Gets the number of rows.
		/// </summary>
		public uint NRows => _nRows;

		/// <summary>
		/// Gets the number of columns.
		/// </summary>
		public uint NCols => _nCols;

		/// <summary>
		/// Gets the image stepBytes number.
		/// </summary>
		public int StepBytes => _stepBytes;

		/// <summary>
		/// Gets the number of <em>bits</em> used for each image pixel.
		/// </summary>
		public int BitsPerPixel => 16;

		/// <summary>
		/// Initializes an instance of this class.
		/// </summary>
		/// <param name="dataPointer">The pointer to the image data.</param>
		/// <param name="numCols">The number of columns.</param>
		/// <param name="numRows">The number of rows.</param>
		/// <param name="stepBytes">The stepBytes number; for a dense image, should correspond
		/// to <paramref name="numCols"/> * 2.</param>
		public GenericImage16uC1Data(IntPtr dataPointer, uint numCols, uint numRows, int stepBytes)
		{
			_pdata = dataPointer;
			_nRows = numRows;
			_nCols = numCols;
			_stepBytes = stepBytes;
		}
	}
}
