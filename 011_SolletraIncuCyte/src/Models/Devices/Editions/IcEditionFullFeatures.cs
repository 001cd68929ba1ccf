/*
 * Full-feature edition. It licenses no objectives explicitly, treats every objective as valid, and
 * accepts any combination of vessel, tray and acquisition. It has no schedule-group or front-tray
 * restriction. Its calibration texts name the front, middle and rear trays and come from the full
 * standard string set.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Devices.Editions
{
    public class IcEditionFullFeatures : IcEdition
    {
        public override IcEditionCode Code
        {
            get { return IcEditionCode.FullFeatures; }
        }

        public override string FriendlyName
        {
            get { return "S3"; }
        }

        public override bool ExplicitlyLicensesObjectives
        {
            get { return false; }
        }

        /// <summary>
        /// The argument is never read, so the result is null for any input, including an empty
        /// list.
        /// </summary>
        public override int? DetermineDefaultObjective(IEnumerable<int> licensedObjectiveIDs)
        {
            // we don't really care about default licensed objective.
            return null;
        }

        /// <summary>
        /// Returns the caller's own sequence and ignores licensedObjectiveIDs, so even an empty
        /// license list leaves every objective valid.
        /// </summary>
        public override IEnumerable<int> GetValidObjectiveIDs(IEnumerable<int> allObjectiveIDs,
                                                              IEnumerable<int> licensedObjectiveIDs)
        {
            return allObjectiveIDs;
        }

        /// <summary>
        /// Determines if given vessel and tray are compatible with this edition.
        /// </summary>
        public override bool SupportsVesselType(VesselType vesselType, TrayType trayType)
        {
            // Accepts every combination, unlike the limited edition, which needs a tray that fits
            // three positions.
            return true;
        }

        public override string AllTestsSpatialDescriptor
        {
            get { return "Front, Middle and Rear Spatial Calibrations"; }
        }

        public override string AllTestsTrayDescriptor
        {
            get { return "A loaded Solletra Bioscience Fluorescence Calibration Slide must be placed in the slot at the top of the front Calibration Tray."; }
        }

        public override string SpatialCalBodyText
        {
            get { return IncuCyteConstants.CalTestStrings.StandardFull.SpatialCalBodyText; }
        }

        public override string FlrCalBodyText
        {
            get { return IncuCyteConstants.CalTestStrings.StandardFull.FlrCalBodyText; }
        }

        public override string OpticsCalBodyText
        {
            get { return IncuCyteConstants.CalTestStrings.StandardFull.OpticsCalBodyText; }
        }

        /// <summary>
        /// No argument is read, so even a null magnification is accepted.
        /// </summary>
        public override bool IsValidAcquisitionType(AcquisitionType at, ObjectiveMagnification mag,
                                                    bool isSolletraOwnedDevice)
        {
            return true;
        }

        public override bool RestrictedToSingleScheduleGroup
        {
            get { return false; }
        }

        /// <summary>
        /// Because this is false, IcModelS3 and IcModelS4 count middle and rear tray time in
        /// spatial calibration.
        /// </summary>
        public override bool RestrictedToFrontTray
        {
            get { return false; }
        }
    }
}
