/*
 * Holds state shared by graph windows: error-bar settings, the single-scan flag, support data and
 * the drag-and-drop value. It also holds Supports flags that subclasses override per kind of
 * graph; GraphViewModel, for example, allows error bars only for time plots. Close clears
 * PreventClose before asking the windowing service to close this window by its UniqueId.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting
{
    /// <summary>
    /// Shared state of the graph windows: error-bar settings, the graph's support data, and what
    /// the customization dialog may change for this kind of graph.
    /// </summary>
    public class GraphViewModelBase : IcViewModelBase
    {
        public virtual ErrorValue ErrorValue { get; set; }
        public virtual ErrorCalculationType ErrorType { get; set; }
        public virtual ErrorDirection ErrorDirection { get; set; }
        public virtual bool IsSingleScan { get; set; }
        public virtual GraphSupportData SupportData { get; set; }
        public virtual DragDropBarValue DragDropValue { get; set; }

        [ServiceProperty(false)]
        public virtual IGraphExportMessageService GraphExportMessageService => this.GetRequiredService<IGraphExportMessageService>();

        public virtual bool SupportsReplicates => true;
        public virtual bool SupportsErrorBars => true;
        public virtual bool SupportsSeriesGroupings => false;
        public virtual bool SupportsSeriesCustomization => true;
        public virtual bool SupportsSeriesColorPerPoint => false;
        public virtual bool SupportsPaletteCustomization => true;
        public virtual bool SupportsCustomPalettes => true;
        public virtual bool SupportsLegendCustomization => true;
        public virtual bool SupportsArgumentRangeModifications => true;
        public virtual bool SupportsValueRangeModifications => true;

        public void Close()
        {
            // Cleared first so that PreventClose does not hold back this close request.
            PreventClose = false;
            WindowingService.Close(UniqueId);
        }
    }
}
