/*
 * Contracts for procedure-definition editors. IProcDefEditor covers validation for preview and
 * save, phase training queries, tag pairs, segment expansion and change events.
 * IProcDefChannelEditor is a smaller validation contract, and IProcDefEditorWithCellTraceGraph
 * adds a cell trace graph button and its open action.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Win.Controls;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;

namespace Solletra.IncuCyte.Win.Jobs
{
    public interface IProcDefEditor
    {
        ProcDef ProcDef { get; }
        FlyoutPanel FlyoutPanel { get; set; }
        bool ShowTitleElement { get; set; }
        bool ValidPreview();
        bool ValidSave();
        PhaseRetrainingResponse GetPhaseRetrainingResponse();
        /// <summary>
        /// ProcDefChanged is Action&lt;bool&gt; here but plain Action in IProcDefChannelEditor. A
        /// class implementing both must therefore implement at least one ProcDefChanged explicitly.
        /// </summary>
        event Action<bool> ProcDefChanged;
        event Action ChannelsChanged;

        /// <summary>
        /// This is a settable delegate property, not an event, so assigning it replaces any earlier
        /// handler instead of adding to it.
        /// </summary>
        Action CollapseTriggered { get; set; }
        bool PhaseNeedsTraining();

        List<Tuple<bool, string>> GetTagPairs();

        ProcDefImageStackSet PhaseTrainingStackSet { get; }

        void ExpandFirstAvailableSegment( bool maintainLastExpandedState );

        bool HasPreValidationIssues();
        bool HasOtherValidationIssues();
    }

    public interface IProcDefChannelEditor
    {
        bool ValidPreview();
        bool ValidSave();
        event Action ProcDefChanged;
    }

	public interface IProcDefEditorWithCellTraceGraph: IProcDefEditor
	{
		bool EnableCellTraceGraphButton { get; set; }
        void SetCellTraceGraphOpenAction( System.Action OpenCellTraceGraph );
	}
}
