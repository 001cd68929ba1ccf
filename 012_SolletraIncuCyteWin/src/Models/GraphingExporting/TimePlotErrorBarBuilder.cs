using System;
using System.Drawing;
using System.Linq;

using DevExpress.XtraCharts;

using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
	/// <summary>
	/// Builds an error bar.
	/// </summary>
	public class TimePlotErrorBarBuilder : GraphBuilderBase
	{
		private const string IncompatibleViewExceptionMsg = "Unable to modify error bar indicator. The series view is incompatible.";

		private Series _series;
		private XYDiagram2DSeriesViewBase _view;
		private ErrorValue? _errorValue;
		private ErrorCalculationType? _errorCalculationType;
		private bool? _useSeriesColor;
		private ErrorDirection? _errorDirection;

		/// <summary>
		/// Constructor.
		/// </summary>
		public TimePlotErrorBarBuilder()
		{
			_series = null;
			_view = null;
			_errorValue = null;
			_useSeriesColor = null;
			_errorDirection = null;
		}

		/// <summary>
		/// Specifies the series in which error bar will be built for.
		/// </summary>
		/// <param name="series"></param>
		/// <returns></returns>
		public TimePlotErrorBarBuilder WithSeries(Series series)
		{
			if (series == null)
			{
				throw new ArgumentNullException("series");
			}

			// Error bar indicators live on XY diagram views, so other views are rejected before
			// anything is stored.
			if (!(series.View is XYDiagram2DSeriesViewBase))
			{
				throw new InvalidOperationException(IncompatibleViewExceptionMsg);
			}

			_series = series;
			_view = _series.View as XYDiagram2DSeriesViewBase;
			return this;
		}

		/// <summary>
		/// Specifies the measure of error.
		/// </summary>
		/// <returns></returns>
		public TimePlotErrorBarBuilder ShowErrorValue(ErrorValue errorValue, ErrorCalculationType errorType)
		{
			_errorValue = errorValue;
			_errorCalculationType = errorType;
			return this;
		}

		/// <summary>
		/// Matches color with series.
		/// </summary>
		/// <param name="useSeriesColor"></param>
		/// <returns></returns>
		public TimePlotErrorBarBuilder UsingSeriesColor(bool useSeriesColor)
		{
			_useSeriesColor = useSeriesColor;
			return this;
		}

		/// <summary>
		/// Decides whether to show the error bar as being above, center or below the point.
		/// </summary>
		/// <param name="errorDirection"></param>
		/// <returns></returns>
		public TimePlotErrorBarBuilder UsingDirection(ErrorDirection errorDirection)
		{
			_errorDirection = errorDirection;
			return this;
		}

		/// <summary>
		/// Builds an error bar for the series.
		/// </summary>
		public TimePlotErrorBarBuilder Build()
		{
			if (_series == null || _view == null)
			{
				throw WasNotCalledException("WithSeries");
			}

			if (_errorValue == null || _errorCalculationType == null)
			{
				throw WasNotCalledException("ShowErrorValue");
			}

			// Existing error bars are always removed first, so choosing ErrorValue.None clears
			// them and nothing else is required.
			RemoveErrorBarsIndicator();

			if (_errorValue != ErrorValue.None)
			{
				// Colour and direction are required only when bars will be drawn.
				if (_useSeriesColor == null)
				{
					throw WasNotCalledException("UsingSeriesColor");
				}

				if (_errorDirection == null)
				{
					throw WasNotCalledException("UsingDirection");
				}

				AddErrorBarsIndicator();
			}

			return this;
		}

		/// <summary>
		/// Adds a new error bar indicator if it has not already been added.
		/// </summary>
		private void AddErrorBarsIndicator()
		{
			// An existing data-source error bar is reused, though after the removal above none
			// normally remains.
			var errorBarIndicator = _view.Indicators.OfType<DataSourceBasedErrorBars>().FirstOrDefault();
			if (errorBarIndicator == null)
			{
				errorBarIndicator = new DataSourceBasedErrorBars();
				_view.Indicators.Add(errorBarIndicator);
			}

			// Which error mode to use
			if (_errorValue.Value == ErrorValue.StandardDeviation)
			{
				// An error calculation type other than PerWell or PerImage leaves both data
				// members unset.
				if (_errorCalculationType == ErrorCalculationType.PerWell)
				{
					errorBarIndicator.NegativeErrorDataMember = "StandardDeviationPerWell";
					errorBarIndicator.PositiveErrorDataMember = "StandardDeviationPerWell";
				}
				else if (_errorCalculationType == ErrorCalculationType.PerImage)
				{
					errorBarIndicator.NegativeErrorDataMember = "StandardDeviationPerImage";
					errorBarIndicator.PositiveErrorDataMember = "StandardDeviationPerImage";
				}
			}
			else if (_errorValue.Value == ErrorValue.StandardError)
			{
				if (_errorCalculationType == ErrorCalculationType.PerWell)
				{
					errorBarIndicator.NegativeErrorDataMember = "StandardErrorPerWell";
					errorBarIndicator.PositiveErrorDataMember = "StandardErrorPerWell";
				}
				else if (_errorCalculationType == ErrorCalculationType.PerImage)
				{
					errorBarIndicator.NegativeErrorDataMember = "StandardErrorPerImage";
					errorBarIndicator.PositiveErrorDataMember = "StandardErrorPerImage";
				}
			}

			// What color the error bar should be
			if (_useSeriesColor.Value)
			{
				// The view colour is copied once, so later changes to the series colour do not
				// reach the error bars.
				errorBarIndicator.Color = _view.Color;
			}
			else
			{
				errorBarIndicator.Color = Color.Black;
			}

			// What direction the error bars displayed above or below line
			if (_errorDirection.Value == ErrorDirection.ToAll)
			{
				errorBarIndicator.Direction = ErrorBarDirection.Both;
			}
			else if (_errorDirection.Value == ErrorDirection.ToNegative)
			{
				errorBarIndicator.Direction = ErrorBarDirection.Minus;
			}
			else if (_errorDirection.Value == ErrorDirection.ToPositive)
			{
				errorBarIndicator.Direction = ErrorBarDirection.Plus;
			}

			// Crosshair is disabled on the error bars so hovering shows only the bar value.
			errorBarIndicator.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
		}

		/// <summary>
		/// Removes the error bar indicator from the series, if it exists.
		/// </summary>
		private void RemoveErrorBarsIndicator()
		{
			// ToList copies the indicators first, because removing from a collection while
			// enumerating it would throw.
			foreach (ErrorBars errorBarIndicator in _view.Indicators.OfType<ErrorBars>().ToList())
			{
				_view.Indicators.Remove(errorBarIndicator);
			}
		}
	}
}
