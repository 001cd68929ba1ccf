/*
 * Models an on-demand schedule, a Schedule that carries exactly one OnDemandScheduleGroup, in
 * three forms. The runtime OnDemandSchedule is built from the stored OnDemandScheduleState by
 * converting each part. ToApplyState packs it into the apply form, together with the choice
 * between starting a new scan and updating the current one. The state and apply classes answer the
 * base-class questions by delegating to, or wrapping, their single group.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding
{
    using System;
    using System.Collections.Generic;
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Solletra.IncuCyte.Models.Domain.Users;

    public class OnDemandSchedule: Schedule
    {
        /// <summary>
        /// Members of s are read with no prior check, so a null state throws
        /// NullReferenceException. Each stored part is converted into its runtime type: optics
        /// config, user, creation time and group.
        /// </summary>
        public OnDemandSchedule(OnDemandScheduleState s)
            : this(s.ID, new ScheduleOpticsConfig(s.OpticsConfig), new User(s.User), new SnDateTime(s.CreatedAt), new OnDemandScheduleGroup(s.ScheduleGroup))
        {}

        public OnDemandSchedule(
            int                     aID
        , ScheduleOpticsConfig    aOpticsConfig
        , User                    aApplyingUser
        , SnDateTime              aAppliedAt
        , OnDemandScheduleGroup   scheduleGroup
        )
        :   base(aID, aOpticsConfig, aApplyingUser, aAppliedAt)
        {
            this.ScheduleGroup = scheduleGroup;
        }

        public OnDemandScheduleGroup ScheduleGroup { get; set; }

        /// <summary>
        /// PreEditID records the ID of the schedule being edited. The caller supplies both the
        /// applying user and whether saving starts a scan.
        /// </summary>
        public OnDemandScheduleApplyState ToApplyState(bool aSaveIsStartScanNotUpdateCurrent, int aApplyingUserID)
        {
            return new OnDemandScheduleApplyState
            {
                ApplyingUserID = aApplyingUserID,
                OpticsConfigID = this.OpticsConfig.ID,
                PreEditID = this.ID,
                SaveIsStartScanNotUpdateCurrent = aSaveIsStartScanNotUpdateCurrent,
                ScheduleGroup = this.ScheduleGroup.ToApplyState(),
            };
        }

        public override List<ScheduleGroup> GetScheduleGroups()
        {
            return new List<ScheduleGroup> { this.ScheduleGroup };
        }
    }

    public class OnDemandScheduleState : ScheduleState
    {
        public OnDemandScheduleGroupState ScheduleGroup;

        /// <summary>
        /// The next scan time is the single group's result. See OnDemandScheduleGroupState for the
        /// cases where that is DateTime.MinValue.
        /// </summary>
        public override DateTime GetNextScanDateTime()
        {
            return this.ScheduleGroup.GetNextScanDateTime();
        }

        public override void RemoveVesselTypeInvalidAcquisitionTypes(IEnumerable<Solletra.IncuCyte.Models.Domain.Acquisition.AcquisitionTypeCode> licensedAcquisitions)
        {
            this.ScheduleGroup.RemoveVesselTypeInvalidAcquisitionTypes(licensedAcquisitions);
        }

        public override List<ScheduleGroupState> GetScheduleGroups()
        {
            return new List<ScheduleGroupState> { this.ScheduleGroup };
        }
    }

    public class OnDemandScheduleApplyState: ScheduleApplyState
    {
        public OnDemandScheduleGroupApplyState ScheduleGroup;
        public bool SaveIsStartScanNotUpdateCurrent;

        /// <summary>
        /// A fixed type code marks this apply state as on-demand.
        /// </summary>
        public override ScheduleTypeCode ScheduleType
        {
            get { return ScheduleTypeCode.OnDemand; }
        }
        
        public override List<ApplyScheduleGroupState> GetScheduleGroups()
        {
            return new List<ApplyScheduleGroupState>{this.ScheduleGroup};
        }
    }
}
