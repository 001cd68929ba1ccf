/*
 * Holds the proposed, current and controller versions, and derives from them the comparisons used
 * to decide whether a vesselware update is allowed.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
    public class VesselWareUpdateAllowedResult
    {
        public Version ProposedVersion { get; }
        public Version CurrentVersion { get; }
        public Version ControllerVersion { get; }

        public bool IsProposedAndControllerSameMajor => ProposedVersion.Major == ControllerVersion.Major;

        /// <summary>
        /// True when the majors match and the proposed minor is at least the controller's; for
        /// example, proposed 2.3 against controller 2.1 is true, and 3.0 against 2.9 is false.
        /// </summary>
        public bool IsProposedVersionGreaterThanControllerWithinMajor =>
            IsProposedAndControllerSameMajor && ProposedVersion.Minor >= ControllerVersion.Minor;

        /// <summary>
        /// This uses System.Version ordering over all set components, and an equal version also
        /// counts as true.
        /// </summary>
        public bool IsProposedGreaterThanCurrentVersion => ProposedVersion >= CurrentVersion;

        public VesselWareUpdateAllowedResult(Version proposedVersion, Version currentVersion, Version controllerVersion)
        {
            SnAssert.NotNull(proposedVersion, currentVersion, controllerVersion);
            ProposedVersion = proposedVersion;
            CurrentVersion = currentVersion;
            ControllerVersion = controllerVersion;
        }
    }

    
}
