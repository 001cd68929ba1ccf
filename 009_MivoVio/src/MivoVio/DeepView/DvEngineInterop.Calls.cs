/*
 * Forwards display requests to a native DeepView engine and routes the engine's answers back to a
 * managed tender. The constructor first wraps the managed tender in a native tender handle and
 * then builds the engine on that handle. Both handles are resolved again through the Engine and
 * Tender properties on every call, and _this_delete frees them together. Autoscale and mouseover
 * requests come in here, and their results go out through the tender's Set calls. Source images,
 * histograms and other metadata are pushed in through the Set and Note...Unavailable calls and
 * stored in the engine, with null standing for data that could not be fetched.
 */
using System.Collections.Generic;
using System.Drawing;
using Solletra.Drawing;
using Solletra.IncuCyte.Drawing.DeepView;
using SolletraLib.DeepView;

namespace MivoVio.DeepView
{
    /// <summary>
    /// The engine calls: the wrapper keeps the native tender (a handle to the managed tender) and the
    /// native engine, and hands each call on to the engine. Data the engine fetched comes back through
    /// the Set calls, fetches that could not be answered through the Note...Unavailable calls.
    /// </summary>
    public partial class DvEngineInterop
    {
        /// <summary>
        /// The tender handle must exist before the engine is created, because the engine receives
        /// it at construction. Swapping these two lines would hand the engine the field's default
        /// value instead.
        /// </summary>
        public unsafe DvEngineInterop(DvVesselDescription desc, DvResourceLimits limits, IDvTender tender)
        {
            _tender = DeepViewEngine.CreateTender(tender);
            _engine = DeepViewEngine.Create(desc, limits, _tender);
        }

        /// <summary>
        /// The engine is resolved from _engine on every access and nothing is cached, so every
        /// forwarding call below depends on _engine still being set.
        /// </summary>
        private unsafe DeepViewEngine Engine { get { return DeepViewEngine.Of(_engine); } }

        private unsafe IDvTender Tender { get { return DeepViewEngine.TenderOf(_tender); } }

        /// <summary>
        /// The engine is deleted before the tender it was created with, so it is gone before the
        /// object it may call back into. Both fields are then cleared so neither handle is reused.
        /// </summary>
        private unsafe void _this_delete()
        {
            DeepViewEngine.Delete(_engine);
            DeepViewEngine.DeleteTender(_tender);
            _engine = null;
            _tender = null;
        }

        public void Configure(DvBlendConfig blendConfig) { Engine.Configure(blendConfig); }

        /// <summary>
        /// Limits can be replaced at any time after construction; the constructor's limits are only
        /// the starting value.
        /// </summary>
        public void SetResourceLimits(DvResourceLimits limits) { Engine.Limits = limits; }

        public void WindDown() { Engine.WindDown(); }

        public void AddScan(DvScanDescription scanDesc) { Engine.AddScan(scanDesc); }

        public void SetViewList(IEnumerable<DvImageView> views) { Engine.SetViews(views); }

        /// <summary>
        /// This is the colour range for a whole scan, so the swell argument is null, whereas the
        /// overload below passes the swell of the swell scan. The range reaches the caller only
        /// through the callback, which hands it to the tender together with the original spec so
        /// the answer can be matched to its request.
        /// </summary>
        public void RequestAutoscaleRange(DvChannelScanSpec spec) { Engine.RequestAutoscaleRange(DvSource.Color, spec.ScanID.ScanID, null, spec.ChannelID, r => Tender.SetAutoscaleRange(spec, r)); }

        public void RequestAutoscaleRange(DvChannelSwellSpec spec) { Engine.RequestAutoscaleRange(DvSource.Color, spec.SwellScan.ScanID.ScanID, spec.SwellScan.Swell, spec.ChannelID, r => Tender.SetAutoscaleRange(spec, r)); }

        /// <summary>
        /// The Bs variants ask the same question of the background source and answer through
        /// SetBsAutoscaleRange, so the colour and background ranges for one spec arrive on
        /// different tender calls.
        /// </summary>
        public void RequestBsAutoscaleRange(DvChannelScanSpec spec) { Engine.RequestAutoscaleRange(DvSource.Background, spec.ScanID.ScanID, null, spec.ChannelID, r => Tender.SetBsAutoscaleRange(spec, r)); }

