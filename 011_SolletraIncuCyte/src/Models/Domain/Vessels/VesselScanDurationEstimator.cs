/*
 * Estimates how many seconds a vessel scan takes for one build type, using a native scan-time
 * engine created in the constructor. One overload hands a Vessel to its acquisition type's
 * estimator. The other takes every geometry, optics and exposure parameter, applies any
 * swell-shape overrides, and calls the engine directly, throwing
 * VesselScanDurationEstimationException on failure. Per-scan overhead also comes from the engine,
 * based on the number of plates. The engine is owned by this object and released on an explicit
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using VelveVo.ScanTimeEstimation;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public class VesselScanDurationEstimator : DisposableBase
    {
        public BuildType BuildType { get; }
        /// <summary>
        /// Native engine wrapper, created for this estimator's build type code.
        /// </summary>
        private ScanTimeEstimatorInterop Engine;

        public VesselScanDurationEstimator(BuildType buildType)
        {
            BuildType = buildType;
            Engine = new ScanTimeEstimatorInterop(BuildType.TypeCode.ToValue());
        }

        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose(userCalled);
            // The engine is released only on an explicit dispose.
            if (userCalled)
            {
                Engine.Dispose();
            }
        }

        public virtual float EstimateVesselSeconds(Vessel v)
        {
            // The acquisition type must be set before estimating.
            SnAssert.NotNull(v.AcquisitionType());
            // The acquisition type builds an estimator from the adherent cell-by-cell flag, and
            // that estimator receives the vessel and this build type.
            return v.AcquisitionType().BuildEstimateScanTime( v.AdherentCellByCell() ).Estimate(v, BuildType);
        }

        /// <summary>
        /// unsafe is required to pass the address of scanTime to the engine.
        /// </summary>
        public unsafe float EstimateVesselSeconds(ObjectiveMagnificationCode aMagnificationCode,
                                           float aMagnifactionFactor,
                                           SnSizeF aCorrectedFov,
                                           VesselTypeCategoryCode aVesselTypeCode,
                                           float aGrowthArea,
                                           bool aSwellCircular,
                                           double aSwellWidthOrDiameter_mm,
                                           double aSwellHeight_mm,
                                           int aVesselTypeID,
                                           int aVesselTypeSwellCount,
                                           AcquisitionTypeCode aAcquisitionTypeCode,
                                           bool aWideMode,
                                           List<Swell> scanPatternSwells,
                                           int imageDensity,
                                           double interWellDistance,
                                           int color1AcquisitionTime_ms,
                                           int color1FrameCount,
                                           int color2AcquisitionTime_ms,
                                           int color2FrameCount,
                                           bool c1TopAcquired,
                                           bool c1BottomAcquired,
                                           bool c2TopAcquired,
                                           bool c2BottomAcquired,
                                           float c1FocusOffset,
                                           float c2FocusOffset,
                                           bool adherentCellByCell)
        {
            // May rewrite the swell shape and size through the ref parameters before they reach
            // the engine, based on the acquisition type, vessel category and growth area.
            ImageSiteEngine.GetAnyOverrides(aAcquisitionTypeCode, aVesselTypeCode, aGrowthArea, ref aSwellCircular, ref aSwellWidthOrDiameter_mm, ref aSwellHeight_mm);
            // Only each swell's zero-based row and column are passed on.
            List<ScanPatternSwell> convertedSwells = Convert(scanPatternSwells);
            byte acquisitionTypeValue = aAcquisitionTypeCode.ToValue();

            // The magnification enum is passed to the engine as its underlying integer.
            int magCode = (int)aMagnificationCode;
            float scanTime = 0;
            // The field of view is passed height first, then width. scanTime is read as the result
            // only when the call returns true.
            if (Engine.EstimateScanTime(
                    aSwellCircular,
                    aSwellWidthOrDiameter_mm,
                    aSwellHeight_mm,
                    aVesselTypeID,
                    acquisitionTypeValue,
                    aWideMode,
                    aVesselTypeSwellCount,
                    magCode,
                    aMagnifactionFactor,
                    aCorrectedFov.Height,
                    aCorrectedFov.Width,
                    convertedSwells,
                    imageDensity,
                    interWellDistance,
                    color1AcquisitionTime_ms,
                    color1FrameCount,
                    color2AcquisitionTime_ms,
                    color2FrameCount,
                    c1TopAcquired,
                    c1BottomAcquired,
                    c2TopAcquired,
                    c2BottomAcquired,
                    c1FocusOffset,
                    c2FocusOffset,
                    adherentCellByCell,
                    &scanTime
                    ) ) {

                return scanTime;
            }

            // A false return becomes an exception instead of a zero estimate.
            throw GetEstimationFailedException();
        }

        private List<ScanPatternSwell> Convert(List<Swell> swells)
        {
            // A null list throws from Select, and an empty list yields an empty list.
            return swells.Select(s => new ScanPatternSwell
            {
                RowZeroBased = s.RowZeroBased,
                ColumnZeroBased = s.ColumnZeroBased
            }).ToList();
        }

        private Exception GetEstimationFailedException()
        {
            return new VesselScanDurationEstimationException("Estimating Vessel Scan Duration failed (engine returned false).");
        }

        public float GetScanOverhead(int plateCount)
        {
            return Engine.GetScanOverhead_sec(plateCount);
        }

        public float GetScanOverhead(IEnumerable<ScheduleVessel> vessels)
        {
            // Only vessels whose type is a Plate count; for example, two plates and one other
            // vessel give the overhead for 2.
            int overheadCount = vessels.Where(v => v.VesselType() is Plate).Count();

            return GetScanOverhead(overheadCount);
        }
    }
}
