/*
 * Attaches or removes DevExpress data-source-based error bars on the XY view of a chart series. A
 * builder gathers settings on one indicator: the series, deviation or error, per-image or per-well
 * columns, bar direction and colour. Show removes every DataSourceBasedErrorBars already on the
 * view and then adds one new bar built from those flags. Hide only removes, and WithColor
 * recolours the bars already present. WithSeries must come before Show, Hide or WithColor, or
 * GetSeriesView throws InvalidOperationException.
 */
using DevExpress.XtraCharts;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
	/// <summary>
	/// Represents a error bar indicator for a DevExpress chart series.
	/// 
	/// To use:
	/// var act = SeriesErrorBarIndicator.Builder
	///   .WithSeries(series)
	///   .WithStandardError(true)
	///   .WithPerWell(true)
	///   .WithTopBar(true)
	///   .WithStandardErrorDataMembers(perImageColumnName, perWellColumnName)
	///   .Show();
	/// </summary>
	public class SeriesErrorBarIndicator
	{
		public Series Series { get; set; }

		public bool IsStandardDeviation { get; set; }

		public bool IsStandardError { get; set; }

		public bool IsPerImage { get; set; }

		public bool IsPerWell { get; set; }

		public bool IsFullBar { get; set; }

		public bool IsTopBar { get; set; }

		public bool IsBottomBar { get; set; }

		public string StdDevImageDataMember { get; set; }

		public string StdErrImageDataMember { get; set; }

		public string StdDevWellDataMember { get; set; }

		public string StdErrWellDataMember { get; set; }

		public System.Drawing.Color Color { get; set; }

		public SeriesErrorBarIndicator() { }

		public class SeriesErrorBarIndicatorBuilder
		{
			/// <summary>
			/// Every With call changes this one instance, so a reused builder keeps its earlier
			/// settings.
			/// </summary>
			private readonly SeriesErrorBarIndicator _errorBar;

			public SeriesErrorBarIndicatorBuilder()
			{
				_errorBar = new SeriesErrorBarIndicator();
			}

			public SeriesErrorBarIndicatorBuilder WithSeries(Series series)
			{
				if (series == null) throw new ArgumentNullException(nameof(series));

				_errorBar.Series = series;
				return this;
			}

			public SeriesErrorBarIndicatorBuilder WithStandardDeviation(bool isStdDev)
			{
				_errorBar.IsStandardDeviation = isStdDev;
				return this;
			}

			public SeriesErrorBarIndicatorBuilder WithStandardError(bool isStdErr)
			{
				_errorBar.IsStandardError = isStdErr;
				return this;
			}

			public SeriesErrorBarIndicatorBuilder WithPerImage(bool isPerImage)
			{
				_errorBar.IsPerImage = isPerImage;
				return this;
			}

			public SeriesErrorBarIndicatorBuilder WithPerWell(bool isPerWell)
			{
				_errorBar.IsPerWell = isPerWell;
				return this;
			}

			public SeriesErrorBarIndicatorBuilder WithFullBar(bool isFullBar)
			{
				_errorBar.IsFullBar = isFullBar;
				return this;
			}

			public SeriesErrorBarIndicatorBuilder WithTopBar(bool isTopBar)
			{
				_errorBar.IsTopBar = isTopBar;
				return this;
			}

			public SeriesErrorBarIndicatorBuilder WithBottomBar(bool isBottomBar)
			{
				_errorBar.IsBottomBar = isBottomBar;
				return this;
			}

			public SeriesErrorBarIndicatorBuilder WithStandardDeviationDataMembers(string perImage, string perWell)
			{
				// Null and empty names both throw ArgumentNullException.
				if (string.IsNullOrEmpty(perImage)) throw new ArgumentNullException(nameof(perImage));
				if (string.IsNullOrEmpty(perWell)) throw new ArgumentNullException(nameof(perWell));

				_errorBar.StdDevImageDataMember = perImage;
				_errorBar.StdDevWellDataMember = perWell;
				return this;
			}

			public SeriesErrorBarIndicatorBuilder WithStandardErrorDataMembers(string perImage, string perWell)
			{
				if (string.IsNullOrEmpty(perImage)) throw new ArgumentNullException(nameof(perImage));
				if (string.IsNullOrEmpty(perWell)) throw new ArgumentNullException(nameof(perWell));

				_errorBar.StdErrImageDataMember = perImage;
				_errorBar.StdErrWellDataMember = perWell;
				return this;
			}

			public SeriesErrorBarIndicatorBuilder Show()
			{
				// Removing first keeps repeated Show calls from stacking bars, but it also drops
				// any DataSourceBasedErrorBars on the view that this class did not add.
				_errorBar.RemoveErrorBar();
				_errorBar.AddErrorBar();
				return this;
			}

			public SeriesErrorBarIndicatorBuilder Hide()
			{
				_errorBar.RemoveErrorBar();
				return this;
			}

			public SeriesErrorBarIndicatorBuilder WithColor(System.Drawing.Color color)
			{
				_errorBar.Color = color;
				// Only bars already on the view are recoloured; a later Show adds a new bar in the
				// view's colour, not this one.
				_errorBar.ShowColor();
				return this;
			}
		}

		public void AddErrorBar()
		{
			var view = GetSeriesView();

			DataSourceBasedErrorBars errorBars = new DataSourceBasedErrorBars();
			// The new bar takes the series view's colour rather than the Color property.
			errorBars.Color = view.Color;
			errorBars.ShowInLegend = false;
			// Deviation wins over error, and per-image wins over per-well; with neither per flag
			// set, both data members stay unassigned.
			if (IsStandardDeviation)
			{
				if (IsPerImage)
				{
					errorBars.NegativeErrorDataMember = StdDevImageDataMember;
					errorBars.PositiveErrorDataMember = StdDevImageDataMember;
				}
				else if (IsPerWell)
				{
					errorBars.PositiveErrorDataMember = StdDevWellDataMember;
					errorBars.NegativeErrorDataMember = StdDevWellDataMember;
				}
			}
			else if (IsStandardError)
			{
				if (IsPerImage)
				{
					errorBars.PositiveErrorDataMember = StdErrImageDataMember;
					errorBars.NegativeErrorDataMember = StdErrImageDataMember;
				}
				else if (IsPerWell)
				{
					errorBars.PositiveErrorDataMember = StdErrWellDataMember;
					errorBars.NegativeErrorDataMember = StdErrWellDataMember;
				}
			}
			// Full wins over top, which wins over bottom; with none set, Direction keeps the
			// library default.
			if (IsFullBar)
			{
				errorBars.Direction = ErrorBarDirection.Both;
			}
			else if (IsTopBar)
			{
				errorBars.Direction = ErrorBarDirection.Plus;
			}
			else if (IsBottomBar)
			{
				errorBars.Direction = ErrorBarDirection.Minus;
			}

			// With both kinds false, nothing is added, so Show then behaves like Hide.
			if (IsStandardDeviation || IsStandardError)
			{
				view.Indicators.Add(errorBars);
			}
		}

		public void RemoveErrorBar()
		{
			var view = GetSeriesView();
			// GetAllErrorBars returns a separate list, so removing from Indicators inside this
			// loop does not change the sequence being enumerated.
			var errorBars = GetAllErrorBars();
			foreach (var errorBar in errorBars)
			{
				view.Indicators.Remove(errorBar);
			}
		}

		public void ShowColor()
		{
			var errorBars = GetAllErrorBars();
			foreach (var errorBar in errorBars)
			{
				// The stored Color is applied to every DataSourceBasedErrorBars on the view, not
				// just one.
				errorBar.Color = Color;
			}
		}

		private XYDiagram2DSeriesViewBase GetSeriesView()
		{
			if (Series == null) throw new InvalidOperationException();

			// Views that are not XY 2D views make the cast return null, which is then rejected.
			var view = Series.View as XYDiagram2DSeriesViewBase;
			if (view == null) throw new InvalidOperationException();

			return view;
		}

		private List<DataSourceBasedErrorBars> GetAllErrorBars()
		{
			if (Series == null) throw new InvalidOperationException();

			// OfType skips any other kind of indicator on the view, so those are never removed or
			// recoloured.
			return GetSeriesView().Indicators
				.OfType<DataSourceBasedErrorBars>()
				.ToList();
		}

		/// <summary>
		/// Each read creates a fresh builder and indicator, so settings from an earlier chain do
		/// not carry over.
		/// </summary>
		public static SeriesErrorBarIndicatorBuilder Builder => new SeriesErrorBarIndicatorBuilder();
	}
}
