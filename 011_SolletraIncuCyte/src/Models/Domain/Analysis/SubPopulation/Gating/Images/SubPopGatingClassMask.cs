/*
 * Provides a sub-population gating class mask image that has two ways in. It can be loaded lazily
 * through services and a task identifier, or built at once from a succeeded gating task result.
 * Loading fetches the payload, reads the label image flipped, takes the object list and generates
 * a pass mask. For any pixel, DoDescribePoint uses the label value as an index into the object
 * list and gives back background, filtered-out, out-of-well or per-object text.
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
    internal class SubPopGatingClassMask : AlysJobMask
    {
        /// <summary>
        /// Indexed directly by label value. It is set by the result constructor or by DoLoadImage,
        /// and stays null before then.
        /// </summary>
        private List<SubPopObject> _Objects;
        /// <summary>
        /// Set only by the services constructor. When the mask is built from a result, this stays
        /// null.
        /// </summary>
        private LoadImageResources LoadResources;

        /// <summary>
        /// The lazy path: it only stores the services and identifier. Pixels come later through
        /// DoLoadImage.
        /// </summary>
        public SubPopGatingClassMask(ISubPopGatingImageServices aServices, 
                             JobTaskIdentifier aIdentifier) 
            : base(MyImageType)
        {
            SnAssert.NotNull(aServices, aIdentifier);
            LoadResources = new LoadImageResources{ Services   = aServices, 
                                                    Identifier = aIdentifier};
        }

        /// <summary>
        /// The eager path: it takes its mask, labels and objects from the result and writes "N/A"
        /// for the load metadata.
        /// </summary>
        public SubPopGatingClassMask(ScanVesselImageInfo aSourceInfo,
                                     SubPopGatingTaskResult aResult) 
            : base(MyImageType)
        {
            SnAssert.NotNull(aSourceInfo, aResult);
            // Only a succeeded result carries phase data. Any other status throws.
            if (!aResult.Status.Succeeded)
            {
                throw new InvalidOperationException("Cannot create a SubPopGatingClassMask on a taskResult with status '{0}'.".FormatSafe(aResult.Status));
            }
            SetAfterLoad(new JobImageInfo(aSourceInfo), "N/A");
            this.Image      = aResult.Phase.PhaseMask;
            // Only the first image of the labels context is used as the label map.
            this.Labels     = aResult.Phase.LabelsContext.Images.First();
            _Objects        = aResult.Phase.SubPopObjects;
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
            // The labels are flipped as they load from the stored bytes.
            Labels = LoadFlipFi32Labeled(taskResult.PhaseTaskResult.Labels);
            _Objects = taskResult.PhaseTaskResult.SubPopObjects;
            // The pass mask gets the highest valid object index. For example, 5 objects give 4,
            // and an empty list gives -1.
            Image = GeneratePassMask(Labels, _Objects.Count - 1);
        }

        protected override Func<JobImagePayloadLite> LoadPayloadLite
        {
            get { return LoadResources.LoadPayloadLite; }
        }

        protected override string DoDescribePoint(System.Drawing.Point point, Size imageSize)
        {
            // Until a load or the result constructor has run, every point describes as an empty
            // string.
            if (Labels == null || _Objects == null) { return ""; }
            uint labelValue = Labels.GetPixel(point);
            if (labelValue == 0u) { return BackgroundDescription; }
            // With 5 objects, label 7 describes as filtered out. Label 4294967295, which is
            // uint.MaxValue and the only value above the cutoff, describes as out of well.
            if (labelValue >= _Objects.Count)
            {
                return labelValue <= 4294967294u ? FilteredOutDescription : OutOfWellDescription;
            }
            // Convert.ToInt32 cannot overflow here, because labelValue is already below the list
            // count.
            SubPopObject o = _Objects[Convert.ToInt32(labelValue)];
            string passString = "";
            if (!o.Passed) { passString = FilteredOutDescription; }
            var areaString = "  Area: {0}  µm²".FormatSafe(o.Area.ToFormattedString());
            var eccentricity = "  Eccentricity: {0}".FormatSafe(o.Eccentricity.ToFormattedString());
            // When the object passed, passString is empty, so the joined text starts with a
            // newline and two spaces. Trim strips them, and the leading "  " puts back a single
            // indent.
            return "  " + string.Join(Environment.NewLine, new[] {passString, areaString, eccentricity}).Trim();

        }

        /// <summary>
        /// One shared image type instance, which the constructors pass to the base class.
        /// </summary>
        private static readonly SubPopGatingClassMaskImageType MyImageType = new SubPopGatingClassMaskImageType();

        #region Public Nested Types

        /// <summary>
        /// Binds the services to one task identifier, so the full and lite payload loads both refer
        /// to the same task.
        /// </summary>
        public class LoadImageResources
        {
            public ISubPopGatingImageServices  Services;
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
