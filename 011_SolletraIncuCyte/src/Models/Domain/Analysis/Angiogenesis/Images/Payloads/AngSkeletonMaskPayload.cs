/*
 * Image payload for a skeleton mask that also carries the skeleton task's result state and an
 * integer object count, beside the inherited payload data.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;




namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Images.Payloads
{
    public class AngSkeletonMaskPayload : JobImagePayloadLite
    {
        public AngSkeletonTaskResultState TaskResult;
        public Int32 PassFilterObjectCount;

        public AngSkeletonMaskPayload()
        {
        }
    }
}
