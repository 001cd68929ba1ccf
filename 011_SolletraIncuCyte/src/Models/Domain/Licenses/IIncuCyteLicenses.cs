/*
 * Describes the licensing state the application queries: overall validity, the edition, and
 * feature grants with expiry dates for color cube, controller updates and SNA any-color.
 * Acquisition types and analysis job types each have a licensed-code sequence, a per-code check
 * and a per-code expiry lookup, and licensed objective IDs are listed as integers.
 */
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Licenses
{
    public interface IIncuCyteLicenses
    {
        bool IsLicensingValid { get; }
        bool HasColorCubeLicense { get; }
        DateTime ColorCubeLicenseValidUntil { get; }

        bool HasControllerUpdatesLicense { get; }
        DateTime ControllerUpdatesLicenseValidUntil { get; }

        IEnumerable<AcquisitionTypeCode> LicensedAcquisitionTypes { get; }
        bool IsLicensedAcquisitionType(AcquisitionTypeCode acquisitionTypeCode);
        DateTime AcquisitionTypeLicenseValidUntil(AcquisitionTypeCode acquisitionTypeCode);

        IEnumerable<JobTypeCode> LicensedAlysJobTypes { get; }
        bool IsLicensedAlysJobType(JobTypeCode jobTypeCode);
        DateTime AlysJobTypeLicenseValidUntil(JobTypeCode jobTypeCode);

        IcEditionCode Edition { get; }

        IEnumerable<int> LicensedObjectiveIDs { get; }

        bool HasSnaAnyColorLicense { get; }
        DateTime SnaAnyColorLicenseValidUntil { get; }

    }
}
