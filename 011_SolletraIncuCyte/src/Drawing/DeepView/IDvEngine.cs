/*
 * Drives a DeepView blending engine: it is configured with a blend setup and resource limits,
 * given scans and the views to render, and then read for blended image data, autoscale ranges and
 * mouseover values. Pixel data, masks, colour metadata, histograms, pass counts and medians are
 * pushed in through Set methods, each with a matching Note...Unavailable for data that cannot be
 * supplied. These pairs match the Fetch calls on IDvTender, and the Request calls match the
 * tender's Set callbacks, so answers travel back through the tender given to
 * IDvEngineFactory.Create.
 */
namespace Solletra.IncuCyte.Drawing.DeepView {
  using System;
  using System.Collections.Generic;
  using System.Drawing;

  using Solletra.Drawing;

  public interface IDvEngine : IDisposable {
    void Configure(DvBlendConfig blendConfig);
    void SetResourceLimits(DvResourceLimits limits);
    void WindDown();
    void AddScan(DvScanDescription scanDesc);
    void SetViewList(IEnumerable<DvImageView> views);
    /// <summary>
    /// These return nothing: the range comes back through the tender's matching
    /// Set...AutoscaleRange, for a whole scan or a swell.
    /// </summary>
    void RequestAutoscaleRange(DvChannelScanSpec channelScanSpec);
    void RequestAutoscaleRange(DvChannelSwellSpec channelSwellSpec);
    void RequestBsAutoscaleRange(DvChannelScanSpec channelScanSpec);
    void RequestBsAutoscaleRange(DvChannelSwellSpec channelSwellSpec);
    void RequestScaledAutoscaleRange(DvChannelScanSpec channelScanSpec);
    void RequestScaledAutoscaleRange(DvChannelSwellSpec channelSwellSpec);
    /// <summary>
    /// The result arrives through IDvTender.SetMouseoverData.
    /// </summary>
    void RequestMouseover(DvImageID imageID, PointF imagePointF);
    DvBlendedData GetBlendedImageData(DvImageView view);
    /// <summary>
    /// Maps a display scale to an unsigned pyramid level.
    /// </summary>
    uint GetPyramidLevelForScale(float scale);

    // This is, of course, a carefully hand-crafted set of DvSourceData update calls.
    void SetPhaseSourceData(DvSourceDataSpec dataSpec, ILockingImage8uC1Data data);
    /// <summary>
    /// Calling this instead of SetPhaseSourceData answers FetchPhaseSourceData when that spec has
    /// no data.
    /// </summary>
    void NotePhaseSourceDataUnavailable(DvSourceDataSpec dataSpec);

    void SetColorSourceData(DvSourceDataSpec dataSpec, ILockingImage16uC1Data data);
    void NoteColorSourceDataUnavailable(DvSourceDataSpec dataSpec);

    void SetColorBackgroundData(DvSourceDataSpec dataSpec, ILockingImage16uC1Data data);
    void NoteColorBackgroundDataUnavailable(DvSourceDataSpec dataSpec);

    void SetLabeledSourceData(DvSourceDataSpec dataSpec, ILockingImage32uC1Data data);
    void NoteLabeledSourceDataUnavailable(DvSourceDataSpec dataSpec);

    void SetMaskSourceData(DvSourceDataSpec dataSpec, ILockingImage8uC1Data data);
    void NoteMaskSourceDataUnavailable(DvSourceDataSpec dataSpec);

    void SetColorMetadata(DvChannelScanSpec channelScanSpec, DvColorMetadata metaData);
    void NoteColorMetadataUnavailable(DvChannelScanSpec channelScanSpec);

    /// <summary>
    /// Every histogram setter takes a LockingByteArray; Vessel setters take one histogram per scan
    /// spec, and Swell setters take a set of them.
    /// </summary>
    void Set3DVesselColorHistogram(DvChannelScanSpec channelScanSpec, LockingByteArray histData);
    void Note3DVesselColorHistogramUnavailable(DvChannelScanSpec channelScanSpec);

    void Set3DSwellColorHistograms(DvChannelScanSpec channelScanSpec, LockingByteArray histData);
    void Note3DSwellColorHistogramsUnavailable(DvChannelScanSpec channelScanSpec);

    void Set2DVesselColorHistogram(DvChannelScanSpec channelScanSpec, LockingByteArray histData);
    void Note2DVesselColorHistogramUnavailable(DvChannelScanSpec channelScanSpec);

    void Set2DSwellColorHistograms(DvChannelScanSpec channelScanSpec, LockingByteArray histData);
    void Note2DSwellColorHistogramsUnavailable(DvChannelScanSpec channelScanSpec);

    void Set1DVesselColorHistogram(DvChannelScanSpec channelScanSpec, LockingByteArray histData);
    void Note1DVesselColorHistogramUnavailable(DvChannelScanSpec channelScanSpec);

    void Set1DSwellColorHistograms(DvChannelScanSpec channelScanSpec, LockingByteArray histData);
    void Note1DSwellColorHistogramsUnavailable(DvChannelScanSpec channelScanSpec);

    void Set1DVesselBsColorHistogram(DvChannelScanSpec channelScanSpec, LockingByteArray histData);
    void Note1DVesselBsColorHistogramUnavailable(DvChannelScanSpec channelScanSpec);

    void Set1DSwellBsColorHistograms(DvChannelScanSpec channelScanSpec, LockingByteArray histData);
    void Note1DSwellBsColorHistogramsUnavailable(DvChannelScanSpec channelScanSpec);

    /// <summary>
    /// Keyed by a DvSourceImageSpec rather than a channel spec, like SetMedian below.
    /// </summary>
    void SetNPassing(DvSourceImageSpec imageSpec, uint nPassing);
    void NoteNPassingUnavailable(DvSourceImageSpec imageSpec);

    void setScaledColorMetadata(DvChannelSwellSpec swellSpec, DvScaledColorMetadata metaData);
    void noteScaledColorMetadataUnavailable(DvChannelSwellSpec swellSpec);

    void SetMedian(DvSourceImageSpec imageSpec, float median);
    void NoteMedianUnavailable(DvSourceImageSpec imageSpec);
  }
}
