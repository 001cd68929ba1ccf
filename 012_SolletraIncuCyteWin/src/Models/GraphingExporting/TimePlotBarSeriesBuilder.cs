using System;

using DevExpress.XtraCharts;

using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
	/// <summary>
	/// Knows how to create a bar chart series.
	/// </summary>
	public class TimePlotBarSeriesBuilder : GraphBuilderBase
	{
		private const string CrosshairPattern = "{{V}}";
		private Series _series;
		private TimePlotDataSourceBuilder _dataSourceBuilder;

		/// <summary>
		/// Constructor.
		/// </summary>
		public TimePlotBarSeriesBuilder()
		{
			_series = null;
			_dataSourceBuilder = null;
		}

		/// <summary>
		/// Gets the bar chart series.
		/// </summary>
		public Series GraphSeries
		{
			get
			{
				if (_series == null)
				{
					throw WasNotCalledException("CreateSeriesNamed");
				}

				return _series;
			}
		}

		/// <summary>
		/// Creates a bar chart series.
		/// </summary>
		/// <param name="seriesName"></param>
		public TimePlotBarSeriesBuilder CreateSeriesNamed(string seriesName)
		{
			// The series name is not checked here, so a null or empty name reaches the Series
			// constructor as given.
			_series = new Series(seriesName, ViewType.Bar);
			return this;
		}

		/// <summary>
		/// Adds the data source to chart.
		///
		/// We want to add all data points to the existing series.
		/// </summary>
		public TimePlotBarSeriesBuilder SelectDataFrom(TimePlotDataSourceBuilder dataSourceBuilder)
		{
			if (dataSourceBuilder == null)
			{
				throw new ArgumentNullException("dataSourceBuilder");
			}

			_dataSourceBuilder = dataSourceBuilder;
			return this;
		}

		/// <summary>
		/// Builds a graph series.
		/// </summary>
		public TimePlotBarSeriesBuilder Build()
		{
			if (_series == null)
			{
				throw WasNotCalledException("CreateSeriesNamed");
			}

			if (_dataSourceBuilder == null)
			{
				throw WasNotCalledException("SelectDataFrom");
			}

			SetXAxisDataMember();
			SetYAxisDataMember();
			SetCrosshairPattern();
			SetDataSource();

			return this;
		}

		/// <summary>
		/// Sets name of data column to display the xaxis.
		/// </summary>
		private void SetXAxisDataMember()
		{
			// Qualitative scale puts one bar per distinct SeriesName value, not on a time axis.
			_series.ArgumentDataMember = "SeriesName";
			_series.ArgumentScaleType = ScaleType.Qualitative;
		}

		/// <summary>
		/// Sets name of data column to display the yaxis.
		/// </summary>
		private void SetYAxisDataMember()
		{
			// AddRange appends, so calling Build twice on one builder adds MeanValue a second
			// time.
			_series.ValueDataMembers.AddRange(new string[] { "MeanValue" });
			_series.ValueScaleType = ScaleType.Numerical;
		}

		/// <summary>
		/// Specifies the crosshair pattern.
		/// </summary>
		private void SetCrosshairPattern()
		{
			_series.CrosshairLabelPattern = CrosshairPattern;
		}

		/// <summary>
		/// Add the time plot data soure to this chart.
		/// </summary>
		/// <returns></returns>
		private TimePlotBarSeriesBuilder SetDataSource()
		{
			// The data source builder is built here, so it must not have been built before; a
			// second Build adds its columns again and throws.
			_series.DataSource = _dataSourceBuilder.Build().DataSource;
			return this;
		}
	}
}
