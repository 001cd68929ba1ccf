/*
 * Describes the uncorrected ATP ratio image for ATP jobs. It is stored as a 16-bit grayscale TIFF
 * and registered in the plain color channel list. Its code is also the one the corrected ratio
 * type uses for histogram requests. Pixel data follows the same path as the corrected type: the
 * color channel's preprocessed images of an ATP task result are flipped vertically once per type
 * and result, compiled to TIFF bytes and cached per type. Color metadata is requested with a
 * ratio-image request spec and filled from the result's ATP ratio bias, noise and scale. The
 * blending control depends on whether the vessel is a sector vessel type.
 */
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes
{
    public class AtpRatioImageType : JobImageType, IDvColorImageImageType, IHistogramImageType
    {
        public override string FriendlyName
        {
            get { return "ATP Ratio Image"; }
        }

        public ColorChannelType ChannelType
        {
            get { return Domain.Images.ColorImages.ChannelTypes.ColorChannelTypeCode.C2.ToColorChannelType(); }
        }

        /// <summary>
        /// Unlike the corrected type, this one is not scaled, so the mouse-over text reads the
        /// unscaled color values.
        /// </summary>
        public bool IsScaledImageType
        {
            get { return false; }
        }

        public override DvBlendControlGroup ControlGroup
        {
            get { return DvBlendControlGroup.ImageChannels; }
        }

        public override bool IsColor
        {
            get { return true; }
        }

        public ScanVesselColorImageTypeCode ColorTypeCode
        {
            get { return ScanVesselColorImageTypeCode.Color2; }
        }

        public override string FileNameImageTypeComponent
        {
            // Shares "AtpRatioImage" with the corrected type as its file-name component.
            get { return "AtpRatioImage"; }
        }

        public override ImageFileTypeCode FileTypeOnDisk
        {
            get { return ImageFileTypeCode.TiffGray16; }
        }

        public override bool IsMask
        {
            get { return false; }
        }

        public override IEnumerable<JobType> JobTypes
        {
            get { yield return JobTypeCode.Atp.ToJobType(); }
        }

        public override JobImageTypeCode TypeCode
        {
            get { return JobImageTypeCode.AtpRatioImage; }
        }

        public override string UserPrefPrefix
        {
            get { return "ATP Ratio"; }
        }

        public override bool IsSinglePlaneAcq
        {
            get { return true; }
        }

        public DvColorChannelTypeCode ColorChannelTypeCode
        {
            get { return DvColorChannelTypeCode.Ratio; }
        }

        public bool SupportsUnmix
        {
            get { return false; }
        }

        public ColorMapCode ColorMap(IncuCyteUserPreferences userPrefs)
        {
            return ColorMapCode.ColorManifest2_8;
        }

        public override bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager, AcquisitionType at)
        {
            // Goes into the plain color list, matching GetConfigListForType below.
            return manager.ColorConfigList.AddIfAbsent(this);
        }

        public Dv1DHistogramRequestSpec Create1DHistogramRequestSpec(int vesselID, int jobID, ScanDateTime scanDateTime, DvDataRequestType dataRequestType)
        {
            return new Dv1DRatioHistogramRequestSpec(vesselID, jobID, scanDateTime, JobImageTypeCode.AtpRatioImage, dataRequestType);
        }

        public TempDvColorHistogramSpecPlaceHolder CreateHistogramSpec(int colorChannelCount, DvEngineColorChannelConfigList dvEngineColorChannelConfigList)
        {
            // Has no partner channels, so its one-dimensional histogram stands alone.
            return new TempDvColorHistogramSpecPlaceHolder()
            {
                HistogramMode = DvColorHistogramModeCode.OneDim,
                PartnerChannelIDs = new List<uint>()
            };
        }

        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i)
        {
            return new Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Atp.AtpRatioImage(factory.Services, i);
        }
        public string FormatColorMouseOver(Cube cube, AcquisitionType at, DvObjectToolTipInfo tts, int ttChannelID, bool isCalTest)
        {
            // A color raw value of 65535 (ushort.MaxValue) means background and gets a fixed
            // label.
            if (tts.GetColorRawValue(ttChannelID) == ushort.MaxValue)
                return "  Background";

            float value = tts.GetColorTooltip(ttChannelID);

            // For example, a value of 0.5 shows as "ATP Ratio Image", a newline and "  Pixel
            // Intensity: 0.500".
            return "{1}{2}  Pixel Intensity: {0:0.000}".FormatSafe(value, FriendlyName, Environment.NewLine);
        }

        public float GetAutoScaleMin(IncuCyteUserPreferences prefs)
        {
            // Uses the scaled thresholds even though this type is not scaled.
            return prefs.AutoScaleLowerThresholdScaled;
        }

        public float GetAutoScaleMax(IncuCyteUserPreferences prefs)
        {
            return prefs.AutoScaleUpperThresholdScaled;
        }


        public override int GetPassingObjectCount(JobTaskResult taskResult)
        {
            throw new AtpNotImplementedException();
        }

        /// <summary>
        /// The interface method forwards to the CreateImageRequestSpec the class inherits; the
        /// explicit member isn't visible by simple name, so this call does not recurse.
        /// </summary>
        DvImageRequestSpec IDvColorImageImageType.CreateImageRequestSpec(DvSourceDataSpec dataSpec, ImageStackIdentifier imageStackIdentifier, int jobID, DvDataRequestType dataRequestType)
        {
            return CreateImageRequestSpec(dataSpec, imageStackIdentifier, jobID, dataRequestType);
        }

        public override IDvBlendControl CreateDvBlendingControl(IDvBlendControlFactory factory, ProcDef pdef, bool isSectorVesselType, JobImageType imageType)
        {
            // The `as` cast gives null when the passed image type is not the corrected ratio type,
            // and that null goes on to the corrected control.
            AtpRatioCorrectedImageType ijType = (imageType as AtpRatioCorrectedImageType);
            // Sector vessel types get a plain ratio control and ignore the corrected type.
            if(isSectorVesselType) {
                return factory.CreateRatioControl(this); }
            // All other vessels get a control that pairs this image with the corrected one.
            return factory.CreateCorrectedRatioControl(this ,ijType);
        }


        public override IDvEngineChannelConfigList GetConfigListForType(DvEngineChannelConfigManager manager)
        {
            return manager.ColorConfigList;
        }

        protected override Fi16ImageList GetBackgroundDataFromResultInternal(JobTaskResult result, JobType jt, ProcDef pdef)
        {
            // No background images exist for this type; the caller gets an empty list.
            return new Fi16ImageList();
        }

        public Task<DvColorMetadata> FetchColorMetaData(DvDataFetcher fetcher, DvColorMetaDataRequestSpec spec, JobTaskResult tresult )
        {
            AtpTaskResult tres = tresult as AtpTaskResult;
            // A non-ATP result gives null rather than a task.
            if( tres == null )
                return null;

            // The metadata is built on a thread-pool task from the result captured here.
            return Task.Run( () => { return new DvColorMetadata()
            {
                Bias = tres.ChannelTaskResults.Color.AtpRatioBias,
                NoiseStd = tres.ChannelTaskResults.Color.AtpRatioNoiseStd,
                Scale = tres.ChannelTaskResults.Color.AtpRatioScale
            }; } );
        }

        public override void GetDataFromResult(JobTaskResult result,
                                               JobType jobType,
                                               Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef procDef,
                                               ConcurrentDictionary<JobImageType, byte[]> preProcData,
                                               ConcurrentDictionary<JobImageType, byte[]> raitoImageData,
                                               ConcurrentDictionary<JobImageType, byte[]> brightFieldImprovedData,
                                               out byte[] data)
        {
            // Uses the cached bytes for this type if present. Otherwise it compiles them and
            // stores them for later calls with the same dictionary.
            if (!raitoImageData.TryGetValue(this, out data))
            {
                var ratioData = GetRatioDataFromResult(result, jobType, procDef);

                data = MultiDirectoryTiffHandler.CompileToByteArrayTiff(ratioData, null);

                // On a concurrent race, the first stored entry wins, but this call returns its own
                // compiled bytes.
                raitoImageData.TryAdd(this, data);
            }
        }

        private Fi16ImageList GetRatioDataFromResult(JobTaskResult result, JobType jobType, Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef procDef)
        {
            AtpTaskResult r = result as AtpTaskResult;
            if (r == null)
                return null;

            Fi16ImageList preProcImages = r.ChannelTaskResults.Color.PreProcessedImages;

            // The flip is tracked per image type on the result, so repeat calls for this type
            // don't undo it.
            if (!result.IsImageTypeFlipped(this))
            {
                foreach (Fi16Gray im in preProcImages)
                {
                    im.FlipVertical();
                }
                result.AddFlippedImageType(this);
            }

            return preProcImages;
        }

        public DvColorMetaDataRequestSpec CreateColorMetaDataRequestSpec(uint channelID, ScanVessel scanVessel, int? jobID)
        {
            // jobID must have a value; `.Value` on a null nullable throws
            // InvalidOperationException.
            return new DvRatioImageMetaDataRequestSpec(channelID, scanVessel, this, jobID.Value);
        }
    }
}
