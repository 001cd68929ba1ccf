/*
 * Image rules config whose vessel type, acquisition type and wide mode are set directly rather
 * than read from a vessel. The acquisition type may stay null, in which case
 * AcquisitionTypeNonNull falls back to Standard. The parameterless constructor leaves vessel type
 * null and wide mode off.
 */
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Rules
{
    public class ManualScheduleImageRulesConfig : ScheduleImageRulesConfigBase, IScheduleImageRulesConfig
    {
        public ManualScheduleImageRulesConfig(VesselType aVesselType, AcquisitionTypeCode? aVesselScanTypeCode, bool aWideMode)
        {
            VesselType = aVesselType;
            _VesselScanType = aVesselScanTypeCode;
            IsWideMode = aWideMode;
        }

        public ManualScheduleImageRulesConfig()
        {
        }

        public VesselType VesselType { get; set; }

        public override AcquisitionTypeCode? AcquisitionType { get { return _VesselScanType; } }

        //--------------------------------------------------------------
        // For ManualScheduleImageRulesConfig, this may indeed be null.
        public void SetVesselScanType(AcquisitionTypeCode code)
        {
            _VesselScanType = code;
        }

        public bool IsWideMode { get; set; }

        public static ManualScheduleImageRulesConfig CreateDefault(int? vesselID, VesselType aVesselType)
        {
            // Takes the vessel type's first valid acquisition code; an empty list makes First
            // throw InvalidOperationException.
            var defaultAcquisitionType = aVesselType.ValidAcquisitionTypeCodes.First();
            return new ManualScheduleImageRulesConfig(aVesselType, defaultAcquisitionType, false);
        }
        #region private
        private AcquisitionTypeCode? _VesselScanType = null;
        #endregion
    }
}
