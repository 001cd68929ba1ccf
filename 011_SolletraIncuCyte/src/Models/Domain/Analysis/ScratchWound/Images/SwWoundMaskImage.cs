/*
 * The scratch-wound mask image, built one of two ways. The services constructor stores services
 * and a JobTaskIdentifier in LoadResources. DoLoadImage then fetches the payload and decodes the
 * mask nested in its TaskResult. The task-result constructor accepts only a successful result and
 * assigns the phase ScratchWoundMask at once, leaving LoadResources null. It differs from the
 * initial-wound image in its lookup key and in where the payload keeps the mask.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Generic;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images
{
    public class SwWoundMaskImage : AlysJobMask
    {
        /// <summary>
        /// Set only by the services constructor; null when the image comes from a task result.
        /// </summary>
        private LoadImageResources LoadResources;
        private static readonly SwWoundMaskImageType MyImageType = new SwWoundMaskImageType();

        public SwWoundMaskImage(ISwImageServices aServices, JobTaskIdentifier aIdentifier) : base(MyImageType)
        {
            // Both services and identifier must be present before the loader is stored.
            SnAssert.NotNull(aServices, aIdentifier);
            LoadResources = new LoadImageResources { Services = aServices,  Identifier = aIdentifier };
        }

        /// <summary>
        ///     This is the constructor used for the 'current' task result (as it applies scratch information).
        /// </summary>
        /// <param name="aSourceInfo"></param>
        /// <param name="aResult"></param>
        public SwWoundMaskImage(ScanVesselImageInfo aSourceInfo, SwTaskResult aResult) : base(MyImageType)
        {
            SnAssert.NotNull(aSourceInfo, aResult);
            // A failed status throws InvalidOperationException before image info or pixels are
            // set.
            if (!aResult.Status.Succeeded)
            {
                throw new InvalidOperationException($"Cannot create a ScratchWoundWoundMaskImage on a taskResult with status '{aResult.Status}'.");
            }

            // The info is built from the source scan info and set before the mask is assigned.
            SetAfterLoad(new JobImageInfo(aSourceInfo), "N/A");
            Image = aResult.ChannelTaskResults.Phase.ScratchWoundMask;
        }


        /// <summary>
        /// Fetches the payload, records it with SetAfterLoad, then reads Mask from
        /// payload.TaskResult, not from the payload itself, and decodes it through LoadFlipFi8Gray.
        /// </summary>
        protected override void DoLoadImage()
        {
            SwWoundMaskImagePayload payload = LoadResources.LoadPayload();
            SetAfterLoad(payload);

            var result = payload.TaskResult;
            List<PhaseObject> objects = result.Objects;
            Image = LoadFlipFi8Gray(result.Mask);
        }

        /// <summary>
        /// Delegate bound to LoadResources; reading this property when LoadResources is null throws
        /// NullReferenceException.
        /// </summary>
        protected override Func<JobImagePayloadLite> LoadPayloadLite
        {
            get { return LoadResources.LoadPayloadLite; }
        }


        /// <summary>
        /// Keyed only by the task identifier. LoadPayload returns the full payload with its task
        /// result, and LoadPayloadLite returns the lite form.
        /// </summary>
        public class LoadImageResources
        {
            public ISwImageServices Services;
            public JobTaskIdentifier Identifier;

            public SwWoundMaskImagePayload LoadPayload()
            {
                return Services.GetSwWoundMaskImagePayload(Identifier);
            }

            public JobImagePayloadLite LoadPayloadLite()
            {
                return Services.GetSwWoundMaskImagePayloadLite(Identifier);
            }
        }
    }
}
