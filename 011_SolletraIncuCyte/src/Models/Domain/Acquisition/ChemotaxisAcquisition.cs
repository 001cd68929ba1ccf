/*
 * Describes the chemotaxis acquisition mode to the rest of the application. It is a dual-plane,
 * licensed, all-well type in which each image channel exists as a top and a bottom plane. Most
 * members return fixed values: names, pictures, supported jobs and a single 10x objective. The
 * methods translate between the top/bottom split and the shared interfaces. HasScannedImageInfos
 * checks that each collected channel has images on both planes, AlignChannelConfigsWithProcdef
 * switches top-plane viewer channels to match an analysis definition, CreateDvVesselHistogram
 * groups colour channels into a top and a bottom histogram, and the phase preference pair keeps
 * separate brightness and contrast for each plane.
 */
namespace Solletra.IncuCyte.Models.Domain.Acquisition
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using BaseTypes;
    using Devices.Optics;
    using Drawing.DeepView;
    using Images;
    using Images.ChannelTypes;
    using Images.DeepView;
    using Images.ImageStacks.ImageStackTypes;
    using Jobs;
    using Properties;
    using Vessels;

    public class ChemotaxisAcquisition : AllWellAcquisitionType
    {
        public override AcquisitionTypeCode TypeCode
        {
            get
            {
                return AcquisitionTypeCode.Chemotaxis;
            }
        }

        public override string FriendlyName
        {
            get
            {
                return "Chemotaxis (Top/Bot)";
            }
        }

        public override string CompactDebugName
        {
            get
            {
                return "chemo";
            }
        }

        public override string Description
        {
            get
            {
                return "Measure label-free and fluorescently-labeled chemotactic cell migration" +
                       "<br>in a 96-well format acquired using the ClearView 96-Well Chemotaxis Plate.";
            }
        }

        public override Image Image1
        {
            get
            {
                return Resources.Chemotaxis_Acquisition_1;
            }
        }

        public override Image Image2
        {
            get
            {
                return Resources.Chemotaxis_Acquisition_2;
            }
        }

        public override Image Image3
        {
            get
            {
                return Resources.Chemotaxis_Acquisition_3;
            }
        }

        /// <summary>
        /// Builds this instance.
        /// </summary>
        /// <returns></returns>
        public override IEstimateScanTime BuildEstimateScanTime(bool adherentCellByCell)
        {
            // A new estimator is built on each call and the adherentCellByCell flag is ignored, so
            // scan-time estimates for this type do not change with that setting.
            return new ChemoEstimateScanTime();
        }

        public override IEnumerable<JobType> SupportedJobTypes
        {
            get
            {
                // Both the top-and-bottom job and the top-only job can run on data from this
                // dual-plane acquisition.
                yield return JobTypeCode.ChemotaxisTopBot.ToJobType();
                yield return JobTypeCode.ChemotaxisTop.ToJobType();
            }
        }

        public override IEnumerable<ObjectiveMagnificationCode> ValidMagTypes(bool isInternalDevice)
        {
            // Only the 10x objective is offered, whether or not the device is internal.
            yield return ObjectiveMagnificationCode.x10;
        }

        public override IEnumerable<JobType> SupportedJobTypesRequiringExplicitLicenses
        {
            get
            {
                // An empty sequence, so no single job carries its own license requirement, while
                // RequiresLicense below returns true for the type itself.
                yield break;  // empty set
            }
        }

        /// <summary>
        /// Gets a value indicating whether [requires license].
        /// </summary>
        /// <value><c>true</c> if [requires license]; otherwise, <c>false</c>.</value>
        public override bool RequiresLicense
        {
            get
            {
                return true;
            }
        }

        public override bool IsDualPlane
        {
            get
            {
                // True marks the acquisition as producing top and bottom planes, matching the
                // paired image types checked in HasScannedImageInfos and the top/bottom split in
                // the methods below.
                return true;
            }
        }

        /// <summary>
        /// Gets the available image types.
        /// </summary>
        /// <param name="val">The value.</param>
        /// <returns></returns>
        public override IEnumerable<ScanVesselImageType> GetImageTypes(ImageChannelType val)
        {
            // The image types for a channel come from the channel type's dual-plane chemotaxis
            // list.
            return val.GetChemoDualPlaneImageTypes();
        }

        /// <summary>
        /// Gets the type of the image stack proper.
        /// </summary>
        /// <returns></returns>
        public override ImageStackTypeProper GetImageStackTypeProper()
        {
            // A new stack type object is returned on each call.
            return new ChemoImageStackType();
        }

        /// <summary>
        /// Gets a value indicating whether [supports printing marks].
        /// </summary>
        /// <value><c>true</c> if [supports printing marks]; otherwise, <c>false</c>.</value>
        public override bool SupportsPrintingMarks
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Means the database has actual images.
        /// </summary>
        /// <param name="collectsPhase">if set to <c>true</c> [collects phase].</param>
        /// <param name="collectsCol1">if set to <c>true</c> [collects color1].</param>
        /// <param name="collectsCol2">if set to <c>true</c> [collects col2].</param>
        /// <param name="collectsCol3">if set to <c>true</c> [collects col3].</param>
        /// <param name="availableInfos">The available infos.</param>
        /// <returns></returns>
        public override bool HasScannedImageInfos(
                            bool collectsPhase,
                            bool collectsCol1,
                            bool collectsCol2,
                            bool collectsCol3,
                            IEnumerable<ScanVesselImageInfo> availableInfos)
        {
            // Chemo may have no Image_ID FKs per hybrid - but if this plate
            //  scanned, it will have images on each slot type
            if (collectsPhase)
            {
                // A channel counts as scanned only if at least one info exists for its top plane
                // and one for its bottom. For example, with collectsPhase true and infos holding
                // only ChemoPhaseTop, hasBottom is false and the method returns false without
                // checking the colour channels. availableInfos is filtered again for each plane,
                // so it must be a sequence that can be enumerated more than once.
                bool hasTop = availableInfos.Where(a => a.ImageType == ScanVesselImageTypeCode.ChemoPhaseTop).Any();
                bool hasBottom = availableInfos.Where(a => a.ImageType == ScanVesselImageTypeCode.ChemoPhaseBottom).Any();

                if (!hasTop || !hasBottom)
                {
                    return false;
                }
            }

            if (collectsCol1)
            {
                bool hasTop = availableInfos.Where(a => a.ImageType == ScanVesselImageTypeCode.ChemoColor1Top).Any();
                bool hasBottom = availableInfos.Where(a => a.ImageType == ScanVesselImageTypeCode.ChemoColor1Bottom).Any();

                if (!hasTop || !hasBottom)
                {
                    return false;
                }
            }

            if (collectsCol2)
            {
                bool hasTop = availableInfos.Where(a => a.ImageType == ScanVesselImageTypeCode.ChemoColor2Top).Any();
                bool hasBottom = availableInfos.Where(a => a.ImageType == ScanVesselImageTypeCode.ChemoColor2Bottom).Any();

                if (!hasTop || !hasBottom)
                {
                    return false;
                }
            }

            if (collectsCol3)
            {
                bool hasTop = availableInfos.Where(a => a.ImageType == ScanVesselImageTypeCode.ChemoColor3Top).Any();
                bool hasBottom = availableInfos.Where(a => a.ImageType == ScanVesselImageTypeCode.ChemoColor3Bottom).Any();

                if (!hasTop || !hasBottom)
                {
                    return false;
                }
            }

            // Reached when every requested channel has both planes; with all four flags false this
            // returns true even for an empty availableInfos.
            return true;
        }

        /// <summary>
        /// Aligns the channel configs with procdef.
        /// </summary>
        /// <param name="configManager">The configuration manager.</param>
        /// <param name="pdef">The pdef.</param>
        public override void AlignChannelConfigsWithProcdef(DvEngineChannelConfigManager configManager, Analysis.ProcDefs.ProcDef pdef)
        {
            // Only top-plane configs are switched: the first phase config whose image type is top,
            // and for each colour the config with that colour's top code. Bottom-plane configs
            // keep their current On value.
            var phaseChanConfig = configManager.PhaseConfigList.ChannelConfigs.Where(p => p.ImageType.IsTop).FirstOrDefault();
            // A missing config (FirstOrDefault returning null) is skipped, so a manager without a
            // given channel leaves the others unaffected.
            if (phaseChanConfig != null)
            {
                phaseChanConfig.On = pdef.AnalyzesPhase;
            }

            var col1ChanConfig = configManager.ColorConfigList.ChannelConfigs.Where(p => p.ImageType.ColorTypeCode == ScanVesselColorImageTypeCode.ChemoColor1Top).FirstOrDefault();
            if (col1ChanConfig != null)
            {
                col1ChanConfig.On = pdef.AnalyzesColor1;
            }

            var col2ChanConfig = configManager.ColorConfigList.ChannelConfigs.Where(p => p.ImageType.ColorTypeCode == ScanVesselColorImageTypeCode.ChemoColor2Top).FirstOrDefault();
            if (col2ChanConfig != null)
            {
                col2ChanConfig.On = pdef.AnalyzesColor2;
            }

            var col3ChanConfig = configManager.ColorConfigList.ChannelConfigs.Where(p => p.ImageType.ColorTypeCode == ScanVesselColorImageTypeCode.ChemoColor3Top).FirstOrDefault();
            if (col3ChanConfig != null)
            {
                col3ChanConfig.On = pdef.AnalyzesColor3;
            }
        }

        public override IEnumerable<DvColorHistogramSpec> CreateDvVesselHistogram(
                                                                  int colorChannelCount,
                                                                  IEnumerable<DvEngineColorChannelConfiguration> colorConfigList)
        {
            // Exactly two specs are always yielded: the first holds the top-plane channel indices
            // and the second every other channel. With an empty config list, both are yielded with
            // empty pairings. Because this is an iterator, the loop over colorConfigList runs only
            // when the caller starts enumerating, and each new enumeration builds fresh lists.
            DvColorHistogramSpec first = new DvColorHistogramSpec();
            DvColorHistogramSpec last = new DvColorHistogramSpec();

            first.HistogramIndexPairings = new List<uint>();
            last.HistogramIndexPairings = new List<uint>();

            // detect top bot
            foreach (var chanConfig in colorConfigList)
            {
                // System.Convert throws OverflowException for a value outside the uint range, such
                // as a negative ID.
                uint colIdx = System.Convert.ToUInt32(chanConfig.ChannelID);
                // Any config whose image type is not top goes to the second spec, so a channel
                // never lands in both lists.
                if (chanConfig.ImageType.IsTop)
                {
                    first.HistogramIndexPairings.Add(colIdx);
                }
                else
                {
                    last.HistogramIndexPairings.Add(colIdx);
                }
            }

            yield return first;
            yield return last;
        }

        public override void LoadPhaseConfigFromUserPrefs(Images.IImageType iType, IncuCyteUserPreferences userPrefs, DvPhaseChannelConfig config)
        {
            // A null image type or a single-plane acquisition uses the base-class preferences, so
            // the chemotaxis-specific settings apply only to dual-plane images.
            if (iType == null || iType.IsSinglePlaneAcq)
            {
                base.LoadPhaseConfigFromUserPrefs(iType, userPrefs, config);
            }
            else if (iType.IsTop)
            {
                // Top and bottom planes keep separate brightness and contrast preferences, so
                // adjusting one plane does not change how the other is shown.
                config.Brightness = userPrefs.PhaseChemoTopContrastImageBrightness;
                config.Contrast = userPrefs.PhaseChemoTopContrastImageContrast;
            }
            else
            {
                config.Brightness = userPrefs.PhaseChemoBottomContrastImageBrightness;
                config.Contrast = userPrefs.PhaseChemoBottomContrastImageContrast;
            }
        }

        public override void SavePhaseConfigToUserPrefs(Images.IImageType iType, IncuCyteUserPreferences userPrefs, DvPhaseChannelConfig config)
        {
            // Mirrors LoadPhaseConfigFromUserPrefs so a value saved for a plane is read back from
            // the same preference pair; iType is read directly here, so it must be non-null.
            if (iType.IsSinglePlaneAcq)
            {
                base.SavePhaseConfigToUserPrefs(iType, userPrefs, config);
            }
            else if (iType.IsTop)
            {
                userPrefs.PhaseChemoTopContrastImageBrightness = config.Brightness;
                userPrefs.PhaseChemoTopContrastImageContrast = config.Contrast;
            }
            else
            {
                userPrefs.PhaseChemoBottomContrastImageBrightness = config.Brightness;
                userPrefs.PhaseChemoBottomContrastImageContrast = config.Contrast;
            }
        }
    }
}
