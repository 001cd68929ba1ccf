/*
 * Forwards one vessel's metric for a scan time to the data layer, reordering the arguments to
 * match its signature.
 */
using System;
using Solletra.IncuCyte.Server.DomainModel;

namespace Solletra.IncuCyte.Server.BLL
{
    public static class Metrics
    {
        public static void InsertMetric( DateTime scanDateTime, int vesselID, Metric metric )
        {
            DAL.Metrics.InsertMetric( vesselID, scanDateTime, metric );
        }
    }
}
