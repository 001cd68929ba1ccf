/*
 * Gives EC50 chart classes typed reads of the DataSourceID, FirstScanTime and ConcentrationUnits
 * values stored on a series, through GraphBase.GetSeriesPropertyValue, after rejecting a null
 * series.
 */
using System;
using DevExpress.XtraCharts;

namespace Solletra.IncuCyte.Win.Models.Graphs.KineticEc50
{
    public class KineticEc50GraphBase : GraphBase
    {
        public Guid GetSeriesDataSourceID(Series series)
        {
            if (series == null) throw new ArgumentNullException();

            return GetSeriesPropertyValue<Guid>(series, "DataSourceID");
        }

        public DateTime GetSeriesFirstScanTime(Series series)
        {
            if (series == null) throw new ArgumentNullException();

            return GetSeriesPropertyValue<DateTime>(series, "FirstScanTime");
        }

        public string GetSeriesConcentrationUnits(Series series)
        {
            if (series == null) throw new ArgumentNullException();

            return GetSeriesPropertyValue<string>(series, "ConcentrationUnits");
        }
    }
}
