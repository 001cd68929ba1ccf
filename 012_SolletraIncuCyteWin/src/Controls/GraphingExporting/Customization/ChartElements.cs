/*
 * Chart option enums with implicit values counting from 0, so None is the default value of both
 * PaletteOptions and SeriesElementChartTypeEnum.
 */
using System.Drawing.Drawing2D;

using DevExpress.XtraCharts;

namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization
{
    public enum PaletteOptions { None, AllColors, ColorPerPoint, DefinedOnly };

    public enum SeriesElementChartTypeEnum { None, LineChart, BarChart, SwiftPlotChart, DoseResponseConcentrationSeries, DoseResponseWellSeries, DoseResponseFitCurveSeries, KineticEc50 };
}
