using System;

using DevExpress.XtraCharts;

using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
	/// <summary>
	/// Builds primary axes for time plot graph.
	/// </summary>
	public class TimePlotPrimaryAxesBuilder : GraphBuilderBase
	{
		private const string TitleTimeHoursAxisX = "Time (Hours)";
		private const string TitleTimeDaysAxisX = "Time (Days)";
		private AxisX _axisX;
		private AxisY _axisY;
		private string _metricName;
		private bool? _showHours;

		/// <summary>
		/// Constructor.
		/// </summary>
		public TimePlotPrimaryAxesBuilder()
		{
			_axisX = null;
			_axisY = null;
			_showHours = null;
		}

		/// <summary>
		/// Specifies which primary axes configuration to use.
		/// </summary>
		/// <param name="axisX"></param>
		/// <param name="axisY"></param>
		/// <returns></returns>
		public TimePlotPrimaryAxesBuilder WithAxes(AxisX axisX, AxisY axisY)
		{
			if (axisX == null)
			{
				throw new ArgumentNullException("axisX");
			}

			if (axisY == null)
			{
				throw new ArgumentNullException("axisY");
			}

			_axisX = axisX;
			_axisY = axisY;
			return this;
		}

		/// <summary>
		/// Displays the name of the metric provided.
		/// </summary>
		public TimePlotPrimaryAxesBuilder ShowMetricName(string metricName)
		{
			// An empty name is refused as well as null, so the y-axis always gets a title.
			if (string.IsNullOrEmpty(metricName))
			{
				throw new ArgumentNullException("metricName");
			}

			_metricName = metricName;
			return this;
		}

		/// <summary>
		/// Displays the ability to switch from hours scale to days scale on x-axis.
		/// </summary>
		/// <returns></returns>
		public TimePlotPrimaryAxesBuilder ShowHoursScale(bool showHours)
		{
			_showHours = showHours;
			return this;
		}

		/// <summary>
		/// Builds the primary axes.
		/// </summary>
		public TimePlotPrimaryAxesBuilder Build()
		{
			if (_axisX == null || _axisY == null)
			{
				throw WasNotCalledException("WithAxes");
			}

			if (_showHours == null)
			{
				throw WasNotCalledException("ShowHoursScale");
			}

			SetGridLinesAxisX();
			SetInterlacedAxisX();
			SetTitleAxisX();
			SetWholeRangeAxisX();
			SetGridLinesAxisY();
			SetInterlacedAxisY();
			SetWholeRangeAxisY();
			SetTitleAxisY();

			return this;
		}

		/// <summary>
		/// Makes all grid lines invisible for the xaxis on the time plot graph.
		/// </summary>
		private void SetGridLinesAxisX()
		{
			_axisX.GridLines.Visible = false;
		}

		/// <summary>
		/// Makes all grid lines invisible for the yaxis on the time plot graph.
		/// </summary>
		private void SetGridLinesAxisY()
		{
			_axisY.GridLines.Visible = false;
		}

		/// <summary>
		/// Sets an empty space between the two adjacent axis labels.
		/// <remarks>Nothing is changed for the x-axis.</remarks>
		/// </summary>
		private void SetInterlacedAxisX()
		{
		}

		/// <summary>
		/// Sets an empty space between the two adjacent axis labels.
		/// <remarks>defult = true. </remarks>
		/// </summary>
		private void SetInterlacedAxisY()
		{
			_axisY.Interlaced = false;
		}

		/// <summary>
		/// Sets the title for the x-axis.
		/// </summary>
		private void SetTitleAxisX()
		{
			// The title only labels the scale; the bound data column is not switched here.
			string title = _showHours.Value ? TitleTimeHoursAxisX : TitleTimeDaysAxisX;
			new AxisBuilder()
				.WithAxis(_axisX)
				.ShowTitle(title)
				.Build();
		}

		/// <summary>
		/// Sets the title for the y-axis.
		/// </summary>
		private void SetTitleAxisY()
		{
			new AxisBuilder()
				.WithAxis(_axisY)
				.ShowTitle(_metricName)
				.Build();
		}

		/// <summary>
		/// Sets the entire range of x values.
		/// </summary>
		private void SetWholeRangeAxisX()
		{
		}

		/// <summary>
		/// Sets the entire range of y values.
		/// </summary>
		private void SetWholeRangeAxisY()
		{
			// Without this the y-axis is forced to include zero, flattening small differences
			// between bars.
			_axisY.WholeRange.AlwaysShowZeroLevel = false;
		}
	}
}
