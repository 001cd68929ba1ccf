/*
 * Describes the corrected ATP ratio image for ATP jobs. It is stored as a 16-bit grayscale TIFF,
 * registered in the scaled color channel list and drawn with a fixed color map. Its pixels come
 * from the color channel's preprocessed images in an ATP task result. Those images are flipped
 * vertically once per image type and result, compiled to TIFF bytes and cached under this type.
 * Histograms are requested under the uncorrected ratio image code. Normalization metadata comes
 * from control-well means computed per scan and well, so the per-result color metadata request is
 * not used for this type.
 */
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes
{
    public class AtpRatioCorrectedImageType : JobImageType, IDvColorImageImageType, IDvScaledColorImageType
    {
        public override string FriendlyName
        {
            get { return "Corrected ATP Ratio"; }
        }

        public ColorChannelType ChannelType
        {
            get { return Domain.Images.ColorImages.ChannelTypes.ColorChannelTypeCode.C2.ToColorChannelType(); }
        }

        public override DvBlendControlGroup ControlGroup
        {
            get { return DvBlendControlGroup.ImageChannels; }
        }

        public override bool IsColor
        {
            get { return true; }
        }

        public ColorMapCode ColorMap(IncuCyteUserPreferences userPrefs)
        {
            return ColorMapCode.ColorManifest2_8;
        }

        public ScanVesselColorImageTypeCode ColorTypeCode
        {
            get { return ScanVesselColorImageTypeCode.Color2; }
        }

        /// <summary>
        /// Same file-name component as the uncorrected ratio type, so files for both types are
        /// named with "AtpRatioImage".
        /// </summary>
        public override string FileNameImageTypeComponent
        {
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
            get { return JobImageTypeCode.AtpRatioCorrectedImage; }
        }

        public override string UserPrefPrefix
        {
            get { return "ATP Ratio Corrected"; }
        }

        public bool SupportsUnmix
        {
            get { return false; }
        }

        public override bool IsSinglePlaneAcq
        {
            get { return true; }
        }

        public DvColorChannelTypeCode ColorChannelTypeCode
        {
            get { return DvColorChannelTypeCode.Ratio; }
        }

        public bool IsScaledImageType
        {
            get { return true; }
        }

        /// <summary>
        /// Looks up the uncorrected ratio type by its code; the `as` cast gives null if that type
        /// does not implement IDvColorImageImageType.
        /// </summary>
        public IDvColorImageImageType PartnerImageType
        {
            get { return JobImageTypeCode.AtpRatioImage.ToJobImageType() as IDvColorImageImageType; }
        }

        /// <summary>
        /// Registers in the scaled color list. This must stay the same list that
        /// GetConfigListForType returns, or the type is added to one list and looked up in another.
        /// </summary>
        public override bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager, AcquisitionType at)
        {
            return manager.ScaledColorConfigList.AddIfAbsent(this);
        }

        /// <summary>
        /// Uses the AtpRatioImage code rather than this type's own code, so the histogram is built
        /// from the uncorrected ratio data.
        /// </summary>
        public Dv1DHistogramRequestSpec Create1DHistogramRequestSpec(int vesselID, int jobID, ScanDateTime scanDateTime, DvDataRequestType dataRequestType)
        {
            return new Dv1DRatioHistogramRequestSpec(vesselID, jobID, scanDateTime, JobImageTypeCode.AtpRatioImage, dataRequestType);
        }

        public TempDvColorHistogramSpecPlaceHolder CreateHistogramSpec(int colorChannelCount, DvEngineColorChannelConfigList dvEngineColorChannelConfigList)
        {
            // Partner channels are every configured channel whose image type equals this one. The
            // LINQ query is deferred, so it runs when PartnerChannelIDs is enumerated and sees the
            // list as it is then. Cast throws if any config is not a
            // DvEngineColorChannelConfiguration.
            IEnumerable<uint> partnerIds = dvEngineColorChannelConfigList.ChannelConfigs.Cast<DvEngineColorChannelConfiguration>().Where(c => c.ImageType.EqualTypes(this)).Select(c => (uint)c.ChannelID);
            return new TempDvColorHistogramSpecPlaceHolder() { HistogramMode = DvColorHistogramModeCode.OneDim, PartnerChannelIDs = partnerIds };
        }

        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i)
        {
            return new Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Atp.AtpRatioImage(factory.Services, i);
        }

        public string FormatColorMouseOver(Cube cube, AcquisitionType at, DvObjectToolTipInfo tts, int ttChannelID, bool isCalTest)
        {
            // A scaled raw value of ushort.MaxValue (65535) marks a background pixel, which gets a
            // fixed label instead of an intensity.
            if (tts.GetScaledRawValue(ttChannelID) == ushort.MaxValue)
                return "  Background";

            float value = tts.GetScaledTooltip(ttChannelID);

            // Builds the name, a newline, then the value to three decimals; for example, 1.23456
            // gives "Corrected ATP Ratio", a newline and "  Pixel Intensity: 1.235".
            return "{1}{2}  Pixel Intensity: {0:0.000}".FormatSafe(value, FriendlyName, Environment.NewLine);
        }

        /// <summary>
        /// Reads the scaled auto-scale thresholds from the user preferences, as the uncorrected
        /// ratio type does.
        /// </summary>
        public float GetAutoScaleMin(IncuCyteUserPreferences prefs)
        {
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
        /// An explicit interface implementation can't be called by its simple name, so this call
        /// goes to the CreateImageRequestSpec the class inherits.
        /// </summary>
        DvImageRequestSpec IDvColorImageImageType.CreateImageRequestSpec(DvSourceDataSpec dataSpec, ImageStackIdentifier imageStackIdentifier, int jobID, DvDataRequestType dataRequestType)
        {
            return CreateImageRequestSpec(dataSpec, imageStackIdentifier, jobID, dataRequestType);
        }
        
        public override IDvEngineChannelConfigList GetConfigListForType(DvEngineChannelConfigManager manager)
        {
            return manager.ScaledColorConfigList;
        }

        protected override Fi16ImageList GetBackgroundDataFromResultInternal(JobTaskResult result, JobType jt, ProcDef pdef)
        {
            // Returns an empty list, so this image type supplies no background images.
            return new Fi16ImageList();
        }

        public Task<DvColorMetadata> FetchColorMetaData(DvDataFetcher fetcher, DvColorMetaDataRequestSpec spec, JobTaskResult tresult )
        {
            AtpTaskResult tres = tresult as AtpTaskResult;
            // Returns null instead of a task when the result is not an ATP task result.
            if( tres == null )
                return null;

            // The values are read inside the task, from the task result object that was captured.
            return Task.Run( () => { return new DvColorMetadata()
            { 
                Bias = tres.ChannelTaskResults.Color.AtpRatioBias,
                NoiseStd = tres.ChannelTaskResults.Color.AtpRatioNoiseStd,
                Scale = tres.ChannelTaskResults.Color.AtpRatioScale
            }; } );
        }

        public override void GetDataFromResult(JobTaskResult result, JobType jobType, Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef procDef,
                                               ConcurrentDictionary<JobImageType, byte[]> preProcData,
                                               ConcurrentDictionary<JobImageType, byte[]> raitoImageData,
                                               ConcurrentDictionary<JobImageType, byte[]> brightFieldImprovedData ,
                                               out byte[] data)
        {
            // The dictionary caches TIFF bytes per image type, so each result builds this type's
            // bytes only once per shared dictionary.
            if (!raitoImageData.TryGetValue(this, out data))
            {
                var ratioData = GetRatioDataFromResult(result, jobType, procDef);

                data = MultiDirectoryTiffHandler.CompileToByteArrayTiff(ratioData, null);

                // If another thread added bytes first, TryAdd leaves that entry in place, and this
                // call still returns the bytes it compiled.
                raitoImageData.TryAdd(this, data);
            }
        }

        private Fi16ImageList GetRatioDataFromResult(JobTaskResult result, JobType jobType, Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef procDef)
        {
            AtpTaskResult r = result as AtpTaskResult;
            if (r == null)
                return null;

            Fi16ImageList preProcImages = r.ChannelTaskResults.Color.PreProcessedImages;

            // The flip is recorded on the result for this type, so a repeat call for this type on
            // the same result does not flip the images back.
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

        public DvScaledColorMetadata GetScaledColorMetaData(Job job, ScanDateTime sdt, Swell swell)
        {
            AtpJob j = job as AtpJob;
            // The scale is the reciprocal of the control-well mean for this scan and well. For
            // example, a mean of 4.0 gives a scale of 0.25. Because this is float division, a mean
            // of 0 gives infinity and does not throw.
            float s = 1.0f / CalculateAtpCorrectedRatioMetric.CalculateMeanOfAtpControlWells(j, sdt, swell, job.ScanPattern(sdt).ImagesPerSwell);
            return new DvScaledColorMetadata()
            {
                NormalizationBias = -1.0f,
                NormalizationScale = s
            };
        }

        public DvColorMetaDataRequestSpec CreateColorMetaDataRequestSpec(uint channelID, ScanVessel scanVessel, int? jobID)
        {
            // Always throws. Normalization for this type comes from GetScaledColorMetaData.
            throw new UnexpectedCaseException("this should not be called as the scaled color metadata is different");
        }
    }
}
