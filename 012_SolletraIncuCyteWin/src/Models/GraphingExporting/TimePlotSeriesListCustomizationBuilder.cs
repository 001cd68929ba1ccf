/*
 * Applies line colors and circular markers to a list of time-plot line series. Build picks one
 * coloring source: an explicit color list if one was given; otherwise a name-to-color map when
 * wells are grouped by replicates; otherwise a DevExpress palette cycled by position. Each path
 * sets the line colors first, then markers that copy the line color. The series are changed in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

using DevExpress.Utils;
using DevExpress.XtraCharts;

using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting {
	public class TimePlotSeriesListCustomizationBuilder : GraphBuilderBase {
		private const string SeriesColorDataSourceNullExceptionMsg = "Unable to set series color. The series data source is null.";
		private const string SeriesColorViewNullExceptionMsg = "Unable to set series color. The series view is null.";
		private const string SeriesColorReplicateColorNotFoundExceptionMsg = "Unable to set series color. Replicate palette does not contain matching replicate name.";
		private const string SeriesMarkerViewNullExceptionMsg = "Unable to set series marker. The series view is null.";

		#region variables
		private List<Series> _seriesList;
		/// <summary>
		/// Nullable so Build can tell that GroupWellsBy was never called.
		/// </summary>
		private RegionGroup? _wellGrouping;
		private List<Color> _customPalette;
		private List<int> _customMarkerSize;
		private Dictionary<string, Color> _replicatePalette;
		/// <summary>
		/// Used when no custom color list is given and grouping is not by replicates.
		/// </summary>
		private Palette _palette;
		#endregion variables

		#region constructor
		public TimePlotSeriesListCustomizationBuilder() {
			_seriesList = null;
			_wellGrouping = null;
			_palette = null;
			_replicatePalette = null;
		}
		#endregion constructor

		#region builder pattern
		/// <summary>
		/// The list is held by reference, so Build changes the caller's Series objects directly.
		/// </summary>
		public TimePlotSeriesListCustomizationBuilder WithSeriesList(List<Series> seriesList) {
			if (seriesList == null) {
				throw new ArgumentNullException("seriesList");
			}
			_seriesList = seriesList;
			return this;
		}

		public TimePlotSeriesListCustomizationBuilder GroupWellsBy(RegionGroup wellGrouping) {
			_wellGrouping = wellGrouping;
			return this;
		}

		public TimePlotSeriesListCustomizationBuilder UsingPalette(List<Color> customPalette) {
			if (customPalette == null) {
				throw new ArgumentNullException("customPalette");
			}
			_customPalette = customPalette;
			return this;
		}

		public TimePlotSeriesListCustomizationBuilder UsingMarkerSize(List<int> customMarkerSize) {
			if (customMarkerSize == null) {
				throw new ArgumentNullException("customMarkerSize");
			}
			_customMarkerSize = customMarkerSize;
			return this;
		}

		public TimePlotSeriesListCustomizationBuilder UsingPalette(Dictionary<string, Color> replicatePalette) {
			if (replicatePalette == null) {
				throw new ArgumentNullException("replicatePalette");
			}
			_replicatePalette = replicatePalette;
			return this;
		}

		public TimePlotSeriesListCustomizationBuilder UsingPalette(Palette palette) {
			if (palette == null) {
				throw new ArgumentNullException("palette");
			}
			_palette = palette;
			return this;
		}

		public TimePlotSeriesListCustomizationBuilder Build() {
			if (_seriesList == null) {
				throw WasNotCalledException("WithSeriesList");
			}
			if (_wellGrouping == null) {
				throw WasNotCalledException("GroupWellsBy");
			}
			// Replicate grouping needs the name-keyed map and every other grouping needs the
			// Palette object, even when a custom color list will be used instead.
			if (_wellGrouping == RegionGroup.Replicates && _replicatePalette == null) {
				throw WasNotCalledException("UsingPalette");
			}
			if (_wellGrouping != RegionGroup.Replicates && _palette == null) {
				throw WasNotCalledException("UsingPalette");
			}

			// Precedence is the custom list, then the replicate map (only under replicate
			// grouping), then the default palette.
			if (_customPalette != null) {
				SetLineColorsWithCustomPalette();
				SetMarkersWithCustomPalette();
			} else if (_wellGrouping == RegionGroup.Replicates && _replicatePalette != null) {
				SetLineColorsWithReplicatePalette();
				SetMarkersWithReplicatePalette();
			} else {
				SetLineColorsWithDefaultPalette();
				SetMarkersWithDefaultPalette();
			}

			return this;
		}
		#endregion builder pattern

		#region set line colors
		private void SetLineColorsWithDefaultPalette() {
			foreach (Series series in _seriesList) {
				LineSeriesView lineSeriesView = series.View as LineSeriesView;
				if (lineSeriesView == null) {
					throw new InvalidOperationException(SeriesColorViewNullExceptionMsg);
				}

				int index = _seriesList.IndexOf(series);
				// Colors cycle by position: with an 8-color palette, series 0 to 7 take colors 0
				// to 7 and series 8 takes color 0 again. An empty palette makes the modulo throw
				// DivideByZeroException.
				Color seriesColor = _palette[index % _palette.Count].Color;
				lineSeriesView.Color = seriesColor;
			}
		}

		private void SetMarkersWithDefaultPalette() {
			foreach (Series series in _seriesList) {
				LineSeriesView lineSeriesView = series.View as LineSeriesView;
				if (lineSeriesView == null) {
					throw new InvalidOperationException(SeriesMarkerViewNullExceptionMsg);
				}

				lineSeriesView.MarkerVisibility = DefaultBoolean.True;
				// Markers reuse the line color already set, so this must run after the line-color
				// step; all three marker methods apply the same solid circle of size 8.
				lineSeriesView.LineMarkerOptions.Color = lineSeriesView.Color;
				lineSeriesView.LineMarkerOptions.FillStyle.FillMode = FillMode.Solid;
				lineSeriesView.LineMarkerOptions.Kind = MarkerKind.Circle;
				lineSeriesView.LineMarkerOptions.Size = 8;
			}
		}

		private void SetLineColorsWithReplicatePalette() {
			for (int i = 0; i < _seriesList.Count; i++) {
				Series series = _seriesList[i];
				// The map is keyed by table name, so each series needs a DataTable as its data
				// source.
				DataTable seriesDataTable = series.DataSource as DataTable;
				if (seriesDataTable == null) {
					throw new InvalidOperationException(SeriesColorDataSourceNullExceptionMsg);
				}

				LineSeriesView lineSeriesView = series.View as LineSeriesView;
				if (lineSeriesView == null) {
					throw new InvalidOperationException(SeriesColorViewNullExceptionMsg);
				}

				// A table name missing from the map yields default(Color), which is Color.Empty,
				// rather than an error.
				Color seriesColor = _replicatePalette.Where(p => p.Key == seriesDataTable.TableName).Select(f => f.Value).FirstOrDefault();
				lineSeriesView.Color = seriesColor;
			}
		}

		private void SetMarkersWithReplicatePalette() {
			foreach (Series series in _seriesList) {
				LineSeriesView lineSeriesView = series.View as LineSeriesView;
				if (lineSeriesView == null) {
					throw new InvalidOperationException(SeriesMarkerViewNullExceptionMsg);
				}

				lineSeriesView.MarkerVisibility = DefaultBoolean.True;
				// Copies the replicate color just assigned to the line onto the marker.
				lineSeriesView.LineMarkerOptions.Color = lineSeriesView.Color;
				lineSeriesView.LineMarkerOptions.FillStyle.FillMode = FillMode.Solid;
				lineSeriesView.LineMarkerOptions.Kind = MarkerKind.Circle;
				lineSeriesView.LineMarkerOptions.Size = 8;
			}
		}

		private void SetLineColorsWithCustomPalette() {
			for (int i = 0; i < _seriesList.Count; i++) {
				LineSeriesView lineSeriesView = _seriesList[i].View as LineSeriesView;
				if (lineSeriesView == null) {
					throw new InvalidOperationException(SeriesColorViewNullExceptionMsg);
				}

				// Colors are matched to series by position with no wrap-around, so the list needs
				// at least one color per series; a shorter list throws
				// ArgumentOutOfRangeException.
				lineSeriesView.Color = _customPalette[i];
			}
		}

		private void SetMarkersWithCustomPalette() {
			foreach (Series series in _seriesList) {
				LineSeriesView lineSeriesView = series.View as LineSeriesView;
				if (lineSeriesView == null) {
					throw new InvalidOperationException(SeriesMarkerViewNullExceptionMsg);
				}

				lineSeriesView.MarkerVisibility = DefaultBoolean.True;
				// Uses the same marker settings as the other paths and takes the custom color just
				// assigned to the line.
				lineSeriesView.LineMarkerOptions.Color = lineSeriesView.Color;
				lineSeriesView.LineMarkerOptions.FillStyle.FillMode = FillMode.Solid;
				lineSeriesView.LineMarkerOptions.Kind = MarkerKind.Circle;
				lineSeriesView.LineMarkerOptions.Size = 8;
			}
		}
		#endregion set line colors

	}
}
