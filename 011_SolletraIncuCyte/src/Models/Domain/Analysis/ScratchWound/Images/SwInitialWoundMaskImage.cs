/*
 * The initial-wound mask image, built one of two ways. The first constructor stores the job ID,
 * vessel, site and services in LoadResources. DoLoadImage then fetches the full payload, and
 * LoadPayloadLite hands out the lite fetch. The second constructor takes a successful SwTaskResult
 * and fills the image at once from its phase ScratchWoundMask, leaving LoadResources null. So the
 * load members depend on the first constructor. All instances share one static
 * SwInitialWoundMaskImageType.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads;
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

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images
{
    public class SwInitialWoundMaskImage : AlysJobMask
    {
        /// <summary>
        /// Set only by the services constructor; stays null when the image is built from a task
        /// result.
        /// </summary>
        private LoadImageResources LoadResources;
        /// <summary>
        /// One shared instance for every image of this kind.
        /// </summary>
        private static readonly SwInitialWoundMaskImageType MyImageType = new SwInitialWoundMaskImageType();



        /// <summary>
        ///     Constructor that creates a blank image. Used by job image factory.
        /// </summary>
        /// <param name="aServices"></param>
        /// <param name="aJobID"></param>
        /// <param name="aSwell"></param>
        /// <param name="aSwellSite"></param>
        public SwInitialWoundMaskImage(ISwImageServices aServices, int aJobID, Swell aSwell, SwellSite aSwellSite) : base(MyImageType)
        {
            // Fails before LoadResources is built if services, vessel or site is missing; the job
            // ID is not checked.
            SnAssert.NotNull(aServices, aSwell, aSwellSite);
            LoadResources = new LoadImageResources { Services = aServices, JobID = aJobID, Swell = aSwell, SwellSite = aSwellSite };
        }


        /// <summary>
        ///     This is the constructor used for the 'current' task result (as it applies scratch information).
        /// </summary>
        /// <param name="aSourceInfo"></param>
        /// <param name="aResult"></param>
        public SwInitialWoundMaskImage(ScanVesselImageInfo aSourceInfo, SwTaskResult aResult) : base(MyImageType)
        {
            SnAssert.NotNull(aSourceInfo, aResult);
            // A failed result throws before any image info or pixels are set, so no half-built
            // image remains.
            if (!aResult.Status.Succeeded)
            {
                throw new InvalidOperationException($"Cannot create a ScratchWoundInitialWoundMaskImage on a taskResult with status '{aResult.Status}'.");
            }
            // The image info comes from the source scan info and is set before the mask is
            // assigned.
            SetAfterLoad(new JobImageInfo(aSourceInfo), "N/A");
            // Uses the phase channel's scratch-wound mask, the same member that SwWoundMaskImage
            // reads.
            Image = aResult.ChannelTaskResults.Phase.ScratchWoundMask;
        }


        protected override void DoLoadImage()
        {
            // Order matters: fetch the payload, record its info with SetAfterLoad, then decode the
            // mask bytes through LoadFlipFi8Gray into Image. This needs LoadResources from the
            // services constructor.
            SwInitialWoundMaskImagePayload payload = LoadResources.LoadPayload();
            SetAfterLoad(payload);
            List<PhaseObject> objects = payload.Objects;
            Image = LoadFlipFi8Gray(payload.Mask);
        }

        /// <summary>
        /// Returns a delegate bound to LoadResources, so reading it when LoadResources is null
        /// throws NullReferenceException.
        /// </summary>
        protected override Func<JobImagePayloadLite> LoadPayloadLite
        {
            get { return LoadResources.LoadPayloadLite; }
        }


        /// <summary>
        /// Holds the lookup keys for loading. LoadPayload fetches the full payload with the mask
        /// bytes, and LoadPayloadLite fetches only the lite form.
        /// </summary>
        public class LoadImageResources
        {
            public ISwImageServices Services;
            public int JobID;
            public Swell Swell;
            public SwellSite SwellSite;

            public SwInitialWoundMaskImagePayload LoadPayload()
            {
                return Services.GetSwInitialWoundMaskImagePayload(JobID, Swell, SwellSite);
            }

            public JobImagePayloadLite LoadPayloadLite()
            {
                return Services.GetSwInitialWoundMaskImagePayloadLite(JobID, Swell, SwellSite);
            }
        }
    }
}
