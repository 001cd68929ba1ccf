/*
 * Answers which acquisition types, objectives and default scan pattern suit a vessel type for a
 * given optics configuration. Each check configures a ScheduleImageRules for the vessel type and
 * acquisition code with wide mode off, then asks it for validity. The instance methods share one
 * rules object, so its configuration is whatever the last check set.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Schedules.Rules;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    public class ScheduleVesselConstructionRules {

        /// <summary>
        /// Reconfigured by each instance query through SetManualConfig, so its state depends on the
        /// most recent call.
        /// </summary>
        private ScheduleImageRules Rulez;

        public ScheduleVesselConstructionRules(OpticsConfig aOpticsConfig) {
            SnAssert.NotNull(aOpticsConfig);
            OpticsConfig = aOpticsConfig;
            Rulez = new ScheduleImageRules(OpticsConfig);
        }

        public OpticsConfig OpticsConfig { get; private set; }

        public IEnumerable<AcquisitionType> GetValidAcquisitionTypes(VesselType vt) {
            bool wide = false;
            foreach(AcquisitionTypeCode acqTypeCode in vt.ValidAcquisitionTypeCodes) {
                Rulez.SetManualConfig(vt, acqTypeCode, wide);
                // Runs lazily: each step reconfigures Rulez before it is tested. A type also
                // passes when its HACK_ShowAllVesselsInAddVessel flag is set, even if the rules
                // reject it. The order of results follows vt.ValidAcquisitionTypeCodes.
                if (Rulez.IsValidAcquisitionType() || acqTypeCode.ToAcquisitionType().HACK_ShowAllVesselsInAddVessel) {
                    yield return acqTypeCode.ToAcquisitionType();
                }
            }
        }

        public AcquisitionType GetDefaultAcquisitionType(VesselType vt) {
            SnAssert.NotNull(vt);
            // The default is the first valid type in the vessel's own code order. If there is
            // none, First throws.
            return GetValidAcquisitionTypes(vt).First();
        }

        //used by AddVessel
        public static IEnumerable<Objective> GetValidObjectives(VesselType vt, IEnumerable<Objective> objectives, Cube c, AcquisitionType acqT) {
            // An acquisition type the vessel does not list yields no objectives at all.
            if (!vt.ValidAcquisitionTypeCodes.Contains(acqT.TypeCode)) {
                yield break;
            }
            bool isWide = false;
            foreach(Objective lens in objectives) {
                // Each objective gets its own rules object built with the given cube, so the
                // shared Rulez is left untouched.
                ScheduleImageRules Rulez = new ScheduleImageRules(new OpticsConfig(lens, c));
                Rulez.SetManualConfig(vt, acqT.TypeCode, isWide);
                if (Rulez.IsValidAcquisitionType() || acqT.HACK_ShowAllVesselsInAddVessel) {
                    yield return lens;
                }
            }
        }

        public ScanPattern GetDefaultScanPattern(VesselType vt, IEnumerable<ScanPattern> allScanPatterns) {
            SnAssert.NotNull(vt, allScanPatterns);
            AcquisitionTypeCode acqTypeCode = GetDefaultAcquisitionType(vt).TypeCode;
            bool wide = false;
            // Configures Rulez for the default type again, so the density check below does not
            // depend on where the lazy enumeration stopped.
            Rulez.SetManualConfig(vt, acqTypeCode, wide);
            foreach(ScanPattern sp in allScanPatterns.Where(sp => sp.VesselTypeID == vt.ID && sp.SamplePattern)) {
                if (sp.Magnification.Equals(OpticsConfig.Objective.Magnification)) {
                    if (sp.IsAllWellSamplePattern == acqTypeCode.ToAcquisitionType().AllWell) {
                        if (Rulez.IsValidImageDensity(sp.ImagesPerSwell)) {
                            return sp;
                        }
                    }
                }
            }
            // Reached when no sample pattern for this vessel type matches the objective's
            // magnification, the all-well setting and a valid image density. Otherwise the first
            // match in input order has already been returned.
            return null;
        }
    }
}
