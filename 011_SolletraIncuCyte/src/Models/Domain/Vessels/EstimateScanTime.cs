/*
 * Estimates how long a vessel scan takes by turning the vessel's settings into input lists through
 * EstimateScanTimeBase helpers and passing them to a native estimation engine chosen by build
 * type. The adherent cell-by-cell variant and the chemotaxis variant differ in the engine call and
 * in the per-channel list they build. Both throw VesselScanDurationEstimationException when the
 * engine reports failure.
 */
namespace Solletra.IncuCyte.Models.Domain.Vessels {
    using Solletra.IncuCyte.Models.Devices.BuildTypes;
    using Solletra.IncuCyte.Models.Domain.Acquisition;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Images.Channels;
    using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
    using VelveVo.ScanTimeEstimation;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class SubPopEstimateScanTime : EstimateScanTimeBase, IEstimateScanTime {
        /// <summary>
        /// Marked unsafe because the engine writes the estimate through a pointer to the local
        /// result; the interop object is disposed before result is returned.
        /// </summary>
        public unsafe float Estimate(Vessel vessel, BuildType buildType) {
            var imagesPerSwell = vessel.ScanPattern().ImagesPerSwell;
            var vesselInfo = this.CreateVesselInfo(vessel);
            var acquisitionInfo = this.CreateAcquisitionInfo(vessel);
            var chanInfoList = this.CreateColorChannelInfoList(vessel);
            var scanPatternList = this.CreateScanPatternSwellList(vessel);
            float result = 0;
            // The build type's code value configures the engine, so the same vessel can give
            // different estimates on different builds.
            using (var scanTimeEstimatorInterop = new ScanTimeEstimatorInterop(buildType.TypeCode.ToValue())) {
                if (!scanTimeEstimatorInterop.EstimateAdherentCellByCellScanTime(vesselInfo, acquisitionInfo,
                    chanInfoList, scanPatternList, imagesPerSwell, &result)) {
                    throw new VesselScanDurationEstimationException(
                        "Estimating Vessel Scan Duration failed (engine returned false).");
                }
            }

            return result;
        }
    }

    public class ChemoEstimateScanTime : EstimateScanTimeBase, IEstimateScanTime {
        public unsafe float Estimate(Vessel vessel, BuildType buildType) {
            // Meant only for chemotaxis acquisitions; other types fail this assertion.
            SnAssert.IsTrue(vessel.AcquisitionType().TypeCode == AcquisitionTypeCode.Chemotaxis);
            var imagesPerSwell = vessel.ScanPattern().ImagesPerSwell;
            var vesselInfo = this.CreateVesselInfo(vessel);
            var acquisitionInfo = this.CreateAcquisitionInfo(vessel);
            var chanInfoList = this.CreateChemoColorChannelInfoList(vessel);
            var scanPatternList = this.CreateScanPatternSwellList(vessel);
            float result = 0;

            using (var scanTimeEstimatorInterop = new ScanTimeEstimatorInterop(buildType.TypeCode.ToValue())) {
                if (!scanTimeEstimatorInterop.EstimateChemoScanTime(vesselInfo, acquisitionInfo, chanInfoList,
                    scanPatternList, imagesPerSwell, &result)) {
                    throw new VesselScanDurationEstimationException(
                        "Estimating Vessel Scan Duration failed (engine returned false).");
                }
            }

            return result;
        }

        /// <summary>
        /// Builds one entry per collected color channel, holding the lamp code, exposure time,
        /// frame count and the focus offset looked up by channel type.
        /// </summary>
        protected List<ChemoColorChannelInfo> CreateChemoColorChannelInfoList(Vessel vessel) {
            var infos = new List<ChemoColorChannelInfo>();
            foreach (IColorImageChannel colorChannel in vessel.ImageChannels.Colors.Collected) {
                var focusOffset = vessel.FocusOffsets()[colorChannel.ChannelType];
                var expousureTimeMS = colorChannel.GetAcquisitionTime();
                // Top and bottom acquisition both take the channel's collected flag, so a channel
                // is acquired on both sides or on neither.
                var acquireTop = colorChannel.GetCollected();
                var acquireBottom = colorChannel.GetCollected();
                var info = new ChemoColorChannelInfo {
                    lamp = colorChannel.ChannelType.Code.ToValue(), acquisitionTime_ms = expousureTimeMS,
                    frameCount =
                        colorChannel.GetFrameCount(),
                    focusOffset_um = focusOffset, acquireTop = acquireTop, acquireBottom = acquireBottom
                };
                infos.Add(info);
            }

            return infos;
        }
    }
}
