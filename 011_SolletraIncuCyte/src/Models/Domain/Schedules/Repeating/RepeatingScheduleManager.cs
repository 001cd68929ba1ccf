/*
 * Holds two RepeatingSchedule objects built from one stored state: an editable one exposed as
 * UpcomingScan and a reference one as OriginalUpcomingScan. DeepCopy builds a new manager, and
 * both its schedules, from that same stored state object.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.Repeating
{
    public class RepeatingScheduleManager
    {
        public static RepeatingScheduleManager CreateRepeatingScheduleManager(RepeatingScheduleState s)
        {
            return new RepeatingScheduleManager(new RepeatingScheduleManagerArg(s));
        }

        public RepeatingScheduleManager(RepeatingScheduleManagerArg a)
        {
            State = a;
        }

        public RepeatingSchedule UpcomingScan { get { return State.EditableSched; } }
        public RepeatingSchedule OriginalUpcomingScan { get { return State.ReferenceSched; } }

        public RepeatingScheduleManager DeepCopy()
        {
            return new RepeatingScheduleManager(new RepeatingScheduleManagerArg(State.State));
        }

        #region private
        private RepeatingScheduleManagerArg State;
        #endregion
    }
}
