/*
 * Abstract base for software editions, each a subclass identified by its IcEditionCode. All turns
 * every code except 0 into its edition object through ToIcEdition. Subclasses supply the objective
 * licensing rules, the vessel and acquisition checks, the calibration test texts, and the
 * restrictions on schedule groups and tray positions, which model classes and drawer logic read.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using System.Linq;

namespace Solletra.IncuCyte.Models.Devices.Editions
{
    public abstract class IcEdition : EnumClass
    {
        private void TrackContainer()
        {
        }

        /// <returns>an correct type instance of this object that matches the code requested</returns>
        public static IEnumerable<IcEdition> All
        {
            // Re-evaluated on each enumeration, mapping every code from AllCodes through the
            // cached lookup.
            get { return AllCodes.Select(x => x.ToIcEdition()); }
        }

        public static IEnumerable<IcEditionCode> AllCodes
        {
            get { return TypeHelper.GetAllEnumValsExcept0<IcEditionCode>(); }
        }

        public abstract IcEditionCode Code { get; }
        public abstract string FriendlyName { get; }
        public abstract bool ExplicitlyLicensesObjectives { get; }

        /// <summary>
        /// May return null when an edition has no default; the limited edition picks the lowest
        /// licensed ID instead.
        /// </summary>
        public abstract int? DetermineDefaultObjective(IEnumerable<int> licensedObjectiveIDs);

        public abstract IEnumerable<int> GetValidObjectiveIDs(IEnumerable<int> allObjectiveIDs,
                                                              IEnumerable<int> licensedObjectiveIDs);

        public abstract bool SupportsVesselType(VesselType vesselType, TrayType trayType);

        public abstract string AllTestsSpatialDescriptor { get; }
        public abstract string AllTestsTrayDescriptor { get; }
        public abstract string SpatialCalBodyText { get; }
        public abstract string FlrCalBodyText { get; }
        public abstract string OpticsCalBodyText { get; }

        public abstract bool IsValidAcquisitionType(AcquisitionType at, ObjectiveMagnification mag,
                                                    bool isSolletraOwnedDevice);

        /// <summary>
        /// Both objective offers default to ExplicitlyLicensesObjectives, so they are true only
        /// where objectives are licensed. Subclasses may override them, as the unlicensed edition
        /// does for the active objective.
        /// </summary>
        public virtual bool OffersSetActiveObjective
        {
            get { return ExplicitlyLicensesObjectives; }
        }

        public virtual bool OffersSetLicenseObjective
        {
            get { return ExplicitlyLicensesObjectives; }
        }

        /// <summary>
        /// Model classes read RestrictedToFrontTray to decide whether spatial calibration time
        /// includes the middle and rear trays.
        /// </summary>
        public abstract bool RestrictedToSingleScheduleGroup { get; }
        public abstract bool RestrictedToFrontTray { get; }
    }
}
