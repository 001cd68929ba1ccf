using System;
using System.ComponentModel;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Schedules.VesselScheduling;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling
{
    /// <summary>
    /// Common base interface for the VesselSchadulingViewModel classes used in AddVessel and the Schedule views
    /// </summary>
    public interface IVesselSchedulingViewModelBase
    {
        /// <summary>
        /// Initialize
        /// </summary>
        void Initialize(IncuCyteUserPreferences userPrefs, Guid timelineMessageId, Action onResetTimeline = null);

        /// <summary>
        /// Destroy
        /// </summary>
        void Destroy();

        /// <summary>
        /// Set to allow UI editing of data, or allow it in non-editable state or selected editable state
        /// </summary>
        bool AllowEdits { get; set; }

        /// <summary>
        /// Defined binding for collection of scheduled scans
        /// </summary>
        BindingList<SchedulingItem> AllScanItems { get; set; }

        /// <summary>
        /// Indicates that an update to the schedule has occurred. Is passed back to the service when scanning for a vessel is complete
        /// in order to delete the previously scheduled T0 scan so that only the updated scan will occur
        /// </summary>
        Int32? UpdatedScheduleItemID { get; set; }

        /// <summary>
        /// Gets the schedule message service which is used to communicate with the server about the schedule.
        /// </summary>
        IScheduleMessageService ScheduleMessageService { get; }

        /// <summary>
        /// Stores the last group that was selected in the UI.
        /// </summary>
        Int32 SelectedScanGroupId { get; set; }

        /// <summary>
        /// Stores the last selected vessel schedule item in the UI.
        /// </summary>
        Int32 SelectedScheduleItemID { get; set; }

        /// <summary>
        /// Updates all group headers after a change to a group occurs
        /// </summary>
        void UpdateGroupHeaders();

        /// <summary>
        /// Determines if no groups have been created i.e. the scan pattern is currently empty
        /// </summary>
        /// <returns><c>True</c> if scan pattern is empty, otherwise <c>false</c></returns>
        Boolean NoScansScheduledForVessel();

        /// <summary>
        /// Gets the text to be displayed in the group header for the scan with the passed id
        /// </summary>
        /// <param name="scheduleGroupID">The id for the scan to get the group text for</param>
        /// <returns>The group header for the scan matching the id</returns>
        String GetSelectedScanGroupHeaderText(Int32 scheduleGroupID);

        /// <summary>
        /// Selects all schedule items having the specified group id.
        /// </summary>
        /// <param name="groupId">The id of the group to select</param>
        void SelectScheduleGroup(Int32 groupId);

        /// <summary>
        /// Resets the timeline
        /// </summary>
        void ResetTimeline();

        /// <summary>
        /// Occurs when the collection of scheduled items is modified
        /// </summary>
        event EventHandler ScheduleChanged;

        /// <summary>
        /// Occurs when the selected scan group is changed
        /// </summary>
        event EventHandler SelectedGroupChanged;

        /// <summary>
        /// Gets the view service
        /// </summary>
        IViewService ViewService { get; }
    }
}
