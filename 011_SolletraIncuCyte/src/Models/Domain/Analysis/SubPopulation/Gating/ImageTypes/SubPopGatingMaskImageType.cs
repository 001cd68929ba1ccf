/*
 * Describes the mask image that sub-population gating jobs produce. It is tied to the phase
 * channel and the single-plane phase scan image, and it belongs only to the SubPopGating job type.
 * It carries a keep-out mask and cannot be exported or blended. Its one piece of real logic builds
 * the tooltip for a segmented object: a filtered-out note when the object failed its gate, then
 * its area, eccentricity and texture.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ImageTypes {
    public class SubPopGatingMaskImageType : AlysJobMaskType<ISubPopObject, ISubPopMetrics> {
        /// <summary>
        /// Binds the mask to the phase channel and the single-plane phase scan image;
        /// SourceImageType_Delete returns that same scan image code.
        /// </summary>
        public SubPopGatingMaskImageType() : base(AlysChannelTypeCode.Phase.ToAlysChannelType(), ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType()) {}

        public override IDvBlendControl CreateDvBlendingControl(IDvBlendControlFactory factory, ProcDef pdef, bool isSectorVessel = false, JobImageType imageType = null) {
            // No blend control is offered, so every call returns null whatever the arguments.
            return null;
        }

        public override IEnumerable<JobType> JobTypes {
            get {
                yield return JobTypeCode.SubPopGating.ToJobType();
            }
        }

        public override string UserPrefPrefix {
            get { return "SubPop " + FriendlyName; }
        }

        public override bool IsSinglePlaneAcq {
            get { return true; }
        }

        public override bool IsExportable {
            get { return false; }
        }

        public override bool ContainsKeepoutMask {
            get { return true; }
        }

        public static ScanVesselImageTypeCode SourceImageType_Delete {
            get { return ScanVesselImageTypeCode.PhaseSinglePlane; }
        }

        public override JobImageTypeCode TypeCode {
            get { return JobImageTypeCode.SubPopGatingMask; }
        }

        public override string FriendlyName {
            get { return "Gating Mask"; }
        }

        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
            // Exporting the as-saved image always throws, which matches IsExportable returning
            // false.
            throw new IcNotExpectedFunctionalityException();
        }

        public override string FileNameImageTypeComponent {
            // The file-name component is "SubPopGatingLabels", not the FriendlyName "Gating Mask".
            get { return "SubPopGatingLabels"; }
        }

        public override System.Drawing.Color BlenderColorDefault {
            get {
                return IncuCyteConstants.SubPopPhaseMaskImageDefaultColor;
            }
        }

        protected override string FormatObjectInfoIntoTooltip(ISubPopObject o, ProcDef pd, int jobVersionId) {
            // Stays empty for objects that passed, which leaves a blank first entry in the list
            // below.
            string gateType = "";
            if (!o.Passed) {
                gateType = FilteredOutDescription;
            }
            string area = StringExtensions.FormatSafe("  Area: {0}  µm²", o.Area.ToFormattedString(true, int.MaxValue));
            string eccentricity = StringExtensions.FormatSafe("  Eccentricity: {0}", o.Eccentricity.ToFormattedString(true, int.MaxValue));
            string texture = StringExtensions.FormatSafe("  Texture: {0}", o.Texture.ToFormattedString(true, int.MaxValue));
            List<string> strings = new List<string> { gateType, area, eccentricity, texture };

            // Join puts each part on its own line. Trim then removes the leading newline left by
            // an empty gate entry, along with the two spaces before the first label, so the "  "
            // prefix puts that indent back. For a passed object the text starts "  Area: …",
            // followed by the eccentricity and texture lines.
            return "  " + string.Join(System.Environment.NewLine, strings).Trim();
        }
    }
}
