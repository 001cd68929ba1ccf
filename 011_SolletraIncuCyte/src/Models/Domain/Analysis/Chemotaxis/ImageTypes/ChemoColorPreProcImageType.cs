/*
 * Abstract base for chemotaxis pre-processed color images, tying the grey job image type to
 * histogram display and color-channel viewing. Most color properties are derived from
 * MySourceImageTypeCode, which each subclass supplies, so a subclass mainly chooses its source
 * scan image and its result data. Image bytes are built once per image type from the subclass's
 * background data, compiled into a multi-page TIFF and cached in a shared concurrent dictionary.
 * Unmixing is not supported, histograms are always one-dimensional, and auto-scale limits come
 * from the user's improved thresholds.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes
{
    public abstract class ChemoColorPreProcImageType : ChemoGrayImageType,
        IHistogramImageType, IDvColorImageImageType
    {
        public abstract string TopOrBottom { get; }
        public abstract string FormatColorMouseOver(Cube cube, AcquisitionType at, DvObjectToolTipInfo tts,
            int ttChannelID, bool isCalTest);
        public abstract IEnumerable<uint> GetSwellHistogramFromResult(JobTaskResult result);

        /// <summary>
        /// Hides the base static with a value computed from the mutable static SaveFormat below, so
        /// reassigning SaveFormat changes what this returns on the next read.
        /// </summary>
        public new static ImageFileTypeCode SaveFileType => IcImageFileType.FromSaveFormat(SaveFormat);

        /// <summary>
        /// Narrows the base list to ChemotaxisTopBot only, so these types do not report
        /// ChemotaxisTop jobs.
        /// </summary>
        public override IEnumerable<JobType> JobTypes
        {
            get
            {
                yield return JobTypeCode.ChemotaxisTopBot.ToJobType();
            }
        }

        #region IHistogramImageType
        public bool IsScaledImageType => false;
        public bool SupportsUnmix => false;
        /// <summary>
        /// Example: with MySourceImageTypeCode ChemoColor1Bottom, the code maps to its color image
        /// type code and then to that color image type, whose ChannelType is returned; this is
        /// evaluated on each read.
        /// </summary>
        public ColorChannelType ChannelType => MySourceImageTypeCode.ToColorImageTypeCode().ToColorImageType().ChannelType;
        #endregion

        #region IDvColorImageImageType
        public ScanVesselColorImageTypeCode ColorTypeCode => MySourceImageTypeCode.ToColorImageTypeCode();

        public DvColorChannelTypeCode ColorChannelTypeCode => DvColorChannelTypeCode.FLRStandard;

        public ColorMapCode ColorMap(IncuCyteUserPreferences userPrefs)
            => userPrefs.GetColorMapCode(FriendlyName, ColorMapCode.Color);

        /// <summary>
        /// Registration goes into the manager's color config list; the acquisition type is not
        /// consulted.
        /// </summary>
        public override bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager,
            AcquisitionType at) => manager.ColorConfigList.AddIfAbsent(this);

        public override IDvEngineChannelConfigList GetConfigListForType(DvEngineChannelConfigManager manager)
            => manager.ColorConfigList;

        public static SaveFormat16BitGray SaveFormat = SaveFormat16BitGray.Tiff;

        /// <summary>
        /// Always one-dimensional with an empty partner list, whatever channel count or config list
        /// is passed.
        /// </summary>
        public TempDvColorHistogramSpecPlaceHolder
            CreateHistogramSpec(int colorChannelCount, DvEngineColorChannelConfigList dvEngineColorChannelConfigList)
            => new TempDvColorHistogramSpecPlaceHolder
            {
                HistogramMode = DvColorHistogramModeCode.OneDim,
                PartnerChannelIDs = new List<uint>()
            };

        /// <summary>
        /// Matches SupportsUnmix being false: every call throws NotSupportedException.
        /// </summary>
        public void UpdateUnmixing(DvColorChannelConfig colorConfig, Color1SpectralUnmixingCoefficient color1Unmix,
            Color2SpectralUnmixingCoefficient color2Unmix)
        {
            throw new System.NotSupportedException();
        }

        public void UpdateSpectralUnmixingValue(DvEngineColorChannelConfiguration config,
            IDisplaysUnmixValues unmixEditor)
        {
            throw new System.NotSupportedException();
        }

        public Dv1DHistogramRequestSpec Create1DHistogramRequestSpec(int vesselID, int jobID, ScanDateTime scanDateTime, DvDataRequestType dataRequestType)
            => new Dv1DPreProcHistogramRequestSpec(vesselID, jobID, scanDateTime, TypeCode, dataRequestType);

        public float GetAutoScaleMin(IncuCyteUserPreferences prefs)
            => prefs.AutoScaleLowerThresholdImproved;

        public float GetAutoScaleMax(IncuCyteUserPreferences prefs)
            => prefs.AutoScaleUpperThresholdImproved;

        /// <summary>
        /// Re-declared with new and forwarding every argument unchanged to the base, so behaviour
        /// matches the base method.
        /// </summary>
        new public DvImageRequestSpec CreateImageRequestSpec(DvSourceDataSpec dataSpec,
            ImageStackIdentifier imageStackIdentifier, int jobID,
            DvDataRequestType dataRequestType)
            => base.CreateImageRequestSpec(dataSpec, imageStackIdentifier, jobID,  dataRequestType);

        public Task<DvColorMetadata> FetchColorMetaData(DvDataFetcher fetcher,
            DvColorMetaDataRequestSpec spec, JobTaskResult result)
            => fetcher.DoFetchColorMetaData(spec);

        public override void GetDataFromResult(JobTaskResult result,
            JobType jobType,
            ProcDef procDef,
            ConcurrentDictionary<JobImageType, byte[]> preProcData,
            ConcurrentDictionary<JobImageType, byte[]> ratioImageData,
            ConcurrentDictionary<JobImageType, byte[]> brightFieldImprovedData,
            out byte[] data)
        {
            // A cached entry for this type wins: its bytes are returned and no TIFF is rebuilt.
            if (preProcData.TryGetValue(this, out data))
                return;

            var list = GetBackgroundDataFromResult(result, jobType, procDef);
            // The subclass's list (for example the Color1Bottom pre-processed images) is compiled
            // into a single TIFF byte array.
            data = MultiDirectoryTiffHandler.CompileToByteArrayTiff(list, null);
            // TryAdd keeps an existing entry if another caller stored one first, while this call
            // still returns the bytes it just built.
            preProcData.TryAdd(this, data);
        }

        public DvColorMetaDataRequestSpec
            CreateColorMetaDataRequestSpec(uint channelID, ScanVessel scanVessel, int? jobID)
            => new DvColorMetaDataRequestSpec(channelID, scanVessel, this, null);
        #endregion

    }
}
