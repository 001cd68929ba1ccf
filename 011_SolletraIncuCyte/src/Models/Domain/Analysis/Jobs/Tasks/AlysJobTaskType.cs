/*
 * Task kinds for analysis jobs as polymorphic types: each reports its code, whether it is image
 * analysis or histogram work, and a task group number derived from the job type and scan times.
 * Histogram tasks always land in group 3, while image analysis tasks land in group 1 or 2.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks
{
    public abstract class AlysJobTaskType
    {
        public abstract AlysJobTaskTypeCode Code { get; }
        public abstract Int32 GetTaskGroupID(JobType jt, DateTime firstSdt, DateTime taskSdt);

        /// <summary>
        /// Both flags default to false, so each subclass overrides only the flag for its own kind.
        /// </summary>
        public virtual bool IsImageAnalysis
        {
            get { return false; }
        }

        public virtual bool IsHistogram
        {
            get { return false; }
        }
    }

    public class HistogramTaskType : AlysJobTaskType
    {
        public override AlysJobTaskTypeCode Code
        {
            get { return AlysJobTaskTypeCode.HistogramAggregation; }
        }

        public override bool IsHistogram
        {
            get { return true; }
        }

        public override Int32 GetTaskGroupID(JobType jt, DateTime firstSdt, DateTime taskSdt)
        {
            return 3;
        }
    }

    public class ImageAnalysisTaskType : AlysJobTaskType
    {
        public override AlysJobTaskTypeCode Code
        {
            get { return AlysJobTaskTypeCode.ImageAnalysis; }
        }

        public override bool IsImageAnalysis 
        { 
            get { return true; }
        }

        /// <summary>
        /// Example: with RequiresInitialTaskHandling true and firstSdt T0, a task at T0 gets 1 and
        /// a task at T1 gets 2; with it false, both get 2.
        /// </summary>
        public override Int32 GetTaskGroupID(JobType jt, DateTime firstSdt, DateTime taskSdt)
        {
            if (!jt.RequiresInitialTaskHandling)
            {
                return 2; //process sdt groups simultaneously
            }

            if (taskSdt == firstSdt)
            {
                return 1;
            }
            else
            {
                return 2; //process remaining sdt groups simultaneously
            }
        }
    }
}
