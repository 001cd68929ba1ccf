using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageStackSets
{
    /// <summary>
    /// The resulting state of the Remove operation.
    /// </summary>
    public class ImageStackSetRemovalResultState
    {
        /// <summary>
        /// True if the operation is successfull, false otherwise.
        /// </summary>
        public bool Success { get; set; }
        /// <summary>
        /// The id of the Image ImageStackSet operated on.
        /// </summary>
        public int ImageStackSetID { get; set; }
        /// <summary>
        /// The list of offending ProcDefs
        /// Applies to JobType.BasicAnalyzer
        /// </summary>
        public SearchProcDef[] OffendingProcDefs { get; set; }
        /// <summary>
        /// This is the type of the job that the ImageStackSet applies to.
        /// </summary>
        public JobTypeCode JobType { get; set; }
        /// <summary>
        /// Represents the result of an image removal.
        /// </summary>
        public ImageStackSetRemovalResultState()
            : base()
        {
            // Starting with an empty array means readers can enumerate OffendingProcDefs without a
            // null check. JobType starts as BasicAnalyzer, the only job type that list applies to.
            this.OffendingProcDefs = new SearchProcDef[] { }; JobType = JobTypeCode.BasicAnalyzer;
        }
    }
}
