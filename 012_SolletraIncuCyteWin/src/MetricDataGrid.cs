/*
 * Displays the first table of a Metric's DataSet in a read-only grid and keeps the selected row in
 * step with a Swell value. Assigning Metric, or Style, rebinds the grid to the table's
 * DefaultView, builds column styles and reselects the current Swell. Clicking or moving the
 * current cell maps the row back to a Swell through the metric. Setting Swell selects the row
 * found by the metric's primary key, and with DragDropEnabled a right-button drag hands the table
 * to IcDragDrops.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Linq;


using Solletra.Win.Forms;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.DragDrop;

namespace Solletra.IncuCyte.Win
{
	public class MetricDataGrid : UnsortableDataGrid 
	{
		private bool dragDropEnabled;
	
		private Metric metric;
		/// <summary>
		/// The selected Swell is kept even while the metric is invalid, so it is reselected when
		/// the next valid metric is assigned.
		/// </summary>
		private Swell _sector;
        private string nullText = "-";
        private MetricDataGridStyle style = MetricDataGridStyle.Condensed;
  
		#region component designer generated code
		private System.ComponentModel.Container components = null;

		public MetricDataGrid() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}




		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		public Metric Metric
		{
			get{ return metric; }
			// A null metric, a missing DataSet or an empty table collection clears the metric, the
			// table styles and the binding, leaving an empty grid.
			set
			{
				if(!ValidMetric(value))
				{
					metric = null;
					TableStyles.Clear();
					DataSource = null;
				}
				else
				{
					using(new DataGridScrollPreserver(this))
					{
						metric = value;
						
						this.DataSource = null;
						this.AllowSorting = true;
                        DataSource = metric.DataSet.Tables[0].DefaultView;
						this.ReadOnly = true;
						TableStyles.Clear();
						TableStyles.Add(DataGridTableStyle(Metric.FormatProvider, Metric.FormatString));
						SelectGridRow(Swell );
					}
				}
			}
		}
		
		public Swell Swell
		{
			get { return _sector; }
			set
			{
			    _sector = value;
			    SelectGridRow(_sector);
			}
		}

		public bool DragDropEnabled
		{
			get{ return dragDropEnabled; }
			set{ dragDropEnabled = value; }
		}

		public string NullText
		{
			get { return nullText; }
			set { nullText = value; }
		}

		public MetricDataGridStyle Style
		{
			get { return style; }
			set
			{
				style = value;
				// Assigning Metric to itself reruns its setter, which rebuilds the column styles
				// for the new style, or clears the grid again if there is no valid metric.
				Metric = Metric;
			}
		}

		private bool ValidMetric(Metric metric)
		{
			return metric != null 
				&& metric.DataSet != null
				&& metric.DataSet.Tables.Count > 0;
		}

		/// <summary>
		/// Expanded shows Sector, Mean, Median and Std. Dev. first when a Sector column exists,
		/// then every other column except SectorColumn and SectorRow. Condensed shows only Sector,
		/// Mean, Std. Dev., Min and Max, and no columns at all without a Sector column. Those named
		/// columns must exist, since their captions are read through Columns[name].
		/// </summary>
		private DataGridTableStyle DataGridTableStyle(IFormatProvider provider, string format)
		{
			if(!ValidMetric(metric))
			{
				return null;
			}
			DataTable dataTable = metric.DataSet.Tables[0];
			using(Graphics g = this.CreateGraphics())
			{

				//Create table/grid style for this dataset
				DataGridTableStyle myGridTableStyle = new DataGridTableStyle();
				myGridTableStyle.MappingName = dataTable.TableName;
				
				//Now for each of our columns in the dataset, add a style or column
				switch(Style)
				{
					case MetricDataGridStyle.Expanded:
						if(dataTable.Columns.Contains("Sector"))
						{
							myGridTableStyle.GridColumnStyles.Add(SectorColumnStyle(g, dataTable));
							myGridTableStyle.GridColumnStyles.Add(DataGridTextBoxColumn(g, "Mean", dataTable, provider, format));
							myGridTableStyle.GridColumnStyles.Add(DataGridTextBoxColumn(g, "Median", dataTable, provider, format));
							myGridTableStyle.GridColumnStyles.Add(DataGridTextBoxColumn(g, "Std. Dev.", dataTable, provider, format));
						}
						foreach(DataColumn column in dataTable.Columns)
						{
							if(column.ColumnName != "SectorColumn" 
								&& column.ColumnName != "SectorRow"
								&& !myGridTableStyle.GridColumnStyles.Contains(column.ColumnName))
							{
								myGridTableStyle.GridColumnStyles.Add(DataGridTextBoxColumn(g, column.ColumnName, dataTable, provider, format));
							}
						}
						break;
					case MetricDataGridStyle.Condensed:
						if(dataTable.Columns.Contains("Sector"))
						{
							myGridTableStyle.GridColumnStyles.Add(SectorColumnStyle(g, dataTable));
							myGridTableStyle.GridColumnStyles.Add(DataGridTextBoxColumn(g, "Mean", dataTable, provider, format));
							myGridTableStyle.GridColumnStyles.Add(DataGridTextBoxColumn(g, "Std. Dev.", dataTable, provider, format));
							myGridTableStyle.GridColumnStyles.Add(DataGridTextBoxColumn(g, "Min", dataTable, provider, format));
							myGridTableStyle.GridColumnStyles.Add(DataGridTextBoxColumn(g, "Max", dataTable, provider, format));
						}
						break;
				}

				return myGridTableStyle;
			}
		}

		
		/// <summary>
		/// Width is the widest of the header and every cell, plus 20 pixels: a header of 40 and a
		/// longest cell of 55 give 75. Floats are measured as formatted with the given provider and
		/// format. Non-float cells are first replaced in the table by
		/// IncuCyteWinHelper.GetCleanedUpForNaNsOrNullText, so building a style changes the data.
		/// </summary>
		private DataGridTextBoxColumn DataGridTextBoxColumn(Graphics g, string columnName, DataTable dataTable,  IFormatProvider provider, string format)
		{
			DataGridTextBoxColumn myDataGridTextBoxColumn = new DataGridTextBoxColumn();
			myDataGridTextBoxColumn.TextBox.Enabled = true;
			myDataGridTextBoxColumn.HeaderText = dataTable.Columns[columnName].Caption;
			myDataGridTextBoxColumn.MappingName = columnName;
			//We'll set the initial width as the width of the text in the column and a typical cell in the column

			myDataGridTextBoxColumn.FormatInfo = provider;
			myDataGridTextBoxColumn.Format = format;
            myDataGridTextBoxColumn.NullText = nullText;
			int initialColWidth = (int)g.MeasureString(myDataGridTextBoxColumn.HeaderText, this.Font).Width;
			//look at each row and use the longest as an indicator to set the initial column width.
			foreach (DataRow row in dataTable.Rows)
			{
				if(row[columnName] != null)
				{
					string cell = "";
					if(row[columnName] is float)
					{
						float fCell = (float)row[columnName];
						cell = string.Format(provider,"{0:" + format + "}", fCell);
					}
					else
					{
						row[columnName]= IncuCyteWinHelper.GetCleanedUpForNaNsOrNullText(row[columnName]);
						cell = row[columnName].ToString();
					}
					initialColWidth = System.Math.Max((int)g.MeasureString(cell, this.Font).Width,initialColWidth);
				}
			}
			//Add a bit extra width on the end for some padding around the text and an outline
			myDataGridTextBoxColumn.Width = initialColWidth + 20;
			return myDataGridTextBoxColumn;
		}

		/// <summary>
		/// The Sector column is sized to its header text only, plus 20 pixels.
		/// </summary>
		private DataGridTextBoxColumn SectorColumnStyle(Graphics g, DataTable dataTable)
		{
			DataGridTextBoxColumn textColumnStyle = new DataGridTextBoxColumn();
			textColumnStyle.TextBox.Enabled = true;
			textColumnStyle.HeaderText = dataTable.Columns["Sector"].Caption;
			textColumnStyle.MappingName = "Sector";
			textColumnStyle.Width = (int)g.MeasureString(textColumnStyle.HeaderText, this.Font).Width + 20;
			return textColumnStyle;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			//since the primary mouse button is used for selecting grid rows
			// start the drag drop logic when the right mouse key is down
			if(DragDropEnabled && e.Button == MouseButtons.Right && ValidMetric(metric))
			{
				IcDragDrops.Do(this, metric.DataSet.Tables[0]);
			}
		}

		/// <summary>
		/// Raising OnClick here makes keyboard and programmatic moves of the current cell update
		/// Swell just as a mouse click does.
		/// </summary>
		protected override void OnCurrentCellChanged(EventArgs e)
		{
			OnClick(e);
			base.OnCurrentCellChanged (e);
		}

		protected override void OnClick(EventArgs e)
		{
			DataRow currRow = GetCurrentRow();
			if (currRow != null && ValidMetric(metric))
			{
				Swell = this.metric.GetSwell(currRow);
			}
			else
			{
				Swell = null;
			}

			base.OnClick (e);
		}

		private DataRow GetCurrentRow()
		{

			// Any failure in resolving the row is traced and reported as no row. This includes a
			// data source that is not a DataView, and OnClick turns it into a null Swell.
			try
			{
				CurrencyManager cm = (CurrencyManager)this.BindingContext[this.DataSource, this.DataMember];
				DataView view = (DataView)cm.List;
				return view[cm.Position].Row;
			}
			catch (Exception ex)
			{
				SnTrace.WriteLine(ex);
				return null;
			}
		}

		private int RowIndex(Swell sector, Metric metric)
		{
		    // DataView.Find searches on the view's sort key, so the value from PrimaryKey must
		    // match that sort; a key that is not found gives -1.
		    var rowIndex = metric.DataSet.Tables[0].DefaultView.Find(metric.PrimaryKey(sector));
		    return rowIndex;
		}

		private void SelectGridRow(Swell sector)
		{
            // Selection only moves when the grid already has a current row. The old row is
            // unselected first, and a Swell with no matching row leaves nothing selected.
            if (ValidMetric(metric) && sector != (Swell)null && CurrentRowIndex > -1)
			{
				UnSelect(CurrentRowIndex);
				int rowIndex = RowIndex(sector, metric);
                if (rowIndex > -1)
                {
                    this.CurrentRowIndex = rowIndex;
                    this.Select(rowIndex);
                }
			}
		}
	}
}
