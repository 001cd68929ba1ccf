/*
 * Turns a list of cell traces into comma-separated text: one header row of frame columns, then one
 * row per trace, padded to the length of the longest trace. Callers set the summary flag and the
 * trace list, then call either Build overload, since both run the same routine. The text is read
 * from RawData afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    public class CellTraceRawDataBuilder : GraphBuilderBase, IGraphRawDataBuilder
    {
        private String                         _rawData;
        /// <summary>
        /// Nullable so the build can tell an unset flag from false.
        /// </summary>
        private bool?                          _isSummaryTrace;
        private List<CellTrace>                _traces;

        public String RawData
        {
            get
            {
                // A finished build always holds at least the header row, so empty text means Build
                // has not run.
                if (string.IsNullOrEmpty(_rawData))
                {
                    throw WasNotCalledException("Build");
                }

                return _rawData;
            }
        }

        public CellTraceRawDataBuilder SetIsSummaryTrace(bool isSummaryTrace)
        {
            _isSummaryTrace = isSummaryTrace;
            return this;
        }

        public CellTraceRawDataBuilder SetCellTraces(List<CellTrace> traces)
        {
            if (traces == null)
            {
                throw new ArgumentNullException("traces");
            }

            _traces = traces;
            return this;
        }

        public IGraphRawDataBuilder Build()
        {
            return DoBuild();
        }

        public IGraphRawDataBuilder Build(MetricExportRecordLayout layout, bool showLabels, string nullValueReplacement, MetricStatisticsShown statistics, 
                                          bool breakDownToImages, bool isGroupedByNone, bool showElapsedDays, 
                                          List<Replicate> replicates)
        {
            return DoBuild();
        }

        private IGraphRawDataBuilder DoBuild()
        {
            if (!_isSummaryTrace.HasValue)
            {
                throw WasNotCalledException("SetIsSummaryTrace");
            }

            if (_traces == null)
            {
                throw WasNotCalledException("SetCellTraces");
            }

            // An empty trace list gives a length of zero, so only the header row is written.
            var maxTraceLength = _traces.Select(f => f.Points.Count).DefaultIfEmpty(0).Max();

            string rowToken = "";
            string rowTokenAbbreviation = "";

            // The flag only picks the row labels: summary traces give "trace" and "trc", others
            // give "object" and "obj".
            if( _isSummaryTrace.Value)
            {
                rowToken = "trace";
                rowTokenAbbreviation = "trc";
            }
            else
            {
                rowToken = "object";
                rowTokenAbbreviation = "obj";
            }


            var traceBuilder = new StringBuilder();
            // Every cell, the last one included, ends in a comma, so each row carries a trailing
            // comma.
            traceBuilder.Append(rowToken + ",");
            for (int pointInd = 0; pointInd < maxTraceLength; pointInd++)
            {
                traceBuilder.Append(string.Format("frame{0},", pointInd));
            }
            traceBuilder.AppendLine();

            foreach (var currentTrace in _traces)
            {
                // IndexOf returns the first equal entry, so a trace equal to an earlier one is
                // labelled with that earlier index.
                var ind = _traces.IndexOf(currentTrace);

                traceBuilder.Append(string.Format("{0}{1},", rowTokenAbbreviation, ind));
                for (int pointInd = 0; pointInd < maxTraceLength; pointInd++)
                {
                    // Shorter traces are padded with NO_DATA. For example, two non-summary traces
                    // of 3 and 1 points give the header object,frame0,frame1,frame2, and the
                    // second row obj1,value,NO_DATA,NO_DATA,.
                    if (pointInd < currentTrace.Points.Count)
                    {
                        traceBuilder.Append(string.Format("{0},", currentTrace.Points[pointInd].Value));
                    }
                    else
                    {
                        traceBuilder.Append("NO_DATA,");
                    }
                }

                traceBuilder.AppendLine(); 
            }
            _rawData = traceBuilder.ToString();
            return this;
        }
    }
}
