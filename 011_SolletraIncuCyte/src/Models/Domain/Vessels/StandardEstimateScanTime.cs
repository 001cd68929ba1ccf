/*
 * Estimates a vessel's scan duration. It builds the estimator inputs with the base class and
 * passes them, with the acquisition type and images per swell, to an interop estimator created for
 * the instrument build type.
 */
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using VelveVo.ScanTimeEstimation;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public class StandardEstimateScanTime : EstimateScanTimeBase, IEstimateScanTime
    {
        #region IEstimateScanTime impl

        public unsafe float Estimate(Vessel vessel, BuildType buildType)
        {
            int acT = (int)vessel.AcquisitionType().TypeCode;
            int numImagesPerSwell = vessel.ScanPattern().ImagesPerSwell;

            VesselInfo vesselInfo = CreateVesselInfo(vessel);
            AcquisitionInfo acqInfo = CreateAcquisitionInfo(vessel);
            System.Collections.Generic.List<ColorChannelInfo> covList = CreateColorChannelInfoList(vessel);
            System.Collections.Generic.List<ScanPatternSwell> sawList = CreateScanPatternSwellList(vessel);

            float searchVesselScanDuration = 0.0f;

            // The estimator is disposed when the block ends, even when the call fails and the
            // exception is thrown.
            using (ScanTimeEstimatorInterop F = new ScanTimeEstimatorInterop(buildType.TypeCode.ToValue()))
            {       
                // The result is written through a pointer to the local float, which needs the
                // unsafe context. A false return throws instead of returning the untouched 0.
                if (!F.EstimateStandardScanTime(
                  /* AcquisitionType      */ acT,
                  /* VesselInfo           */ vesselInfo,
                  /* AquisitionInfo       */ acqInfo,
                  /* ColorChannelInfoList */ covList,
                  /* ScanPatternSwellList */ sawList,
                  /* ImagePerSwellCount   */ numImagesPerSwell,
                  /* Result               */ &searchVesselScanDuration))
                {
                    throw new VesselScanDurationEstimationException("Estimating Vessel Scan Duration failed (engine returned false).");
                }
            }

            return searchVesselScanDuration;
        }

        #endregion IEstimateScanTime impl
    }
}
