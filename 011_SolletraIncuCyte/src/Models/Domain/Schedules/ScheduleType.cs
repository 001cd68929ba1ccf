/*
 * Maps ScheduleTypeCode to one ScheduleType object per kind and uses those objects to vary
 * behavior between repeating and on-demand schedules. Each subclass decides how to build a
 * ScheduleApplyState from the data source passed in, whether schedule jobs are supported, and
 * which lookup finds a vessel entity. Callers get the behavior through ToScheduleType and do not
 * switch on the code themselves.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    public static class ScheduleTypeCodeExtensions{
        /// <summary>
        /// Created on first request and then reused, so repeated calls with the same code return
        /// the same instance.
        /// </summary>
        private static RepeatingScheduleType _Repeating = null;
        private static OnDemandScheduleType _OnDemand = null;
        public static ScheduleType ToScheduleType(this ScheduleTypeCode code) {
            switch (code) {
                case ScheduleTypeCode.Repeating:
                    if (_Repeating == null) {
                        _Repeating = new RepeatingScheduleType();
                    }
                    return _Repeating;
                case ScheduleTypeCode.OnDemand:
                    if (_OnDemand == null) {
                        _OnDemand = new OnDemandScheduleType();
                    }
                    return _OnDemand;
                default:
                    // Any code other than Repeating or OnDemand throws.
                    throw new UnexpectedCaseException(code);
            }
        }
    }

    public abstract class ScheduleType{
        
        /// <summary>
        /// onDemandSaveIsStartScanNotUpdateCurrent is used only by the on-demand subclass; the
        /// repeating subclass ignores it.
        /// </summary>
        public abstract ScheduleApplyState GetScheduleApplyState(IGetAllScheduleApplyStates i, bool onDemandSaveIsStartScanNotUpdateCurrent, int applyingUserID);
        public abstract bool SupportsScheduleJobs { get; }

        /// <summary>
        /// returns the in-schedule vessel entity for the given vessel ID,
        /// using the previous repeating schedule where this schedule type needs it
        /// </summary>
        public abstract Vessel GetInScheduleVesselEntity(IGetAllInScheduleVesselEntities i, int vesselID, Solletra.IncuCyte.Models.Data.EntityFramework.Schedule previousRepeatingSchedule);
    }

    public class RepeatingScheduleType : ScheduleType{
        
        public override ScheduleApplyState GetScheduleApplyState(IGetAllScheduleApplyStates i, bool onDemandSaveIsStartScanNotUpdateCurrent, int applyingUserID) {
            var repeatingSchedule = new RepeatingSchedule(i.GetRepeatingSchedule());
            // The repeating schedule gets the applying user and a null second argument; the
            // on-demand flag is not passed.
            return repeatingSchedule.ToApplyState(applyingUserID, null);
        }


        public override bool SupportsScheduleJobs {
            get { return true; }
        }

        public override Vessel GetInScheduleVesselEntity(IGetAllInScheduleVesselEntities i, int vesselID, Solletra.IncuCyte.Models.Data.EntityFramework.Schedule previousRepeatingSchedule) {
            return i.GetInRepeatingScheduleVesselEntity(vesselID, previousRepeatingSchedule);
        }
    }
    
    public class OnDemandScheduleType : ScheduleType{

        public override ScheduleApplyState GetScheduleApplyState(IGetAllScheduleApplyStates i, bool onDemandSaveIsStartScanNotUpdateCurrent, int applyingUserID) {
            var onDemandSchedule = new OnDemandSchedule(i.GetOnDemandSchedule());
            // The flag choosing between starting a scan and updating the current schedule is
            // passed here along with the applying user.
            return onDemandSchedule.ToApplyState(onDemandSaveIsStartScanNotUpdateCurrent, applyingUserID);
        }

        public override bool SupportsScheduleJobs {
            get { return false; }
        }

        public override Vessel GetInScheduleVesselEntity(IGetAllInScheduleVesselEntities i, int vesselID, Solletra.IncuCyte.Models.Data.EntityFramework.Schedule previousRepeatingSchedule) {
            // previousRepeatingSchedule is ignored: on-demand lookup needs only the vessel ID.
            return i.GetInOnDemandScheduleVessel(vesselID);
        }
    }
}
