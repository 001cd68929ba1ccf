/*
 * Shared lookups for the dose-response helper classes: finding chart series by table type and
 * reading per-series values such as data source ID, scan times, and vessel and analysis identity.
 * Each getter passes a series and the name of the matching DoseResponseDataSource property to the
 * inherited GetSeriesPropertyValue. The property names of DoseResponseDataSource therefore act as
 * the keys, and renaming one changes the key used here. ConcentrationMean, WellMean and FitCurve
 * are the table types the Get...Series and Is... methods test for. Null arguments throw
 * ArgumentNullException throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{
    public abstract class DoseResponseGraphBase : GraphBase
    {
        /// <summary>
        /// Fixed names for the legend entries of the fit parameters; no member of this class reads
        /// them.
        /// </summary>
        public const string TopPlateauLegendName = "TopPlateau";
        public const string BottomPlateauLegendName = "BottomPlateau";
        public const string HillSlopeLegendName = "HillSlope";
        public const string RSquaredLegendName = "RSquared";

        /// <summary>
        /// Returns the series whose TableType is ConcentrationMean, in chart order, or an empty
        /// list when none match.
        /// </summary>
        public List<Series> GetConcentrationSeries(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            return GetSeries(chart, DoseResponseDataSource.TableType.ConcentrationMean);
        }

        /// <summary>
        /// Used after customization to decide whether the well-mean menu item is checked.
        /// </summary>
        public List<Series> GetWellMeanSeries(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            return GetSeries(chart, DoseResponseDataSource.TableType.WellMean);
        }

        public List<Series> GetFitCurveSeries(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            return GetSeries(chart, DoseResponseDataSource.TableType.FitCurve);
        }

        /// <summary>
        /// Each Is... method compares one series' TableType with a single value, so a series of any
        /// other type returns false from all three.
        /// </summary>
        public bool IsConcentrationMeanSeries(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException();
            }

            var propertyName = nameof(DoseResponseDataSource.TableType);
            var tableType = GetSeriesPropertyValue<DoseResponseDataSource.TableType>(series, propertyName);
            return tableType == DoseResponseDataSource.TableType.ConcentrationMean;
        }

        public bool IsWellMeanSeries(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException();
            }

            var propertyName = nameof(DoseResponseDataSource.TableType);
            var tableType = GetSeriesPropertyValue<DoseResponseDataSource.TableType>(series, propertyName);
            return tableType == DoseResponseDataSource.TableType.WellMean;
        }

        public bool IsFitCurve(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException();
            }

            var propertyName = nameof(DoseResponseDataSource.TableType);
            var tableType = GetSeriesPropertyValue<DoseResponseDataSource.TableType>(series, propertyName);
            return tableType == DoseResponseDataSource.TableType.FitCurve;
        }

        /// <summary>
        /// Tells which DoseResponseDataSource a series was built from; after Copy a chart holds
        /// series from several sources, and this separates them.
        /// </summary>
        public Guid GetSeriesDataSourceID(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException();
            }

            return GetSeriesPropertyValue<Guid>(series, nameof(DoseResponseDataSource.DataSourceID));
        }

        /// <summary>
        /// ScanTime and FirstScanTime are separate stored values; the deep view passes ScanTime to
        /// the vessel view.
        /// </summary>
        public DateTime GetSeriesScanTime(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException();
            }

            return GetSeriesPropertyValue<DateTime>(series, nameof(DoseResponseDataSource.ScanTime));
        }

        public DateTime GetSeriesFirstScanTime(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException();
            }

            return GetSeriesPropertyValue<DateTime>(series, nameof(DoseResponseDataSource.FirstScanTime));
        }

        public string GetSeriesConcentrationUnits(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException();
            }

            return GetSeriesPropertyValue<string>(series, nameof(DoseResponseDataSource.ConcentrationUnits));
        }

        public bool GetSeriesSynchronizeColors(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException();
            }

            return GetSeriesPropertyValue<bool>(series, nameof(DoseResponseDataSource.SynchronizeColors));
        }

        /// <summary>
        /// The stored value is a SessionTypeCode, converted with ToSessionType, so the series keeps
        /// the code form, not the SessionType itself.
        /// </summary>
        public SessionType GetSeriesSessionType(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException();
            }

            return GetSeriesPropertyValue<SessionTypeCode>(
                series, nameof(DoseResponseDataSource.SessionTypeID)).ToSessionType();
        }

        public string GetSeriesSessionDescriptor(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException();
            }

            return GetSeriesPropertyValue<string>(series, nameof(DoseResponseDataSource.SessionDescriptor));
        }

        public int GetSeriesVesselID(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException();
            }

            return GetSeriesPropertyValue<int>(series, nameof(DoseResponseDataSource.VesselID));
        }

        public int GetSeriesAnalysisID(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException();
            }

            return GetSeriesPropertyValue<int>(series, nameof(DoseResponseDataSource.AnalysisID));
        }

        /// <summary>
        /// Same pattern as the session type: a JobTypeCode is read from AnalysisTypeID and then
        /// converted with ToJobType.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Jobs.JobType GetSeriesAnalysisType(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException();
            }

            return GetSeriesPropertyValue<Solletra.IncuCyte.Models.Domain.Jobs.JobTypeCode>
                (series, nameof(DoseResponseDataSource.AnalysisTypeID)).ToJobType();
        }

        public string GetSeriesVesselName(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException();
            }

            return GetSeriesPropertyValue<string>(series, nameof(DoseResponseDataSource.VesselName));
        }

        /// <summary>
        /// Reads TableType from every series on the chart and keeps those equal to seriesType, in
        /// chart order.
        /// </summary>
        private List<Series> GetSeries(
            ChartControl chart, DoseResponseDataSource.TableType seriesType)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            var propertyName = nameof(DoseResponseDataSource.TableType);
            var series = chart.Series
                .OfType<Series>()
                .Where(s => GetSeriesPropertyValue<DoseResponseDataSource.TableType>(s, propertyName) == seriesType)
                .ToList();

            return series;
        }
    }
}
