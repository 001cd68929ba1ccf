/*
 * Provides the sub-population gating mask image, either loaded on demand through gating image
 * services or built directly from a succeeded gating task result. On load, the payload supplies
 * the metadata, the vertically flipped label image and the object list, and a pass mask is
 * generated from these. DoDescribePoint uses the label under a pixel as an index into the object
 * list. It reports background for 0, filtered-out or out-of-well text past the list, and pass
 * status, area and eccentricity for an object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Images
{
    public class SubPopGatingMask : AlysJobMask
    {
        /// <summary>
        /// The object at index N belongs to label value N. This stays null until a load or the
        /// result constructor fills it.
        /// </summary>
        private List<SubPopObject> _Objects;
        /// <summary>
        /// Null when the mask is built from a task result. Only the services constructor assigns
        /// it.
        /// </summary>
        private LoadImageResources LoadResources;

        /// <summary>
        /// Records where to load from. No image data is read here.
        /// </summary>
        public SubPopGatingMask(ISubPopGatingImageServices aServices,
                                JobTaskIdentifier aIdentifier)
            : base(MyImageType)
        {
            SnAssert.NotNull(aServices, aIdentifier);
            LoadResources = new LoadImageResources { Services = aServices, Identifier = aIdentifier };
        }

        /// <summary>
        /// Builds a ready mask from an in-memory result. The metadata is "N/A" because no payload
        /// was loaded.
        /// </summary>
        public SubPopGatingMask(ScanVesselImageInfo aSourceInfo,
                                SubPopGatingTaskResult aResult)
            : base(MyImageType)
        {
            SnAssert.NotNull(aSourceInfo, aResult);
            // Results that did not succeed are refused with InvalidOperationException.
            if (!aResult.Status.Succeeded)
            {
                throw new InvalidOperationException("Cannot create a SubPopGatingMask on a taskResult with status '{0}'.".FormatSafe(aResult.Status));
            }
            SetAfterLoad(new JobImageInfo(aSourceInfo), "N/A");
            this.Image = aResult.Phase.PhaseMask;
            // The label map is the first image in the labels context.
            this.Labels = aResult.Phase.LabelsContext.Images.First();
            _Objects = aResult.Phase.SubPopObjects;
        }

        public IEnumerable<ISubPopObject> Objects
        {
            get { return _Objects; }
        }

        protected override void DoLoadImage()
        {
            SubPopGatingImagePayload payload = LoadResources.LoadPayload();
            SetAfterLoad(payload);
            SubPopGatingTaskResultState taskResult = payload.TaskResult;
            // The stored label bytes are decoded and flipped vertically.
            Labels = LoadFlipFi32Labeled(taskResult.PhaseTaskResult.Labels);
            _Objects = taskResult.PhaseTaskResult.SubPopObjects;
            // Count - 1 is the largest index in the object list. For 3 objects it is 2, and for
            // none it is -1.
            Image = GeneratePassMask(Labels, _Objects.Count - 1);
        }

        protected override Func<JobImagePayloadLite> LoadPayloadLite
        {
            get { return LoadResources.LoadPayloadLite; }
        }

        protected override string DoDescribePoint(System.Drawing.Point point, Size imageSize)
        {
            // Before any data is present, the description is blank.
            if (Labels == null || _Objects == null) { return ""; }
            uint labelValue = Labels.GetPixel(point);
            if (labelValue == 0u) { return BackgroundDescription; }
            // Labels at or past the object count have no entry. Every such value up to 4294967294
            // counts as filtered out, and uint.MaxValue counts as out of well.
            if (labelValue >= _Objects.Count)
            {
                return labelValue <= 4294967294u ? FilteredOutDescription : OutOfWellDescription;
            }
            // The conversion is in range because labelValue is less than the list count.
            SubPopObject o = _Objects[Convert.ToInt32(labelValue)];
            string passString = "";
            if (!o.Passed) { passString = FilteredOutDescription; }
            var areaString = "  Area: {0}  µm²".FormatSafe(o.Area.ToFormattedString());
            var eccentricity = "  Eccentricity: {0}".FormatSafe(o.Eccentricity.ToFormattedString());
            // An empty pass string leaves a leading newline after the join. Trim removes it, and
            // the "  " prefix restores one indent.
            return "  " + string.Join(Environment.NewLine, new[] { passString, areaString, eccentricity }).Trim();

        }

        /// <summary>
        /// A static image type shared by all instances and handed to the base constructor.
        /// </summary>
        private static readonly SubPopGatingMaskImageType MyImageType = new SubPopGatingMaskImageType();

        #region Public Nested Types

        /// <summary>
        /// Pairs the services with the identifier that both payload loaders query.
        /// </summary>
        public class LoadImageResources
        {
            public ISubPopGatingImageServices Services;
            public JobTaskIdentifier Identifier;

            public SubPopGatingImagePayload LoadPayload()
            {
                return Services.GetSubPopGatingImagePayload(Identifier);
            }

            public JobImagePayloadLite LoadPayloadLite()
            {
                return Services.GetSubPopGatingImagePayloadLite(Identifier);
            }
        }

        #endregion
    }
}
