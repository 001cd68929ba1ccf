using System;
using System.Collections.Generic;
using System.Data;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.IO;
using Solletra.Statistics;
using System.Globalization;
using System.Collections.Specialized;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Metrics
{
    using System.Collections;

    /// <summary>
    /// MetricDataSet is a container to hold all the metric data for timepoint. 
    /// </summary>
    public class MetricDataSet
    {
        #region Private Member Variables

        /// <summary>
        /// One entry per data row, in the same order as the rows of the data array; FinishData
        /// appends a single null entry last, and that entry stands for the whole-vessel summary
        /// row.
        /// </summary>
        private readonly List<Swell> rows = new List<Swell>();
        /// <summary>
        /// Flat row-major array with totalColumns floats per row: the value columns come first,
        /// followed by the five summary columns (min, max, mean, median, std. dev.). With 3 values,
        /// totalColumns is 8, and row 2's mean sits at 2*8+5 = 21.
        /// </summary>
        private float[] data;
        private StringCollection captions;
        private int totalColumns;
        /// <summary>
        /// These five indexes always point at the last five columns. They must be recomputed
        /// whenever totalColumns changes, which the TotalColumns setter does.
        /// </summary>
        private int COLUMN_MIN;
        private int COLUMN_MAX;
        private int COLUMN_MEAN;
        private int COLUMN_MEDIAN;
        private int COLUMN_STD_DEV;
        /// <summary>
        /// Must match the five summary slots that the COLUMN_* indexes occupy.
        /// </summary>
        private readonly int totalSummaryColumns = 5;
        /// <summary>
        /// One extra row at the end of data holds the whole-vessel statistics.
        /// </summary>
        private readonly int totalSummaryRows = 1;

        // The null value that used with .ese metric files
        private const float NULL_DATA_VALUE = -9999; 
        /// <summary>
        /// Changing this through OutlierRemovalStyle recomputes every mean and median.
        /// </summary>
        private OutlierRemovalMethod outlierRemovalStyle = OutlierRemovalMethod.InterQuartileRange;

        #endregion Private Member Variables


        #region Constructors

        /// <summary>
        /// MetricDataSet is a container to hold all the metric data for timepoint. 
        /// </summary>
        internal MetricDataSet()
        {
        }

        /// <summary>
        /// MetricDataSet is a container to hold all the metric data for timepoint. 
        /// </summary>
        /// <param name="dataSet">An ESE-ish style DataSet</param>
        internal MetricDataSet(DataSet dataSet)
        {
			// Drops the SectorRow and SectorColumn columns and adds room for the five summary
			// columns. A table with 2 sector columns and 10 values gives 15.
			TotalColumns = dataSet.Tables[0].Columns.Count - 2 + totalSummaryColumns;
            // Sized for every table row plus the summary row, whether or not a row is skipped for
            // a null sector below.
            data = new float[(dataSet.Tables[0].Rows.Count + totalSummaryRows) * totalColumns];
			DataTable table = dataSet.Tables[0];

			// capture the captions
            AddCaptions(table);

			// start with column two.
			// column 0 and 1 are SectorRow and SectorColumn
			int i = 2;
			foreach (DataRow row in table.Rows)
			{
				// SectorColumn and SectorRow are read by name, so their position in the table does
				// not matter. Value columns, however, are assumed to start at index 2.
				short cellColumn = Convert.ToInt16(row["SectorColumn"]);
				short cellRow = Convert.ToInt16(row["SectorRow"]);

                // Rows whose sector carries the null marker are not added to rows. Because j
                // counts only added rows, the surviving rows stay packed at the front of data.
                if ((cellColumn != NULL_DATA_VALUE) && (cellRow != NULL_DATA_VALUE))
                {
                    Swell sector = new Swell(cellRow, cellColumn);
                    // Taken before the Add, so j is the index of the sector being added.
                    int j = rows.Count;

                    rows.Add(sector);
                    // start with column two.
                    // column 0 and 1 are SectorRow and SectorColumn
                    for (int k = i; k < table.Columns.Count; ++k)
                    {
                        if (row[k] == DBNull.Value)
                        {
                            // A missing value becomes NaN, and every statistic below drops NaN
                            // before computing.
                            data[j * totalColumns + k - i] = float.NaN;
                        }
                        else
                        {
                            // Table column k maps to value slot k - 2. The cell must already box a
                            // float, or this cast throws.
                            data[j * totalColumns + k - i] = (float)row[k];
                        }
                    }
                }
			}

            // Must run last, because it reads the values filled in above to write the summary
            // columns and the summary row.
            FinishData();
        }

        /// <summary>
        /// MetricDataSet is a container to hold all the metric data for timepoint. 
        /// </summary>
        /// <param name="reader">A StringReader that has the serialized data</param>
        internal MetricDataSet(StringReader reader)
        {
            // expecting:
            //		the row count on the first line, then for each row:
            //		column row valueCount value[0] ... value[valueCount - 1]

            int rowCount = int.Parse(reader.ReadLine()) + totalSummaryRows;
            // The tokens are read in sequence, so spaces and newlines are treated the same way. A
            // blank token from a doubled separator would shift every field after it.
            string[] line = reader.ReadToEnd().Split(' ', '\n');
            int index = 0;

            for (int row = 0; row < rowCount - totalSummaryRows; ++row)
            {
                short cellColumn = short.Parse(line[index++]);
                // Tokens come in the order column, then row, while Swell takes the row first.
                Swell sector = new Swell(short.Parse(line[index++]), cellColumn);
                int j = rows.Count;
                rows.Add(sector);
                int valueCount = int.Parse(line[index++]);

                // The first row fixes the width of every row. Each later row is assumed to carry
                // the same valueCount.
                if (data == null)
                {
                    this.TotalColumns = valueCount + totalSummaryColumns;
					captions = new StringCollection();
                    for (int i = 0; i < valueCount; ++i)
                        captions.Add( ColumnName( i, valueCount ) );
                    data = new float[rowCount * totalColumns];
                    COLUMN_MIN = totalColumns - 5;
                    COLUMN_MAX = totalColumns - 4;
                    COLUMN_MEAN = totalColumns - 3;
                    COLUMN_MEDIAN = totalColumns - 2;
                    COLUMN_STD_DEV = totalColumns - 1;
                }

                for (int i = 0; i < valueCount; ++i)
                {
                    try
                    {
                        // Invariant culture, so a decimal point parses the same way on every
                        // machine locale.
                        float v = float.Parse(line[index++], CultureInfo.InvariantCulture);
                        data[j * totalColumns + i] = v;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }
                }
            }

            FinishData();
        }

        /// <summary>
        /// MetricDataSet is a container to hold all the metric data for timepoint.
        /// This constructor allows passing of Swells directly with floats.
        /// </summary>
        /// <param name="rows">The swells</param>
        /// <param name="floats">The values, row by row</param>
        /// <param name="columns">The number of values per swell</param>
        public MetricDataSet(List<Swell> rows, List<float> floats, int columns)
        {
            // The caller supplies exactly rows.Count * columns floats in row order. The source
            // value (i, k) is floats[i*columns+k], but it is stored at i*totalColumns+k.
            this.TotalColumns = columns + totalSummaryColumns;
            captions = new StringCollection();
            for (int i = 0; i < columns; ++i)
                captions.Add(ColumnName( i, columns ));
            data = new float[(rows.Count + totalSummaryRows) * totalColumns];
            COLUMN_MIN = totalColumns - 5;
            COLUMN_MAX = totalColumns - 4;
            COLUMN_MEAN = totalColumns - 3;
            COLUMN_MEDIAN = totalColumns - 2;
            COLUMN_STD_DEV = totalColumns - 1;

            for (int i = 0; i < rows.Count; ++i)
            {
                Swell sector = rows[i];
                this.rows.Add(sector);

                for (int k = 0; k < columns; ++k)
                {
                    int j = (i * columns) + k;
                    int index = i * totalColumns + k;
                    data[index] = floats[j];
                }
            }

            FinishData();
        }

        #endregion Constructors


        #region Private Member Functions

        /// <summary>
        /// Gather all the column names from the passed DataTable object.
        /// </summary>
        /// <param name="dataTable">A data table.</param>
        private void AddCaptions(DataTable dataTable)
        {
            // Caption text comes from the column name parsed as an integer index. Any value column
            // whose name is not numeric makes int.Parse throw.
            captions = new StringCollection();
            foreach (DataColumn column in dataTable.Columns)
                if ((column.ColumnName != "SectorRow") &&
                    (column.ColumnName != "SectorColumn") &&
                    (column.ColumnName != "Sector"))
					captions.Add(ColumnName(int.Parse(column.ColumnName), dataTable.Columns.Count - 2));
        }

        /// <summary>
        /// Convert the MetricDataSet to a DataSet for storage.
        /// </summary>
        /// <param name="provider">The CultureInfo to use when converting the floats into a string.</param>
        /// <param name="format">The string format</param>
        /// <returns>An ESE-ish style DataSet</returns>
        internal DataSet ToDataSet(IFormatProvider provider, string format)
		{
			DataSet dataSet = new DataSet();
			// When no data was loaded, the result is an empty DataSet with no tables.
			if (data == null)
				return dataSet;

			DataTable table = new DataTable(MetricDataSet.TABLE_NAME);
			dataSet.Tables.Add(table);

			// create the table with the SectorRow, SectorColumn, Sector and all the Metrics columns
			table.Columns.Add( "SectorRow", Solletra.IncuCyte.Models.Domain.Metrics.Metric.TYPE_SECTOR_ROW );
			table.Columns.Add( "SectorColumn", Solletra.IncuCyte.Models.Domain.Metrics.Metric.TYPE_SECTOR_COLUMN );
			table.Columns.Add( "Sector", Solletra.IncuCyte.Models.Domain.Metrics.Metric.TYPE_SECTOR );
			// The key is row plus column. This is why the summary row uses the -9999 marker, which
			// cannot collide with a real zero-based sector.
			table.PrimaryKey = new DataColumn[] { table.Columns["SectorRow"], table.Columns["SectorColumn"] };
			// Value columns start after the three sector columns, so value c lands in table column
			// 3 + c.
			int firstValueIndex = table.Columns.Count;

			// Loading is batched, and EndLoadData below closes the batch after the summary row has
			// been added.
			table.BeginLoadData();

			// add the rows
			for (int r = 0; r < rows.Count; ++r)
			{
                Swell sector = rows[r];
				if (sector != null)
				{
					DataRow row = table.NewRow();
					//  populate the sector columns
					row["SectorRow"] = sector.RowZeroBased;
					row["SectorColumn"] = sector.ColumnZeroBased;
					row["Sector"] = sector;

					// populate the value columns. leave out the summary columns. They'll be calculated on load.
					int totalColumns = this.totalColumns - totalSummaryColumns;
                    for (int c = 0; c < totalColumns; ++c)
					{
                        // add the value column if it is not there yet
                        if (table.Columns.Count <= firstValueIndex + c)
                            table.Columns.Add(c.ToString(), typeof(System.String)).Caption = ColumnName( c, totalColumns );

                        // get the float metric value
						float v = data[r * this.totalColumns + c];

						// check if the value is NaN else column remains default DBNull
						if (!float.IsNaN(v))
							row[firstValueIndex + c] = Format(v, provider, format);
						else
							row[firstValueIndex + c] = DBNull.Value;
					}

					// The rows are added in the same order as this.rows, so table row r still
					// matches rows[r] when AddSummaryColumns indexes by position.
					table.Rows.Add(row);
				}
			}

            // add summary columns
            AddSummaryColumns(dataSet, provider, format);
            // Must follow AddSummaryColumns, because inserting the summary row at position 0
            // shifts every table row index by one.
            AddSummaryRow(dataSet, provider, format);

            // When datatables are bound to DataGridView control. The delay will appear to be 
			// cause by C#'s data binding implementation.
			// http://msdn.microsoft.com/en-us/library/ms171926.aspx
			// http://msdn.microsoft.com/en-us/library/ms171918.aspx
			// http://msdn.microsoft.com/en-us/library/system.data.datatable.beginloaddata.aspx
			table.EndLoadData();

			// sets the default sort for the table. will show up in .DefaultView.Sort later.
			dataSet.Tables[0].DefaultView.Sort = string.Format( "{0}, {1}",
                    "SectorRow",
                    "SectorColumn");

            return dataSet;
        }

        /// <summary>
        /// Gets a clean table for databinding
        /// </summary>
        /// <param name="provider">The CultureInfo</param>
        /// <param name="format">Which decimal format to apply</param>
        /// <returns>A table with the Sector, Mean, Std. Dev., Min and Max columns</returns>
        public DataTable CondensedData(IFormatProvider provider, string format)
        {
            if (data == null)
                return null;

            // The flag is true for every format except "F0", and it is passed only to the Min/Max
            // formatting below.
            bool isIntegerFormat = (!format.Equals("F0"));

            //Make new table & add columns
            DataTable resultTable = new DataTable("Condensed Metric Table");
            resultTable.Columns.Add("SectorRow");
            resultTable.Columns.Add("SectorColumn");
            resultTable.Columns.Add("Sector");
            resultTable.Columns.Add("Mean");
            resultTable.Columns.Add("Std. Dev.");
            resultTable.Columns.Add("Min");
            resultTable.Columns.Add("Max");
            resultTable.PrimaryKey = new DataColumn[] { resultTable.Columns["SectorRow"], resultTable.Columns["SectorColumn"] };

            //Load the table
            resultTable.BeginLoadData();
            foreach (Swell sector in rows)
            {
                //add row default values...
                List<Object> vals = GetDefaultVals( resultTable );

                //...or where applicable customize them...
                DataRow row = resultTable.NewRow();

                // The trailing null entry is the summary row. It is skipped here and added
                // separately as the "Vessel" row.
                if (sector != null) //Summary row has a null key.
                {
                    vals[ resultTable.Columns.IndexOf( "SectorRow" ) ] = sector.RowZeroBased;
                    vals[ resultTable.Columns.IndexOf( "SectorColumn" ) ] = sector.ColumnZeroBased;
                    vals[ resultTable.Columns.IndexOf( "Sector" ) ] = sector;
                    vals[ resultTable.Columns.IndexOf( "Mean" ) ] = ( float.IsNaN( GetMean( sector ) ) ) ? "-" : (GetMean( sector ).ToFormattedString(true));
                    row.ItemArray = vals.ToArray();
                    resultTable.Rows.Add(row);
                }
            }

            //Add in the summary row
            DataRow summaryRow = resultTable.NewRow();
            // The -9999 marker keeps the summary row's primary key distinct from every real
            // sector.
            summaryRow[resultTable.Columns.IndexOf("SectorRow")] = NULL_DATA_VALUE;
            summaryRow[resultTable.Columns.IndexOf("SectorColumn")] = NULL_DATA_VALUE;
            summaryRow[resultTable.Columns.IndexOf("Sector")] = "Vessel";
            summaryRow[resultTable.Columns.IndexOf("Mean")] = (float.IsNaN(GetMean())) ? "-" : (GetMean().ToFormattedString(true));
            summaryRow[resultTable.Columns.IndexOf("Std. Dev.")] = (float.IsNaN(GetStdDev())) ? "-" : (GetStdDev().ToFormattedString(true));
            summaryRow[resultTable.Columns.IndexOf("Min")] = (float.IsNaN(GetMin())) ? "-" : (GetMin().ToFormattedString(isIntegerFormat));
            summaryRow[resultTable.Columns.IndexOf("Max")] = (float.IsNaN(GetMax())) ? "-" : (GetMax().ToFormattedString(isIntegerFormat));
            // Inserting at position 0 puts the vessel summary first in the table.
            resultTable.Rows.InsertAt(summaryRow, 0);

            //End load and clean up
            resultTable.EndLoadData();
            resultTable.Columns["Sector"].Caption = "";
            // Hidden columns are kept for the key and for sorting but are left out of bound
            // display.
            resultTable.Columns["SectorColumn"].ColumnMapping = MappingType.Hidden;
            resultTable.Columns["SectorRow"].ColumnMapping = MappingType.Hidden;

            return resultTable;
        }

        public DataTable ExpandedData(IFormatProvider provider, string format)
        {
            if (data == null)
                return null;

            // Same rule as in CondensedData: the flag is true unless the format is "F0".
            bool isIntegerFormat = (!format.Equals("F0"));
            int totalColumns = this.totalColumns - totalSummaryColumns;

            //Make new table & add columns
            DataTable resultTable = new DataTable("Expanded Metric Table");
            resultTable.Columns.Add("SectorRow");
            resultTable.Columns.Add("SectorColumn");
            resultTable.Columns.Add("Sector");
            resultTable.Columns.Add("Mean");
            resultTable.Columns.Add("Median");
            resultTable.Columns.Add("Std. Dev.");
            for (int i = 0; i < totalColumns; ++i)
            {
                resultTable.Columns.Add(i.ToString(), typeof(System.String)).Caption = ColumnName(i, totalColumns);
            }
            resultTable.Columns.Add("Min");
            resultTable.Columns.Add("Max");
            resultTable.PrimaryKey = new DataColumn[] { resultTable.Columns["SectorRow"], resultTable.Columns["SectorColumn"] };

            //Load the table
            resultTable.BeginLoadData();
            for (int r = 0; r < rows.Count; ++r)
            {
                Swell sector = rows[r];
                if (sector != null)
                {
                    DataRow row = resultTable.NewRow(); //row being added

                    List<Object> vals = GetDefaultVals(resultTable); //base the row on these defaults values
                    vals[resultTable.Columns.IndexOf("SectorRow")] = sector.RowZeroBased;
                    vals[resultTable.Columns.IndexOf("SectorColumn")] = sector.ColumnZeroBased;
                    vals[resultTable.Columns.IndexOf("Sector")] = sector;
                    vals[resultTable.Columns.IndexOf("Mean")] = (float.IsNaN(GetMean(r))) ? "-" : (GetMean(r).ToFormattedString(true));
                    vals[resultTable.Columns.IndexOf("Median")] = (float.IsNaN(GetMedian(r))) ? "-" : (GetMedian(r).ToFormattedString(true));

                    for (int c = 0; c < totalColumns; ++c)
                    {
                        float v = data[r * this.totalColumns + c];
                        // A NaN value keeps the "-" default that GetDefaultVals supplies.
                        if (!float.IsNaN(v))
                        {
                            vals[resultTable.Columns.IndexOf(c.ToString())] = v.ToFormattedString(isIntegerFormat);
                        }
                    }

                    row.ItemArray = vals.ToArray();
                    resultTable.Rows.Add(row);
                }
            }


            //Add in the summary row
            List<Object> sumRow = new List<Object>();
            foreach (DataColumn col in resultTable.Columns)
            {
                sumRow.Add("-");     //fill with a default value
            }

            sumRow[resultTable.Columns.IndexOf("SectorRow")] = NULL_DATA_VALUE;
            sumRow[resultTable.Columns.IndexOf("SectorColumn")] = NULL_DATA_VALUE;
            sumRow[resultTable.Columns.IndexOf("Sector")] = "Vessel";
            sumRow[resultTable.Columns.IndexOf("Mean")] = (float.IsNaN(GetMean())) ? "-" : (GetMean().ToFormattedString(true));
            sumRow[resultTable.Columns.IndexOf("Median")] = (float.IsNaN(GetMedian())) ? "-" : (GetMedian().ToFormattedString(true));
            sumRow[resultTable.Columns.IndexOf("Std. Dev.")] = (float.IsNaN(GetStdDev())) ? "-" : (GetStdDev().ToFormattedString(true));
            sumRow[resultTable.Columns.IndexOf("Min")] = (float.IsNaN(GetMin())) ? "-" : (GetMin().ToFormattedString(isIntegerFormat));
            sumRow[resultTable.Columns.IndexOf("Max")] = (float.IsNaN(GetMax())) ? "-" : (GetMax().ToFormattedString(isIntegerFormat));

            DataRow summaryRow = resultTable.NewRow();
            summaryRow.ItemArray = sumRow.ToArray();
            resultTable.Rows.InsertAt(summaryRow, 0);

            //End load and clean up
            resultTable.EndLoadData();
            resultTable.Columns["Sector"].Caption = "";
            resultTable.Columns["SectorColumn"].ColumnMapping = MappingType.Hidden;
            resultTable.Columns["SectorRow"].ColumnMapping = MappingType.Hidden;

            return resultTable;
        }

        /// <summary>
        /// Returns one "-" placeholder per column of dt, in column order, so the placeholders can
        /// be overwritten by column index.
        /// </summary>
        public List<Object> GetDefaultVals(DataTable dt)
        {
            List<Object> defaultVals = new List<object>();
            foreach (DataColumn c in dt.Columns)
            {
                defaultVals.Add("-");     //fill with a default value
            }

            return defaultVals;
        }

        /// <summary>
        /// Takes a float to a string, formatted as reqested. Used in MetricDataSet..
        /// </summary>
        /// <param name="val">A float</param>
        /// <param name="provider">The current CultureInfo</param>
        /// <returns>A string of the float given the format</returns>
        private string Format(float val, IFormatProvider provider, string format)
        {
            // Builds a composite format such as "{0:F2}" from format, then applies provider to it.
            return string.Format( provider, string.Format( "{0}{1}{2}", "{0:", format, "}" ), val);
        }

        /// <summary>
        /// Add a Min Max Mean and Median Column to the existing Metric values on the Metric panel. This
        /// is called when first loading the data.
        /// </summary>
        /// <param name="dataSet">The dataSet that has the Metrics(but not Min, Max, Mean, or Median)</param>
        /// <param name="provider">The CultureInfo</param>
        /// <param name="format">Which decimal format to apply</param>
        private void AddSummaryColumns(DataSet dataSet, IFormatProvider provider, string format)
        {
            dataSet.Tables[0].Columns.Add("Min", Solletra.IncuCyte.Models.Domain.Metrics.Metric.TYPE_MIN);
            dataSet.Tables[0].Columns.Add("Max", Solletra.IncuCyte.Models.Domain.Metrics.Metric.TYPE_MAX);
            dataSet.Tables[0].Columns.Add("Mean", Solletra.IncuCyte.Models.Domain.Metrics.Metric.TYPE_MEAN);
            dataSet.Tables[0].Columns.Add("Median", Solletra.IncuCyte.Models.Domain.Metrics.Metric.TYPE_MEDIAN);
            dataSet.Tables[0].Columns.Add("Std. Dev.", Solletra.IncuCyte.Models.Domain.Metrics.Metric.TYPE_STD_DEV);

            // Row r of the table must still line up with rows[r], so this has to run before the
            // summary row is inserted at position 0.
            for (int r = 0; r < rows.Count; ++r)
            {
                if (rows[r] != null)
                {
                    // These values are read from the cached summary slots, which were filled by
                    // the parameterless AddSummaryColumns at construction time.
                    dataSet.Tables[0].Rows[r]["Mean"] = Format( GetMean(r), provider, format );
                    dataSet.Tables[0].Rows[r]["Median"] = Format( GetMedian(r), provider, format );
                }
            }
        }

        /// <summary>
        /// Add the summary row of the entire data set at the top of the table.
        /// </summary>
        /// <param name="dataSet">The dataSet that has the Metrics and the summary columns</param>
        /// <param name="provider">The CultureInfo</param>
        /// <param name="format">Which decimal format to apply</param>
        private void AddSummaryRow(DataSet dataSet, IFormatProvider provider, string format)
        {
            DataRow row = dataSet.Tables[0].NewRow();
            
            row["Sector"] = "Vessel";
            row["SectorRow"] = NULL_DATA_VALUE;
            row["SectorColumn"] = NULL_DATA_VALUE;
            row["Mean"] = this.Format( this.GetMean(), provider, format );
            row["Median"] = Format(this.GetMedian(), provider, format);
            row["Std. Dev."] = Format(this.GetStdDev(), provider, format);
            row["Max"] = Format( this.GetMax(), provider, format );
            row["Min"] = Format( this.GetMin(), provider, format );

            dataSet.Tables[0].Rows.InsertAt(row, 0);
        }

        /// <summary>
        /// One-based caption: value index 0 of 4 reads "1 of 4".
        /// </summary>
        private static string ColumnName(int valueIndex, int totalValues)
        {
            return string.Format("{0} of {1}", valueIndex + 1, totalValues);
        }

        #endregion /Private Member Functions


        #region Properties

        internal IEnumerable<Swell> Rows => rows;

        internal OutlierRemovalMethod OutlierRemovalStyle
        {
            set
            {
                outlierRemovalStyle = value;
                // Recomputes every cached mean and median with the new method. FinishData does not
                // add a second null row.
                FinishData();
            }
        }

        internal int TotalValueColumns => totalColumns - totalSummaryColumns;

        private int TotalColumns
        {
            set
            {
                totalColumns = value;
                COLUMN_MIN = totalColumns - 5;
                COLUMN_MAX = totalColumns - 4;
                COLUMN_MEAN = totalColumns - 3;
                COLUMN_MEDIAN = totalColumns - 2;
                // Example: totalColumns 8 gives MIN 3, MAX 4, MEAN 5, MEDIAN 6, STD_DEV 7.
                COLUMN_STD_DEV = totalColumns - 1;
            }
        }

        #endregion Properties

        /// <summary>
        /// Compute the columns and row of min, max, mean and std. dev.
        /// </summary>
        private void FinishData()
        {
            if (data == null)
                return;

            // null for the summary row
            if (!rows.Contains(null))
				rows.Add(null);

			// add the mean, std. dev, etc of each sector. The last (null) row will be the 
			// mean, etc of the complete data set.
			AddSummaryColumns();
			// Order matters here. The vessel statistics are computed from each row's mean, so the
			// per-row means must be written first.
			AddSummaryRow();
		}

        /// <summary>
        /// Compute the mean and median of each row
        /// </summary>
        private void AddSummaryColumns()
        {
            // Only the mean and median are written per row, so each row's MIN, MAX and STD_DEV
            // slots keep their initial value.
            for (int r = 0; r < rows.Count - 1; ++r) //"r < rows.Count-1" as we skip the last row from which we calc global stats
            {
                List<float> row = GetFloats(r);

                // Outliers are removed from this row's values before its mean and median are
                // taken.
                Outliers.Remove(row, outlierRemovalStyle);

                int i = r * totalColumns;
                data[i + COLUMN_MEAN] = Distributions.Mean(row);           
                data[i + COLUMN_MEDIAN] = Distributions.Median(row);
            }
        }

        /// <summary>
        /// Compute the summary row of the entire data set
        /// </summary>
        private void AddSummaryRow()
        {
            int i = rows.Count - 1;

            // The vessel statistics are built from each sector's mean, not from the raw values.
            // Null entries and NaN means are dropped first.
            List<float> row = GetFloats(rows);

            //Remove the outliers
            Outliers.Remove(row, outlierRemovalStyle);

            i *= totalColumns;
            data[i + COLUMN_MEAN] = Distributions.Mean(row);
            data[i + COLUMN_MEDIAN] = Distributions.Median(row);
            data[i + COLUMN_STD_DEV] = Distributions.StandardDeviation(row);
            data[i + COLUMN_MAX] = Distributions.MaxAvoidNaN(row);
            data[i + COLUMN_MIN] = Distributions.MinAvoidNaN(row);
        }

        #region Accessors

        /// <summary>
        /// Accessor for naming of the table when serialized
        /// </summary>
        public const string TABLE_NAME = "metricTable";

        #region Data Accessors
        /// <summary>
        /// Get the value for the specified Swell. This is used for aggregating
        /// different metric values on the Graph View.
        /// </summary>
        /// <param name="s">The Swell</param>
        /// <param name="column">The value column</param>
        /// <returns></returns>
        public float GetValue(Swell s, int column)
        {
            // Any column below totalColumns is accepted, so the summary slots can be read here as
            // well as the value columns.
            int row = rows.IndexOf(s);
            // check the boundaries are within the data; invalid return NaN
            if ((row < 0) || (column < 0) || (column >= totalColumns))
                return float.NaN;
            // get the value for the Swell
            return data[row * totalColumns + column];
        }

        /// <summary>
        /// Get the mean for the specified Swell. This is used for aggregating
        /// different metric values on the Graph View.
        /// </summary>
        /// <param name="s">The Swell</param>
        /// <returns></returns>
        public float GetMean(Swell s)
        {
            int row = rows.IndexOf(s);
            return GetMean(row);
        }

        /// <summary>
        /// Get the median for the specified Swell. This is used for aggregating
        /// different metric values on the Graph View.
        /// </summary>
        /// <param name="s">The Swell</param>
        /// <returns></returns>
        public float GetMedian(Swell s)
        {
            int row = rows.IndexOf(s);

            return GetMedian(row);
        }

        /// <summary>
        /// Get the mean for the row/swell. This is a separate function so
        /// that Metric.cs can use GetMetricValue() to get a float, without
        /// knowing anything about MetricDataSet.  Sort of some what neccessary
        /// evil.
        /// </summary>
        /// <param name="row">The row; -1 is NaN</param>
        /// <returns>The mean value for the row/swell.</returns>
        private float GetMean(int row)
        {
            // A Swell that is not found gives -1 from IndexOf, and that -1 maps to NaN here.
            if (row < 0)
                return float.NaN;
            return data[row * totalColumns + COLUMN_MEAN];
        }

        /// <summary>
        /// Get the median for the row/swell. This is a separate function so
        /// that Metric.cs can use GetMetricValue() to get a float, without
        /// knowing anything about MetricDataSet.  Sort of some what neccessary
        /// evil.
        /// </summary>
        /// <param name="row">The row; -1 is NaN</param>
        /// <returns>The median value for the row/swell.</returns>
        private float GetMedian(int row)
        {
            if (row < 0)
                return float.NaN;
            return data[row * totalColumns + COLUMN_MEDIAN];
        }

        /// <summary>
        /// Get the minimum value for the the metric for the specified swells
        /// </summary>
        /// <param name="swells">The swells</param>
        /// <returns>The minimum value.</returns>
        public float GetMin(IEnumerable<Swell> swells)
        {
            // Works on the per-swell means from GetFloats. Unlike the mean, median and std. dev.
            // methods, it applies no outlier removal.
            return Distributions.MinAvoidNaN(GetFloats(swells));
        }

        /// <summary>
        /// Get the maximum value for the the metric for the specified swells
        /// </summary>
        /// <param name="swells">The swells</param>
        /// <returns>The maximum value.</returns>
        public float GetMax(IEnumerable<Swell> swells)
        {
            return Distributions.MaxAvoidNaN(GetFloats(swells));
        }

        /// <summary>
        /// Get the mean value for the the metric for the specified swells
        /// </summary>
        /// <param name="swells">The swells</param>
        /// <returns>The mean value.</returns>
        public float GetMean(IEnumerable<Swell> swells)
        {
            List<float> values = GetFloats(swells);
            Outliers.Remove(values, outlierRemovalStyle);

            return Distributions.Mean(values);
        }

        /// <summary>
        /// Get the Median value for the the metric for the specified swells
        /// </summary>
        /// <param name="swells">The swells</param>
        /// <returns>The Median value.</returns>
        public float GetMedian( IEnumerable<Swell> swells )
        {
            List<float> values = GetFloats( swells );
            Outliers.Remove( values, outlierRemovalStyle );

            return Distributions.Median( values );
        }

        /// <summary>
        /// Get the StdDev value for the the metric for the specified swells
        /// </summary>
        /// <param name="swells">The swells</param>
        /// <returns>The std deviation value.</returns>
        public float GetStdDev(IEnumerable<Swell> swells)
        {
            List<float> values = GetFloats(swells);
            Outliers.Remove(values, outlierRemovalStyle);
            return Distributions.StandardDeviation(values);
        }

        /// <summary>
        /// Get the values for the swell
        /// </summary>
        /// <param name="s">A Swell</param>
        /// <returns>An IEnumerable of floats per sector</returns>
        public IEnumerable< float > GetAllFloats(Swell s)
        {
            int row=rows.IndexOf(s);
            // Reads only the value columns; the summary slots are never returned.
            for (int col=0; col<totalColumns-totalSummaryColumns; ++col)
                yield return data[row*totalColumns+col];
        }

        /// <summary>
        /// Get the values for the specified swells' mean values
        /// </summary>
        /// <param name="swells">An IEnumerable of swells</param>
        /// <returns>A list of floats. Not sorted.</returns>
        private List< float > GetFloats(IEnumerable< Swell > swells)
        {
            //Filter out null swells
            var castSwells = (from Swell s in swells
                                where s != null
                                select s );

            // One value per swell: its cached mean. A swell that is not in rows yields NaN, which
            // is then removed.
            var returnValue = castSwells.Select( s => GetMean( s ) ).ToList();
            returnValue.RemoveAll( this.RemoveNaN );
            return returnValue;
        }

        /// <summary>
        /// Get the values for the specified row
        /// </summary>
        /// <param name="row">A row</param>
        /// <returns>A list of floats. Not sorted.</returns>
        private List<float> GetFloats(int row)
        {
            List<float> results = new List<float>();

            // add each value column of the specified row
            for (int i = 0; i < totalColumns - totalSummaryColumns; ++i)
                results.Add(data[row * totalColumns + i]);

            //Remove NaN vals
            results.RemoveAll( this.RemoveNaN );
            return results;
        }

        /// <summary>
        /// Check whether a float is NaN
        /// </summary>
        /// <param name="f">A float</param>
        /// <returns>True if NaN</returns>
        private bool RemoveNaN( float f )
        {
            return float.IsNaN( f );
        }

        /// <summary>
        /// Get the mean of the entire data set
        /// </summary>
        /// <returns>A mean value</returns>
        public float GetMean()
        {
            // The last row is the summary row appended by FinishData.
            int row = rows.Count - 1;
            if (row < 0)
                return float.NaN;
            return data[row * totalColumns + COLUMN_MEAN];
        }

        /// <summary>
        /// Get the median of the entire data set
        /// </summary>
        /// <returns>A median value</returns>
        public float GetMedian()
        {
            int row = rows.Count - 1;
            if (row < 0)
                return float.NaN;
            return data[row * totalColumns + COLUMN_MEDIAN];
        }

        /// <summary>
        /// Get the std deviation of the entire data set
        /// </summary>
        /// <returns>A value</returns>
        public float GetStdDev()
        {
            int row = rows.Count - 1;
            if (row < 0)
                return float.NaN;
            return data[row * totalColumns + COLUMN_STD_DEV];
        }

        /// <summary>
        /// Get the minimum of the entire data set
        /// </summary>
        /// <returns>A minimum value</returns>
        public float GetMin()
        {
            int row=rows.Count-1;
            if (row < 0 )
                return float.NaN;
            return data[row*totalColumns+COLUMN_MIN];
        }

        /// <summary>
        /// Get the maximum of the entire data set
        /// </summary>
        /// <returns>A maximum value</returns>
        public float GetMax()
        {
            int row=rows.Count-1;
            if (row < 0 )
                return float.NaN;
            return data[row*totalColumns+COLUMN_MAX];
        }
        #endregion /dataAccessors
        #endregion /Accessors     
    }
}
