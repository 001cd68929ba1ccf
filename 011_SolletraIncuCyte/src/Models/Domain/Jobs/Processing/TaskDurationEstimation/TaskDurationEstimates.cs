/*
 * Derives a kill timeout and wait-loop timings, in milliseconds, from a processing model's
 * duration estimates. The constructor takes total and processing durations from a valid model, or
 * fixed defaults otherwise. It computes the kill timeout first because the loop sleep depends on
 * it; the max wait depends only on the two durations.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using System;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Processing.TaskDurationEstimation
{
    public class TaskDurationEstimates
    {
        private int TotalDuration_ms;
        private int ProcessingDuration_ms;
        public TaskDurationEstimates(IProcessingModel val)
        {
            if (val == null || !val.IsValid)
            {
                // Defaults used when there is no valid model: 12 minutes total and 8 minutes of
                // processing.
                TotalDuration_ms = 720000;
                ProcessingDuration_ms = 480000;
            }
            else
            {
                TotalDuration_ms = ToInt(val.TotalDuration_millisec);
                ProcessingDuration_ms = ToInt(val.ProcessingDuration_millisec);
            }
            SrKillTimeout_ms = Calc_SrKillTimeout_ms(val);
            TaskProcessorWaitLoopSleep_ms = Calc_TaskProcessorWaitLoopSleep_ms(SrKillTimeout_ms, ProcessingDuration_ms);
            TaskProcessorWaitLoopMaxWait_ms = Calc_TaskProcessorWaitLoopMaxWait_ms(ProcessingDuration_ms, TotalDuration_ms);
        }

        private int ToInt(float val)
        {
            // Rounds half up for non-negative values, so 1234.5 becomes 1235; negative values are
            // truncated toward zero instead.
            return (int)(val + 0.5);
        }

        public int SrKillTimeout_ms { get; }
        private int Calc_SrKillTimeout_ms(IProcessingModel val)
        {
            int ret;
            if (val == null || !val.IsValid)
                ret = 1020000;
            else
            {
                // Under 5 minutes, the timeout is triple the total, otherwise double, and it is
                // then floored at 120000. For example, 30000 gives 90000, raised to 120000, and
                // 400000 gives 800000.
                if (val.TotalDuration_millisec < 300000f)
                    ret = 3*ToInt(val.TotalDuration_millisec);
                else
                    ret = 2 * ToInt(val.TotalDuration_millisec);
            }
            ret = Math.Max(ret, 120000);
            return ret;
        }

        public int TaskProcessorWaitLoopSleep_ms { get; }
        private int Calc_TaskProcessorWaitLoopSleep_ms(int srKillTime_ms, int processingDuration_millisec)
        {
            var temp1 = srKillTime_ms/4;
            var temp2 = processingDuration_millisec/20;
            var temp3 = temp2 < temp1 ? temp2 : temp1;
            // Takes the smaller of a quarter of the kill timeout and a twentieth of the processing
            // time, clamped to 250..10000. With the defaults, 1020000/4=255000 and
            // 480000/20=24000, so the result is 10000.
            return temp3 > 10000 ? 10000 : (temp3 < 250 ? 250 : temp3);

        }

        public int TaskProcessorWaitLoopMaxWait_ms { get; }
        private int Calc_TaskProcessorWaitLoopMaxWait_ms(int processingDuration_millisec, int totalDuration_millisec)
        {
            int temp;
			// The multiplier is chosen by total duration but applied to processing duration, then
			// floored at 120000. The defaults give 2*480000=960000.
			if (totalDuration_millisec < 300000)
                temp = 3*processingDuration_millisec;
            else
                temp = 2*processingDuration_millisec;
			if (temp < 120000)
                temp = 120000;
            return temp;
        }

        public override string ToString()
        {
            return String.Format("Total={0} Processing={1}: kill={2} loopSleep={3} maxWait={4} (all units ms)",
                TotalDuration_ms, ProcessingDuration_ms, SrKillTimeout_ms, TaskProcessorWaitLoopSleep_ms, TaskProcessorWaitLoopMaxWait_ms);
        }
    }
}
