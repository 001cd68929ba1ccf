/*
 * Keeps one stored on-demand schedule state together with two schedules built from it: a reference
 * copy for comparison and an editable copy for changes. DeepCopy rebuilds both from the original
 * stored state. Any edits already made to the editable schedule are therefore not carried into the
 * copy.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding
{
    public class OnDemandScheduleManager
    {
        private OnDemandScheduleManagerArg State;

        public static OnDemandScheduleManager CreateOnDemandScheduleManager(OnDemandScheduleState s)
        {
            return new OnDemandScheduleManager(new OnDemandScheduleManagerArg(s));
        }

        private OnDemandScheduleManager(OnDemandScheduleManagerArg a)
        {
            State = a;
        }

        public OnDemandSchedule UpcomingScan
        {
            get
            {
                return this.State.EditableSched;
            }
        }

        public OnDemandSchedule OriginalUpcomingScan
        {
            get
            {
                return this.State.ReferenceSched;
            }
        }

        public OnDemandScheduleManager DeepCopy()
        {
            return new OnDemandScheduleManager(new OnDemandScheduleManagerArg(this.State.State));
        }
    }

    public class OnDemandScheduleManagerArg
    {
        public OnDemandScheduleState State;
        public OnDemandSchedule ReferenceSched;
        public OnDemandSchedule EditableSched;

        /// <summary>
        /// The assertion rejects a null state. Both schedules are constructed separately from the
        /// same state, so the editable one is a distinct object from the reference.
        /// </summary>
        public OnDemandScheduleManagerArg(OnDemandScheduleState s)
        {
            SnAssert.NotNull(s);

            State = s;
            ReferenceSched = new OnDemandSchedule(s);
            EditableSched = new OnDemandSchedule(s);
        }
    }
}
