/*
 * Supplies the text for the raw-data drag, which the chart's drag-and-drop code reads as RawData
 * after Build. The text comes from GraphViewModel.GetDragDropText. Both Build overloads do the
 * same thing, and SetViewModel must be called first.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    public class GraphViewRawDataBuilder : GraphBuilderBase, IGraphRawDataBuilder
    {
        private string _rawData;
        private GraphViewModel _viewModel;

        public string RawData
        {
            get
            {
                // An empty result counts as not built, so if the view model returns an empty
                // string, RawData throws even after Build.
                if (string.IsNullOrEmpty(_rawData))
                {
                    throw WasNotCalledException("Build");
                }

                return _rawData;
            }
        }

        public GraphViewRawDataBuilder SetViewModel(GraphViewModel viewModel)
        {
            if (viewModel == null)
            {
                throw new System.ArgumentNullException(nameof(viewModel));
            }
            _viewModel = viewModel;

            return this;
        }

        public IGraphRawDataBuilder Build()
        {
            return DoBuild();
        }

        /// <summary>
        /// Every parameter of this overload is ignored; it produces the same text as Build().
        /// </summary>
        public IGraphRawDataBuilder Build(MetricExportRecordLayout layout,
            bool showLabels,
            string nullValueReplacement,
            MetricStatisticsShown statistics,
            bool breakDownToImages,
            bool isGroupedByNone, 
            bool showElapsedDays,
            List<Replicate> replicates)
        {
            return DoBuild();
        }

        private IGraphRawDataBuilder DoBuild()
        {
            if (_viewModel == null)
            {
                throw WasNotCalledException("SetViewModel");
            }

            // Each Build call fetches the text again, so it reflects the view model's state at
            // that moment.
            _rawData = _viewModel.GetDragDropText();
            return this;
        }
    }
}
