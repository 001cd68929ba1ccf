/*
 * Defines the scratch wound acquisition as a sub-well acquisition type. It supplies fixed names,
 * description and pictures, and two supported jobs with no per-job license. Its flags state that
 * the phase channel is required and that wide mode is supported.
 */
namespace Solletra.IncuCyte.Models.Domain.Acquisition
{
    using Acquisition.BaseTypes;
    using Jobs;
    using System.Collections.Generic;
    using System.Drawing;

    public class ScratchWoundAcquisition : SubSwellAcquisitionType
    {
        public override AcquisitionTypeCode TypeCode
        {
            get
            {
                return AcquisitionTypeCode.ScratchWound;
            }
        }

        public override string FriendlyName
        {
            get
            {
                return "Scratch Wound";
            }
        }

        public override string CompactDebugName
        {
            get
            {
                return "sw";
            }
        }

        public override string Description
        {
            get
            {
                return "Measure label-free or fluorescent cell migration and invasion in 96-well\n"
                        + "Scratch Wound assays using the IncuCyte® ImageLock plate.";
            }
        }

        public override System.Drawing.Image Image1
        {
            get
            {
                return Properties.Resources.Scratch_Wound_Acquisition_1;
            }
        }

        public override Image Image2
        {
            get
            {
                return Properties.Resources.Scratch_Wound_Acquisition_2;
            }
        }

        public override Image Image3
        {
            get
            {
                return Properties.Resources.Scratch_Wound_Acquisition_3;
            }
        }

        public override IEnumerable<JobType> SupportedJobTypes
        {
            get
            {
                // Besides the scratch wound job, the basic analyzer can also run on this data.
                yield return Jobs.JobTypeCode.ScratchWound.ToJobType();
                yield return Jobs.JobTypeCode.BasicAnalyzer.ToJobType();
            }
        }

        public override IEnumerable<JobType> SupportedJobTypesRequiringExplicitLicenses
        {
            get
            {
                // An empty sequence, so neither supported job needs a separate license.
                yield break;  // empty set
            }
        }

        /// <summary>
        /// prob useful to upstream callers - so they can implicitly add the entitlement
        /// </summary>
        public override bool RequiresPhaseChannelCollection
        {
            get
            {
                // Always true, so the phase channel is marked as required for every acquisition of
                // this type.
                return true;
            }
        }

        /// <summary>
        /// easier for API users just to set this w/out having to dig into the allowed mag list
        /// </summary>
        public override bool SupportsWideMode
        {
            get
            {
                return true;
            }
        }

        public override bool RequiresPhase
        {
            get
            {
                // Returns true together with RequiresPhaseChannelCollection above, so both phase
                // checks agree for this type.
                return true;
            }
        }
    }
}
