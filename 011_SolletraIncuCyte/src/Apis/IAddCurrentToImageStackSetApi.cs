using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Apis
{
/// <summary>
/// This API defines functionality needed to add the current image stack (top scan, swell) to an ProcDefImageStackSet
/// </summary>
/// <remarks>This does NOT do the work.  See interface IAlysJobListApi.AddNewJob for that.</remarks>
public interface IAddCurrentToImageStackSetApi
    {
        #region functionality
        #region ProcDefImageStackSet
        /// <summary>
        /// Image stack sets that can take a stack of the given job type, vessel and user.
        /// </summary>
        IEnumerable<ProcDefImageStackSet>   GetStackAcceptingStackSets(JobType jt, ScanVessel v, User u);
        bool                                AnySearchSets();
        ProcDefImageStackSet                AddSet(NewProcDefImageStackSet s);
        void                                AddStack(AddProcDefImageStack addition, int imageStackSetID);        
        #endregion ProcDefImageStackSet

        #region JobType
        IEnumerable<JobType>                GetValidJobTypes(ScanVessel v);
        #endregion JobType

        #region User
        User   CurrentUser();
        #endregion User

        List<string>                        AllSetNames();
        IScanVesselImageServices            ScanVesselImageServices();
        #endregion functionality
    }
}