        public void RequestBsAutoscaleRange(DvChannelSwellSpec spec) { Engine.RequestAutoscaleRange(DvSource.Background, spec.SwellScan.ScanID.ScanID, spec.SwellScan.Swell, spec.ChannelID, r => Tender.SetBsAutoscaleRange(spec, r)); }

        /// <summary>A scaled (ratio) channel answers with the range of the colour channel it is scaled from.</summary>
        public void RequestScaledAutoscaleRange(DvChannelScanSpec spec) { Engine.RequestAutoscaleRange(DvSource.Color, spec.ScanID.ScanID, null, Engine.ScaledSource(spec.ChannelID), r => Tender.SetScaledAutoscaleRange(spec, r)); }

        /// <summary>
        /// This works like the scan overload, with the swell taken from the swell scan and the
        /// colour channel mapped through ScaledSource first.
        /// </summary>
        public void RequestScaledAutoscaleRange(DvChannelSwellSpec spec) { Engine.RequestAutoscaleRange(DvSource.Color, spec.SwellScan.ScanID.ScanID, spec.SwellScan.Swell, Engine.ScaledSource(spec.ChannelID), r => Tender.SetScaledAutoscaleRange(spec, r)); }

        /// <summary>
        /// Unlike the autoscale requests, the mouseover result is computed here and passed to the
        /// tender before this method returns.
        /// </summary>
        public void RequestMouseover(DvImageID imageID, PointF imagePointF) { Tender.SetMouseoverData(Engine.Mouseover(imageID, imagePointF)); }

        /// <summary>
        /// The blended data is returned directly rather than through the tender.
        /// </summary>
        public DvBlendedData GetBlendedImageData(DvImageView view) { return Engine.Blend(view); }

        public uint GetPyramidLevelForScale(float scale) { return Engine.PyramidLevelForScale(scale); }

        /// <summary>
        /// Each Set/Note pair feeds one source kind into the same SetSource call, and the Note form
        /// passes null, which is how the engine learns that a fetch failed. Pixel types differ by
        /// kind: 8-bit for phase and mask, 16-bit for colour and background, and 32-bit for labels.
        /// </summary>
        public void SetPhaseSourceData(DvSourceDataSpec dataSpec, ILockingImage8uC1Data data) { Engine.SetSource(DvSource.Phase, dataSpec, data); }

        public void NotePhaseSourceDataUnavailable(DvSourceDataSpec dataSpec) { Engine.SetSource(DvSource.Phase, dataSpec, null); }

        public void SetColorSourceData(DvSourceDataSpec dataSpec, ILockingImage16uC1Data data) { Engine.SetSource(DvSource.Color, dataSpec, data); }

        public void NoteColorSourceDataUnavailable(DvSourceDataSpec dataSpec) { Engine.SetSource(DvSource.Color, dataSpec, null); }

        public void SetColorBackgroundData(DvSourceDataSpec dataSpec, ILockingImage16uC1Data data) { Engine.SetSource(DvSource.Background, dataSpec, data); }

        public void NoteColorBackgroundDataUnavailable(DvSourceDataSpec dataSpec) { Engine.SetSource(DvSource.Background, dataSpec, null); }

        public void SetLabeledSourceData(DvSourceDataSpec dataSpec, ILockingImage32uC1Data data) { Engine.SetSource(DvSource.Labeled, dataSpec, data); }

        public void NoteLabeledSourceDataUnavailable(DvSourceDataSpec dataSpec) { Engine.SetSource(DvSource.Labeled, dataSpec, null); }

        public void SetMaskSourceData(DvSourceDataSpec dataSpec, ILockingImage8uC1Data data) { Engine.SetSource(DvSource.Mask, dataSpec, data); }

        public void NoteMaskSourceDataUnavailable(DvSourceDataSpec dataSpec) { Engine.SetSource(DvSource.Mask, dataSpec, null); }

        // Metadata, histograms and counts are kept by name and key (unavailable ones as null); the
        // colour metadata calibrates the mouseover values.
        public void SetColorMetadata(DvChannelScanSpec spec, DvColorMetadata metaData) { Engine.SetMetadata("ColorMetadata", spec, metaData); }

