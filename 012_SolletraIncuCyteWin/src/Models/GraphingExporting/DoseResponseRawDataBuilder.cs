/*
 * Two builders turn a dose-response graph view model into plain text. Calls must go in order:
 * SetViewModel, then Build, then RawData. Build gives one of the view model's source lists to an
 * export provider, keeps the text of each exported record, and joins those texts with the platform
 * newline. The kinetic EC50 builder reads KineticEcDataSourceList instead of DataSourceList, and
 * by default it asks for no statistics.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    /// <summary>
    /// Raw data of a dose-response graph for dragging into a document: the export provider's
    /// records (fit results and concentration means) of every data source.
    /// </summary>
    public class DoseResponseRawDataBuilder : GraphBuilderBase, IGraphRawDataBuilder
    {
        private DoseResponseGraphViewModel _viewModel;
        private string _rawData;

        /// <summary>
        /// If Build exported no records, string.Join returns an empty string, and this getter then
        /// throws as though Build had never run.
        /// </summary>
        public string RawData => string.IsNullOrEmpty(_rawData) ? throw WasNotCalledException("Build") : _rawData;

        public DoseResponseRawDataBuilder SetViewModel(DoseResponseGraphViewModel viewModel)
        {
            _viewModel = viewModel ?? throw new System.ArgumentNullException(nameof(viewModel));
            // Returning the builder lets calls chain, as in SetViewModel(vm).Build().RawData.
            return this;
        }

        /// <summary>
        /// Default export: table layout with labels, nulls written as empty text, standard
        /// deviation per well, no image breakdown, no grouping or elapsed days, and no replicates.
        /// </summary>
        public IGraphRawDataBuilder Build() =>
            Build(MetricExportRecordLayout.Table, true, "", MetricStatisticsShown.StdDeviationPerWell, false, false, false, new List<Replicate>());

        public IGraphRawDataBuilder Build(MetricExportRecordLayout layout, bool showLabels, string nullValueReplacement, MetricStatisticsShown statistics,
            bool breakDownToImages, bool isGroupedByNone, bool showElapsedDays, List<Replicate> replicates)
        {
            if (_viewModel == null) throw WasNotCalledException("SetViewModel");
            // A null source list is exported as an empty list, so the provider never receives
            // null.
            var provider = new DoseResponseMetricExportProvider(_viewModel.DataSourceList ?? new List<DoseResponseDataSource>());
            // Two records "A" and "B" give "A", a newline, then "B", with no trailing newline.
            // Calling Build again replaces the earlier text.
            _rawData = string.Join(System.Environment.NewLine, provider
                .GetExportRecords(layout, showLabels, nullValueReplacement, statistics, breakDownToImages, isGroupedByNone, showElapsedDays, replicates)
                .Select(r => r.record));
            return this;
        }
    }

    /// <summary>Raw data of a kinetic EC50 graph: each compound's EC50 per scan.</summary>
    public class KineticEc50RawDataBuilder : GraphBuilderBase, IGraphRawDataBuilder
    {
        private DoseResponseGraphViewModel _viewModel;
        private string _rawData;

        public string RawData => string.IsNullOrEmpty(_rawData) ? throw WasNotCalledException("Build") : _rawData;

        public KineticEc50RawDataBuilder SetViewModel(DoseResponseGraphViewModel viewModel)
        {
            _viewModel = viewModel ?? throw new System.ArgumentNullException(nameof(viewModel));
            return this;
        }

        /// <summary>
        /// These are the same defaults as the dose-response builder, except that no statistics are
        /// requested.
        /// </summary>
        public IGraphRawDataBuilder Build() =>
            Build(MetricExportRecordLayout.Table, true, "", MetricStatisticsShown.None, false, false, false, new List<Replicate>());

        public IGraphRawDataBuilder Build(MetricExportRecordLayout layout, bool showLabels, string nullValueReplacement, MetricStatisticsShown statistics,
            bool breakDownToImages, bool isGroupedByNone, bool showElapsedDays, List<Replicate> replicates)
        {
            if (_viewModel == null) throw WasNotCalledException("SetViewModel");
            var provider = new KineticEc50MetricExportProvider(_viewModel.KineticEcDataSourceList ?? new List<KineticEc50DataSource>());
            _rawData = string.Join(System.Environment.NewLine, provider
                .GetExportRecords(layout, showLabels, nullValueReplacement, statistics, breakDownToImages, isGroupedByNone, showElapsedDays, replicates)
                .Select(r => r.record));
            return this;
        }
    }
}
