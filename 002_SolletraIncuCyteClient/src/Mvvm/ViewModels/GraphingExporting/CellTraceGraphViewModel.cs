using System;
using System.Collections.Generic;
using System.Drawing;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting
{
    /// <summary>
    /// The cell-trace graph window: the intensity traces of one object, or of every object
    /// of a site (a summary trace), over the movie's elapsed seconds.
    /// </summary>
    public class CellTraceGraphViewModel : GraphViewModelBase
    {
        public virtual List<CellTrace> CellTraces { get; set; } = new List<CellTrace>();
        public virtual string GraphTitle { get; set; }
        public virtual string GraphSubTitle { get; set; }
        public virtual string XAxisLabel { get; set; } = "Time (s)";
        public virtual string YAxisLabel { get; set; }
        public virtual Image GraphImage { get; set; }
        public virtual bool DragAndDropEnabled { get; set; } = true;
        public Guid GraphID { get; } = Guid.NewGuid();
        public IncuCyteUserPreferences UserPreferences { get; private set; }
        public User User { get; private set; }
        public bool IsSummaryTrace { get; private set; }
        public bool UseChannelObjectIdConversion { get; private set; }

        /// <summary>Units of the trace values; the Y axis label follows them.</summary>
        public string YAxisUnitType
        {
            get { return _yAxisUnitType; }
            set
            {
                _yAxisUnitType = value;
                YAxisLabel = string.IsNullOrEmpty(value) ? "Intensity" : "Intensity (" + value + ")";
            }
        }

        private string _yAxisUnitType;

        public override bool SupportsErrorBars => false;
        public override bool SupportsReplicates => false;

        public void Initialize(IncuCyteUserPreferences userPreferences, User user, bool useDetailSettings, bool useChannelObjectIdConversion)
        {
            UserPreferences = userPreferences;
            User = user;
            // Only a single object's trace converts channel object ids; without it the graph
            // summarises every object of the site.
            UseChannelObjectIdConversion = useChannelObjectIdConversion;
            IsSummaryTrace = !useChannelObjectIdConversion;
            SupportData = new GraphSupportData(userPreferences, user, new GraphCustomizationData());
        }
    }
}