        /// <summary>
        /// Each Set call and its Note partner share one key string. Changing one without the other
        /// would store the null under a different entry.
        /// </summary>
        public void NoteColorMetadataUnavailable(DvChannelScanSpec spec) { Engine.SetMetadata("ColorMetadata", spec, null); }

        /// <summary>
        /// Histograms arrive as locked byte arrays in 1D, 2D and 3D shapes, each per vessel or per
        /// swell, plus the 1D Bs forms, and each shape has its own key.
        /// </summary>
        public void Set3DVesselColorHistogram(DvChannelScanSpec spec, LockingByteArray histData) { Engine.SetMetadata("3DVessel", spec, histData); }

        public void Note3DVesselColorHistogramUnavailable(DvChannelScanSpec spec) { Engine.SetMetadata("3DVessel", spec, null); }

        public void Set3DSwellColorHistograms(DvChannelScanSpec spec, LockingByteArray histData) { Engine.SetMetadata("3DSwell", spec, histData); }

        public void Note3DSwellColorHistogramsUnavailable(DvChannelScanSpec spec) { Engine.SetMetadata("3DSwell", spec, null); }

        public void Set2DVesselColorHistogram(DvChannelScanSpec spec, LockingByteArray histData) { Engine.SetMetadata("2DVessel", spec, histData); }

        public void Note2DVesselColorHistogramUnavailable(DvChannelScanSpec spec) { Engine.SetMetadata("2DVessel", spec, null); }

        public void Set2DSwellColorHistograms(DvChannelScanSpec spec, LockingByteArray histData) { Engine.SetMetadata("2DSwell", spec, histData); }

        public void Note2DSwellColorHistogramsUnavailable(DvChannelScanSpec spec) { Engine.SetMetadata("2DSwell", spec, null); }

        public void Set1DVesselColorHistogram(DvChannelScanSpec spec, LockingByteArray histData) { Engine.SetMetadata("1DVessel", spec, histData); }

        public void Note1DVesselColorHistogramUnavailable(DvChannelScanSpec spec) { Engine.SetMetadata("1DVessel", spec, null); }

        public void Set1DSwellColorHistograms(DvChannelScanSpec spec, LockingByteArray histData) { Engine.SetMetadata("1DSwell", spec, histData); }

        public void Note1DSwellColorHistogramsUnavailable(DvChannelScanSpec spec) { Engine.SetMetadata("1DSwell", spec, null); }

        public void Set1DVesselBsColorHistogram(DvChannelScanSpec spec, LockingByteArray histData) { Engine.SetMetadata("1DVesselBs", spec, histData); }

        public void Note1DVesselBsColorHistogramUnavailable(DvChannelScanSpec spec) { Engine.SetMetadata("1DVesselBs", spec, null); }

        public void Set1DSwellBsColorHistograms(DvChannelScanSpec spec, LockingByteArray histData) { Engine.SetMetadata("1DSwellBs", spec, histData); }

        public void Note1DSwellBsColorHistogramsUnavailable(DvChannelScanSpec spec) { Engine.SetMetadata("1DSwellBs", spec, null); }

        /// <summary>
        /// NPassing and Median are keyed by a source image spec rather than a channel spec, so they
        /// are stored per image.
        /// </summary>
        public void SetNPassing(DvSourceImageSpec imageSpec, uint nPassing) { Engine.SetMetadata("NPassing", imageSpec, nPassing); }

        public void NoteNPassingUnavailable(DvSourceImageSpec imageSpec) { Engine.SetMetadata("NPassing", imageSpec, null); }

        /// <summary>
        /// Scaled colour metadata is the only entry keyed by a swell spec rather than a scan spec.
        /// </summary>
        public void setScaledColorMetadata(DvChannelSwellSpec swellSpec, DvScaledColorMetadata metaData) { Engine.SetMetadata("ScaledColorMetadata", swellSpec, metaData); }

        public void noteScaledColorMetadataUnavailable(DvChannelSwellSpec swellSpec) { Engine.SetMetadata("ScaledColorMetadata", swellSpec, null); }

        public void SetMedian(DvSourceImageSpec imageSpec, float median) { Engine.SetMetadata("Median", imageSpec, median); }

        public void NoteMedianUnavailable(DvSourceImageSpec imageSpec) { Engine.SetMetadata("Median", imageSpec, null); }
    }
}
