/*
 * Gathers vessel, acquisition, color channel and scan pattern data into the input records of the
 * ScanTimeEstimation library; subclasses call these builders and pass the results to the
 * estimator. Each builder reads the vessel on its own, so they can be called in any order.
 */
using VelveVo.ScanTimeEstimation;
using System.Collections.Generic;
using System;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.Rules;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public abstract class EstimateScanTimeBase
    {
        #region Aggregated outlets

        protected VesselInfo CreateVesselInfo(Vessel vessel)
        {
            VesselType vt = vessel.VesselType();
            int vesselTypeID = vt.ID;

            AcquisitionTypeCode acT = vessel.AcquisitionType().TypeCode;
            VesselTypeCategoryCode vessType = vt.TypeCode;
            float growthArea = vt.GrowthArea;

            bool isCircular = vt.IsSwellCircular;
            double widthOrRadius = vt.SwellSize.Width;
            double height = vt.SwellSize.Height;
            // The well-to-well distance comes from the vessel type before the overrides below, so
            // an override of the swell width does not change it.
            float well2WellDist = InterWellDistance(vt);

            // Overrides.
            ImageSiteEngine.GetAnyOverrides(acT, vessType, growthArea,
                ref isCircular, ref widthOrRadius, ref height);

            // GetAnyOverrides may replace shape, width or radius, and height for this acquisition
            // type, category and growth area; the record carries the overridden values.
            return new VesselInfo()
            {
                bCircular = isCircular,
                dblSorWDimWidthOrRadius_mm = widthOrRadius,
                dblSorWDimHeight_mm = height,
                nVesselTypeID = vesselTypeID,
                dblWell2WellDist = well2WellDist,
            };
        }

        protected AcquisitionInfo CreateAcquisitionInfo(Vessel vessel)
        {
            VesselType vt = vessel.VesselType();
            Devices.Optics.Objective objective = vessel.OpticsConfig.Objective;

            int numWells = TotalWellCount(vt);
            // The magnification enum's underlying integer is passed on as the magnification value.
            int mag = (int)vt.Magnification.TypeCode;

            return new AcquisitionInfo()
            {
                bWideMode = vessel.WideMode(),
                nNumWells = numWells,
                nMagnification = mag,

                dblObjMagFactor = objective.MagnificationFactor,
                dblCorrectedFOVHeightMM = objective.CorrectedFov_mm.Height,
                dblCorrectedFOVWidthMM = objective.CorrectedFov_mm.Width
            };
        }

        /// <summary>
        /// Builds one record per collected color channel, with its focus offset looked up by
        /// channel type. Being virtual, this builder can be replaced by a subclass.
        /// </summary>
        protected virtual List<ColorChannelInfo> CreateColorChannelInfoList(Vessel vessel)
        {
            List<ColorChannelInfo> lccs = new List<ColorChannelInfo>();

            foreach (IColorImageChannel icc in vessel.ImageChannels.Colors.Collected)
            {
                float fo = vessel.FocusOffsets()[icc.ChannelType];

                int acquisitionTime = icc.GetAcquisitionTime();
                int frameCount = icc.GetFrameCount();

                // For movies, the movie frame interval sets the acquisition time.
                if (vessel.AcquisitionType().CollectsMovies)
                {
                    // Movie acquisitions expect exactly one collected color channel, and that
                    // channel's own acquisition time is replaced by the acquisition type's movie
                    // frame interval.
                    SnAssert.IsTrue(vessel.ImageChannels.Colors.Collected.Count() == 1);
                    acquisitionTime = vessel.AcquisitionType().AcquisitionMovieFrameInterval_ms;
                }

                ColorChannelInfo cc = new ColorChannelInfo()
                {
                    lamp = icc.ChannelType.Code.ToValue(),
                    acquisitionTime_ms = acquisitionTime,
                    frameCount = frameCount,
                    focusOffset_um = fo
                };

                lccs.Add(cc);
            }

            return lccs;
        }

        protected List<ScanPatternSwell> CreateScanPatternSwellList(Vessel vessel)
        {
            // Copies only the zero-based row and column of each swell, in scan pattern order.
            return vessel.ScanPattern().Swells
                .Select(f => new ScanPatternSwell()
                {
                    RowZeroBased = f.RowZeroBased,
                    ColumnZeroBased = f.ColumnZeroBased,
                })
                .ToList();
        }

        #endregion Aggregated outlets

        #region Private helpers

        private int TotalWellCount(VesselType vesselType)
        {
            // Swells across times swells down; for example, a 12 by 8 layout gives 96.
            return vesselType.SizeInSwells.Width * vesselType.SizeInSwells.Height;
        }

        private float InterWellDistance(VesselType vesselType)
        {
            // Pitch is swell width plus separation width; for example, 6.4 + 2.6 = 9.0.
            return vesselType.SwellSize.Width + vesselType.SwellSeparation.Width;
        }

        #endregion Private helpers
    }
}
