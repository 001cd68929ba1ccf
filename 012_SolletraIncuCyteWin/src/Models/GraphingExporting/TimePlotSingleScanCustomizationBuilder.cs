using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

using DevExpress.XtraCharts;

using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
	/// <summary>
	/// Provides a way to customize single-scan time plot.
	/// </summary>
	public class TimePlotSingleScanCustomizationBuilder : GraphBuilderBase
	{
		/// <summary>
		/// The view checks only run after the palette has been filled, so a series whose view is
		/// not a side-by-side bar view fails here after its colours have already been added.
		/// </summary>
		private const string SeriesColorEachViewNullExceptionMsg = "Unable to set series view color each. The series view is null.";
		private const string FillStyleViewNullExceptionMsg = "Unable to set series view fill style. The series view is null.";

		private Series _series;
		private string _paletteName;
		private Palette _palette;
		private RegionGroup? _wellGrouping;
		private Dictionary<string, Color> _replicatePalette;
		private Palette _standardPalette;
		private SideBySideBarSeriesView _view;

		public TimePlotSingleScanCustomizationBuilder()
		{
			_paletteName = null;
			_palette = null;
			_series = null;
			_wellGrouping = null;
			_replicatePalette = null;
			_standardPalette = null;
		}

		/// <summary>
		/// Gets the palette.
		/// </summary>
		public Palette Palette
		{
			get
			{
				if (_palette == null)
				{
					throw WasNotCalledException("CreatePalette");
				}

				return _palette;
			}
		}

		/// <summary>
		/// Gets the palette name.
		/// </summary>
		public string PaletteName
		{
			get
			{
				if (_palette == null)
				{
					throw WasNotCalledException("CreatePalette");
				}

				return _paletteName;
			}
		}

		/// <summary>
		/// Specifies the series for this chart.
		/// </summary>
		/// <param name="series"></param>
		/// <returns></returns>
		public TimePlotSingleScanCustomizationBuilder WithSeries(Series series)
		{
			if (series == null)
			{
				throw new ArgumentNullException("series");
			}

			_series = series;
			return this;
		}

		/// <summary>
		/// Creates a palette.
		/// </summary>
		public TimePlotSingleScanCustomizationBuilder CreatePalette()
		{
			// A fresh Guid name keeps each palette distinct, so two charts never share or
			// overwrite one palette by name.
			_paletteName = Guid.NewGuid().ToString();
			_palette = new Palette(_paletteName);

			return this;
		}

		/// <summary>
		/// Considers how we group our rows into well groups.
		/// </summary>
		/// <param name="wellGrouping"></param>
		/// <returns></returns>
		public TimePlotSingleScanCustomizationBuilder GroupWellsBy(RegionGroup wellGrouping)
		{
			_wellGrouping = wellGrouping;
			return this;
		}

		/// <summary>
		/// Specifies the color palette to be used for this scan to guarantee consistency within the experiment.
		/// </summary>
		/// <param name="replicatePalette"></param>
		/// <returns></returns>
		public TimePlotSingleScanCustomizationBuilder UsingColorsFrom(Dictionary<string, Color> replicatePalette)
		{
			if (replicatePalette == null)
			{
				throw new ArgumentNullException("replicatePalette");
			}

			_replicatePalette = replicatePalette;
			return this;
		}

		/// <summary>
		/// Will use dynamically generated palette for data point colors.
		/// </summary>
		/// <param name="defaultPalette"></param>
		/// <returns></returns>
		public TimePlotSingleScanCustomizationBuilder UsingColorsFrom(Palette defaultPalette)
		{
			if (defaultPalette == null)
			{
				throw new ArgumentNullException("defaultPalette");
			}

			_standardPalette = defaultPalette;
			return this;
		}

		/// <summary>
		/// Builds a graph series customization.
		/// </summary>
		public TimePlotSingleScanCustomizationBuilder Build()
		{
			if (_series == null)
			{
				throw WasNotCalledException("WithSeries");
			}

			if (_wellGrouping == null)
			{
				throw WasNotCalledException("GroupWellsBy");
			}

			// Custom grouping needs the replicate dictionary, and every other grouping needs the
			// standard palette; supplying the wrong one fails here.
			if (_wellGrouping == RegionGroup.Replicates && _replicatePalette == null)
			{
				throw WasNotCalledException("UsingColorsFrom");
			}

			if (_wellGrouping != RegionGroup.Replicates && _standardPalette == null)
			{
				throw WasNotCalledException("UsingColorsFrom");
			}

			// Colours are added one per row in table order, so the palette index of a colour
			// matches the row that shows it.
			if (_wellGrouping == RegionGroup.Replicates)
			{
				// Group by replicate and use their available default printing colors for custom data points
				AddReplicatePaletteColors();
			}
			else
			{
				AddStandardPaletteColors();
			}

			// The view is read here, not in WithSeries, so a series whose view changes after
			// WithSeries is still handled.
			SetSeriesView();
			SetColorEach();
			SetFillStyle();

			return this;
		}

		/// <summary>
		/// Adds colors based on default replicate colors, matched by the series name of each row.
		/// If this is not the case, use AddStandardPaletteColors().
		/// </summary>
		private void AddReplicatePaletteColors()
		{
			// Assumes the series data source is a DataTable with a SeriesName column; any other
			// source makes metrics null and the loop throws.
			DataTable metrics = _series.DataSource as DataTable;

			foreach (DataRow metric in metrics.Rows)
			{
				string seriesName = metric.Field<string>("SeriesName");
				int rowNumber = metrics.Rows.IndexOf(metric);

				// A series name missing from the dictionary yields default(Color), which is still
				// added so later rows keep their palette position.
				var seriesColor = _replicatePalette.Where(p => p.Key == seriesName).Select(f => f.Value).FirstOrDefault();

				_palette.Add(seriesColor);
			}
		}

		/// <summary>
		/// Adds colors based on the standard print colors, cycling through them by row position.
		/// If this is not the case, use AddReplicatePaletteColors().
		/// </summary>
		private void AddStandardPaletteColors()
		{
			DataTable metrics = _series.DataSource as DataTable;

			foreach (DataRow metric in metrics.Rows)
			{
				int rowNumber = metrics.Rows.IndexOf(metric);
				// The modulo cycles the standard palette by row position; with 3 colours, row 4
				// reuses colour index 1.
				var color = _standardPalette[rowNumber % _standardPalette.Count].Color;

				_palette.Add(color);
			}
		}

		private void SetSeriesView()
		{
			_view = _series.View as SideBySideBarSeriesView;
		}

		private void SetColorEach()
		{
			if (_view == null)
			{
				throw new InvalidOperationException(SeriesColorEachViewNullExceptionMsg);
			}

			// ColorEach makes each bar take its own palette colour, not one colour per series.
			_view.ColorEach = true;
		}

		private void SetFillStyle()
		{
			if (_view == null)
			{
				throw new InvalidOperationException(FillStyleViewNullExceptionMsg);
			}

			_view.FillStyle.FillMode = FillMode.Solid;
		}
	}
}
