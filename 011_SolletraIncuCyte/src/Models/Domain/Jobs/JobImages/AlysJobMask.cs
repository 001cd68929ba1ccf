/*
 * Job mask images for a channel task, typed by the kind of analysed object and the channel
 * metrics. An instance is either built lazily from injected services and a task identifier, or
 * built at once from a successful in-memory task result. The lazy path loads a payload, converts
 * its labels and builds a pass mask from them. The in-memory path has no services or identifier,
 * so the load members fail their not-null checks if they are reached on such an instance.
 */
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Drawing.FreeImages;
using System;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages
{
    public abstract class AlysJobMask<TObject, TMetrics> : AlysJobMask
        where TObject : IAlysObject
        where TMetrics : IChannelMetrics
    {
        protected IJobImageServices Services { get; }
        protected JobTaskIdentifier Identifier { get; }

        #region Constructors

        protected AlysJobMask(AlysJobMaskType imageType, IJobImageServices services, JobTaskIdentifier identifier)
            : base(imageType)
        {
            Services = services;
            Identifier = identifier;
        }

        /// <summary>
        /// Builds a mask straight from a finished task result, without services. It takes the mask
        /// image and only the first label set from that result.
        /// </summary>
        protected AlysJobMask(AlysJobMaskType imageType, ScanVesselImageInfo sourceInfo, JobTaskStatus status, AlysChannelTaskResult<TObject, TMetrics> taskResult)
            : this(imageType, null, null)
        {
            SnAssert.NotNull(sourceInfo, taskResult);

            // Only succeeded tasks carry a usable mask, so any other status throws here, before
            // any state is set.
            if (!status.Succeeded) throw new InvalidOperationException($"Cannot create a {GetType()} on a TaskResult with {nameof(status)} '{status}'.");

            SetAfterLoad(new JobImageInfo(sourceInfo), "N/A");
            Image = taskResult.Mask;
            Labels = taskResult.Labels.First();
        }

        #endregion //Constructors
        #region Methods
        #region Load Actual

        /// <summary>
        /// Needs the services-based constructor, because Identifier and Services are checked first.
        /// The payload fills the base state, then Labels, and the pass mask is built from those
        /// labels.
        /// </summary>
        protected sealed override void DoLoadImage()
        {
            SnAssert.NotNull(Identifier, Services);

            JobImagePayload<TObject, TMetrics> payload = Services.GetImagePayload<TObject, TMetrics>(Identifier, ImageType);
            SetAfterLoad(payload);

            AlysChannelTaskResultState<TObject, TMetrics> taskResult = payload.TaskResult;
            Labels = LoadFlipFi32Labeled(taskResult.Labels);
            // One less than the object count, never below zero: 5 objects give 4, and 0 or 1
            // object gives 0.
            var passValue = Math.Max(taskResult.Objects.Count() - 1, 0);
            Image = GeneratePassMask(Labels, passValue);
        }

        #endregion //Load Actual
        #region Load Lite

        protected sealed override Func<JobImagePayloadLite> LoadPayloadLite
        {
            get
            {
                // The check runs when the property is read, before the delegate is returned. The
                // delegate calls the services only when it is invoked later.
                SnAssert.NotNull(Services, Identifier, "This needs to be made concrete after it's implemented on all job types");
                return () =>
                {
                    return Services.GetImagePayloadLite(Identifier, ImageType);
                };
            }
        }

        #endregion //Load Lite
        #endregion //Methods
    }
}
