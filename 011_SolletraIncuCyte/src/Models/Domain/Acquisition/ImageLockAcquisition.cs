/*
 * Describes an image-lock variant of the standard acquisition as a sub-well acquisition type. It
 * supplies fixed names, description and pictures, the analysis jobs it supports and which of those
 * need their own license, and states that the type itself needs none.
 */
namespace Solletra.IncuCyte.Models.Domain.Acquisition
{
    using Acquisition.BaseTypes;
    using Jobs;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// know what - with this type - acquisition does NOT mandate the collection of a channel.
    /// </summary>
    public class ImageLockAcquisition : SubSwellAcquisitionType
    {
        public override AcquisitionTypeCode TypeCode
        {
            get
            {
                return AcquisitionTypeCode.ImageLock;
            }
        }

        public override string FriendlyName
        {
            get
            {
                return "Standard (with lock)";
            }
        }

        public override string CompactDebugName
        {
            get
            {
                return "ilock";
            }
        }

        public override string Description
        {
            get
            {
                return "Enables precise, scan-to-scan repeat imaging of the\n"
                        + "same field of view for long-term, live-cell movies.";
            }
        }

        public override System.Drawing.Image Image1
        {
            get
            {
                return Properties.Resources.Image_Lock_Acquisition_1;
            }
        }

        public override Image Image2
        {
            get
            {
                return Properties.Resources.Image_Lock_Acquisition_2;
            }
        }

        public override Image Image3
        {
            get
            {
                return Properties.Resources.Image_Lock_Acquisition_3;
            }
        }

        public override IEnumerable<JobType> SupportedJobTypes
        {
            get
            {
                // Four jobs can run on this acquisition, yielded in this order to callers.
                yield return Jobs.JobTypeCode.BasicAnalyzer.ToJobType();
                yield return Jobs.JobTypeCode.Angiogenesis.ToJobType();
                yield return Jobs.JobTypeCode.NeuroTrack.ToJobType();
                yield return Jobs.JobTypeCode.SubPopulation.ToJobType();
            }
        }

        public override IEnumerable<JobType> SupportedJobTypesRequiringExplicitLicenses
        {
            get
            {
                // Every supported job except BasicAnalyzer appears here too, so BasicAnalyzer is
                // the one job usable without an extra license.
                yield return Jobs.JobTypeCode.Angiogenesis.ToJobType();
                yield return Jobs.JobTypeCode.NeuroTrack.ToJobType();
                yield return Jobs.JobTypeCode.SubPopulation.ToJobType();
            }
        }

        public override bool RequiresLicense
        {
            get
            {
                // The acquisition type itself needs no license; only the three jobs listed above
                // carry a license requirement.
                return false;
            }
        }
    }
}
