/*
 * Defines the standard acquisition as a sub-well acquisition type. It supplies fixed names,
 * description and pictures, and five supported jobs, four of which need their own license. The
 * type itself needs no license, and it supports adherent cell-by-cell analysis.
 */
namespace Solletra.IncuCyte.Models.Domain.Acquisition
{
    using Acquisition.BaseTypes;
    using Jobs;
    using System.Collections.Generic;

    public class StandardAcquisition : SubSwellAcquisitionType
    {
        public override AcquisitionTypeCode TypeCode
        {
            get { return AcquisitionTypeCode.Standard; }
        }

        public override string FriendlyName
        {
            get
            {
                return "Standard";
            }
        }

        public override string CompactDebugName
        {
            get
            {
                return "std";
            }
        }

        public override string Description
        {
            get
            {
                return "Enables the analyses of phase and fluorescent applications, such as\n"
                        + "cell-health assays, phagocytosis, and immune-cell killing models.";
            }
        }

        public override System.Drawing.Image Image1
        {
            get
            {
                return Properties.Resources.Standard_Acquisition_1;
            }
        }

        public override System.Drawing.Image Image2
        {
            get
            {
                return Properties.Resources.Standard_Acquisition_2;
            }
        }

        public override System.Drawing.Image Image3
        {
            get
            {
                return Properties.Resources.Standard_Acquisition_3;
            }
        }

        public override IEnumerable<JobType> SupportedJobTypes
        {
            get
            {
                // The same four jobs as the image-lock type plus AdherentSubPopulation, which no
                // other acquisition type here lists.
                yield return Jobs.JobTypeCode.BasicAnalyzer.ToJobType();
                yield return Jobs.JobTypeCode.Angiogenesis.ToJobType();
                yield return Jobs.JobTypeCode.NeuroTrack.ToJobType();
                yield return Jobs.JobTypeCode.SubPopulation.ToJobType();
                yield return Jobs.JobTypeCode.AdherentSubPopulation.ToJobType();
            }
        }

        public override IEnumerable<JobType> SupportedJobTypesRequiringExplicitLicenses
        {
            get
            {
                // All supported jobs except BasicAnalyzer need an explicit license, so without
                // extra licenses only the basic analyzer remains usable.
                yield return Jobs.JobTypeCode.Angiogenesis.ToJobType();
                yield return Jobs.JobTypeCode.NeuroTrack.ToJobType();
                yield return Jobs.JobTypeCode.SubPopulation.ToJobType();
                yield return Jobs.JobTypeCode.AdherentSubPopulation.ToJobType();
            }
        }

        public override bool RequiresLicense
        {
            get
            {
                // No license is needed to choose this acquisition; licensing applies only to the
                // jobs listed above.
                return false;
            }
        }

        public override bool SupportsAdherentCellByCell
        {
            get
            {
                // Of the four acquisition types here, only this one sets the flag to true,
                // matching AdherentSubPopulation in its job list.
                return true;
            }
        }
    }
}
