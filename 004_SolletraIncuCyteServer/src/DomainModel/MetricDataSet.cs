using System;
using System.Collections.Generic;

using Solletra.Statistics;

namespace Solletra.IncuCyte.Server.DomainModel 
{
	/// <summary>
	/// Container of metric raw data; for a row the columns are the data items. 
	/// </summary>
	/// <remarks>
	/// The row data typically express sums, maxima, minima, means, etc. for a Well, number of cells, for a Channel and Well, etc. 
	/// This class allows access to different pieces (rows) of the data.
	/// </remarks> 
	public class MetricDataSet
	{
		// The array of float data of the metric.
		private float[] data;

		// Columns of float data in metric.
		private int columns;

		// Rows that form identification of the dataSeries
		private List<Sector> rows = new List<Sector> ();


		/// <summary>
		/// Gets or sets the array of float data of the metric.
		/// </summary>
		/// <value>The array of float data of the metric.</value>
		public float[] Data
		{
			get { return data; }
			set { data = value; }
		}

		/// <summary>
		/// Gets or sets the columns.
		/// </summary>
		/// <value>The columns.</value>
		public int Columns
		{
			get { return columns; }
			set { columns = value; }
		}

		/// <summary>
		/// Gets or sets the rows used to identify each data series.
		/// </summary>
		/// <value>Gets or sets the rows used to identify each data series.</value>
		public List<Sector> Rows
		{
			get { return rows; }
			set { rows = value; }
		}

		/// <summary>
		/// Answers the float data of the sector
		/// </summary>
		/// <param name="row">The sector to retrieve data for</param>
		/// <returns>A list of floats</returns>
		public List<float> GetFloats(Sector row)
		{
			// An unknown sector has IndexOf -1, which yields an empty list, not an exception.
			return this.GetRowData(rows.IndexOf(row));
		}

		/// <summary>
		/// Answers the float data of the sector
		/// </summary>
		/// <param name="row">The sector to retrieve data for.</param>
		/// <param name="removeNaN">if set to <c>true</c> NaN values are removed.</param>
		/// <returns>
		/// A list of floats
		/// </returns>
		public List<float> GetFloats(Sector row, bool removeNaN)
		{
			return this.GetRowData(rows.IndexOf(row), removeNaN);
		}

		#region GetRowData
		/// <summary>
		/// Gets the row data.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <returns></returns>
		public List<float> GetRowData(int row)
		{
			return GetRowData(row, false);
		}

		/// <summary>
		/// Gets the row data.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="removeNaN">if set to <c>true</c> NaN values are removed.</param>
		/// <returns></returns>
		public List<float> GetRowData(int row, bool removeNaN)
		{
			List<float> floats;

			// Out-of-range rows give an empty list; columns are not range-checked against Data.
			if ( row > -1 && row < rows.Count )
			{
				floats = new List<float>();

				for ( int i = 0; i < columns; i++ )
				{
					// Row-major layout: with 10 columns, row 2 column 3 is data[23].
					floats.Add(data[row * columns + i]);
				}

				if ( removeNaN )
				{
					// Removing NaN shortens the list, so list positions stop matching column
					// indexes.
					floats.RemoveAll(this.IsNaN);
				}
			}
			else
			{
				floats = new List<float>();
			}

			return floats;
		}
		#endregion




		/// <summary>
		/// Tests is bad number was passed.
		/// </summary>
		/// <param name="f">The float value to test.</param>
		/// <returns></returns>
		private bool IsNaN(float f)
		{
			return float.IsNaN(f);
		}


		/// <summary>
		/// Changes an item in the metric DataSet.
		/// </summary>
		/// <param name="row">The sector identifying the row.</param>
		/// <param name="column">The Column index.</param>
		/// <param name="val">The new value. This may be set to NAN to "remove" the data.</param>
		public void ChangeData(Sector row, int column, float val)
		{
			// An unknown sector gives row -1, which writes to index column-columns and throws or
			// hits the previous row's slot.
			this.ChangeData(rows.IndexOf(row), column, val);
		}

		/// <summary>
		/// Changes an item in the metric DataSet.
		/// </summary>
		/// <param name="row">The Row index.</param>
		/// <param name="column">The Column index.</param>
		/// <param name="val">The new value. This may be set to NAN to "remove" the data.</param>
		public void ChangeData(int row, int column, float val)
		{
			// Not range-checked; a column beyond Columns writes into the next row.
			data[(row * columns) + column] = val;
		}
	}
}
