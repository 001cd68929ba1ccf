/*
 * Abstract base for QC acquisition types, which do not image the whole well. They collect
 * brightfield, label their phase channel as brightfield and build a QcImageStackType for their
 * image stacks. They require both a license and phase, and they offer no job types at all.
 */
using Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Acquisition.BaseTypes {
    public abstract class QCAcquisitionType : AcquisitionType {

        public override bool AllWell => false;

        public override bool HideEverywhereIfUnlicensed => true; // Otherwise Ecoli shows up in the ProcDefWithdrawnLicenseRow. 

        public override ImageStackTypeProper GetImageStackTypeProper() => new QcImageStackType();

        public override bool CollectsBrightfield => true;

        public override string PhaseChannelDescription => "Brightfield";

        /// <summary>
        /// yield break gives an empty sequence rather than null, so callers can enumerate these
        /// lists without a null check.
        /// </summary>
        public override IEnumerable<JobType> SupportedJobTypes { get { yield break; } }
        public override IEnumerable<JobType> SupportedJobTypesRequiringExplicitLicenses { get { yield break; } }

        public override bool RequiresLicense => true;
        public override bool RequiresPhase => true;
    }

}
