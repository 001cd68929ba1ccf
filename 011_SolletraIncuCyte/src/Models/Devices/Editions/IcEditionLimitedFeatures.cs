/*
 * Limited edition. Objectives must be licensed explicitly, only licensed ones are valid, and the
 * default is the lowest licensed ID. A vessel is accepted only on a tray that fits three drawer
 * positions and lists that vessel type in a cutout. The acquisition type must allow the given
 * magnification, and scheduling is kept to one group and the front tray. IcEditionLicensingInvalid
 * derives from this class.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Devices.Drawers;

namespace Solletra.IncuCyte.Models.Devices.Editions
{
    public class IcEditionLimitedFeatures : IcEdition
    {
        public override IcEditionCode Code
        {
            get { return IcEditionCode.LimitedFeatures; }
        }

        public override string FriendlyName
        {
            get { return "SX1"; }
        }

        public override bool ExplicitlyLicensesObjectives
        {
            get { return true; }
        }

        public override int? DetermineDefaultObjective(IEnumerable<int> licensedObjectiveIDs)
        {
            // Copies the input into a list so that sorting does not change the caller's sequence.
            var licensedObjectives = licensedObjectiveIDs.ToList();
            licensedObjectives.Sort();
            // Takes the lowest ID after sorting; for example, {5, 2, 7} gives 2. An empty list
            // makes First throw InvalidOperationException instead of returning null.
            var defaultID = licensedObjectives.First();
            return defaultID;
        }

        public override IEnumerable<int> GetValidObjectiveIDs(IEnumerable<int> allObjectiveIDs,
                                                              IEnumerable<int> licensedObjectiveIDs)
        {
            // Keeps the order of allObjectiveIDs and runs Contains against the licensed IDs for
            // each element. The query is deferred until it is enumerated.
            return allObjectiveIDs.Where(x => licensedObjectiveIDs.Contains(x));
        }

        /// <summary>
        /// Determines if given vessel and tray are compatible with this edition.
        /// </summary>
        /// <remarks>
        /// SX1 has some very specific settings that MUST remain identical
        /// to how it was originally built to allow spatial calibration.
        /// VesselWare is not to be supported with 2-drawer trays, or TopVessel.
        /// </remarks>
        public override bool SupportsVesselType(VesselType vesselType, TrayType trayType)
        {
            // A fresh Drawer is enough here because FitsHowMany uses only the DrawerHeight_mm
            // constant.
            var drawer = new Drawer();
            // Three fits requires a tray height above 387.604 / 4, about 96.9 mm, and at most
            // 387.604 / 3, about 129.2 mm. Other heights give a different count and are rejected.
            // A null trayType fits zero, so it is rejected before Cutouts is read.
            if (drawer.FitsHowMany(trayType) == 3 &&
                trayType.Cutouts.Any(cutout => cutout.CutoutVesselTypes.Any(vtype => vtype.VesselTypeID == vesselType.ID)))
            {
                return true;
            }
            return false;
        }

        public override string AllTestsSpatialDescriptor
        {
            get { return "Spatial Calibration"; }
        }

        public override string AllTestsTrayDescriptor
        {
            get { return "A loaded Solletra BioScience Fluorescence Calibration Slide must be placed in the slot at the top of the Calibration Tray in the front position."; }
        }
        public override string SpatialCalBodyText
        {
            get { return IncuCyteConstants.CalTestStrings.StandardLimited.SpatialCalBodyText; }
        }

        public override string FlrCalBodyText
        {
            get { return IncuCyteConstants.CalTestStrings.StandardLimited.FlrCalBodyText; }
        }

        public override string OpticsCalBodyText
        {
            get { return IncuCyteConstants.CalTestStrings.StandardLimited.OpticsCalBodyText; }
        }

        public override bool IsValidAcquisitionType(AcquisitionType at, ObjectiveMagnification mag, bool isSolletraOwnedDevice)
        {
            // A null magnification short-circuits to false. Otherwise the magnification's type
            // must be among those the acquisition type allows for this device ownership.
            return mag != null && at.ValidMagTypes(isSolletraOwnedDevice).Contains(mag.TypeCode);
        }

        public override bool RestrictedToSingleScheduleGroup
        {
            get { return true; }
        }

        /// <summary>
        /// Being true keeps models that use this edition from counting middle and rear trays in
        /// spatial calibration time.
        /// </summary>
        public override bool RestrictedToFrontTray
        {
            get { return true; }
        }
    }
}
