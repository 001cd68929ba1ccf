using System.Collections.Generic;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting
{
    /// <summary>
    /// The dose-response part of the graph specification window: the metric and the plate map's
    /// compound group to fit, and the limits the fit keeps its top, bottom and slope within
    /// (null leaves a limit open).
    /// </summary>
    public class DoseResponseGraphSpecViewModel : IcViewModelBase
    {
        public virtual List<ITimePlotMetric> Metrics { get; set; } = new List<ITimePlotMetric>();
        public virtual ITimePlotMetric SelectedMetric { get; set; }
        public virtual List<CompoundGroup> CompoundGroups { get; set; } = new List<CompoundGroup>();
        public virtual CompoundGroup SelectedCompoundGroup { get; set; }

        public virtual double? TopMinValue { get; set; }
        public virtual double? TopMaxValue { get; set; }
        public virtual double? BottomMinValue { get; set; }
        public virtual double? BottomMaxValue { get; set; }
        public virtual double? SlopeMinValue { get; set; }
        public virtual double? SlopeMaxValue { get; set; }
    }
}
