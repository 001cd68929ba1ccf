namespace Solletra.IncuCyte.Drawing.DeepView {
  using System.Collections.Generic;

  /// <summary>
  /// DV intermediary callbacks for IcUnmanagedDeepViewEngine
  /// </summary>
  public interface IDvTender {
    // These are fetch() calls - the requested information is expected to be returned later via
    // callbacks.

    void FetchPhaseSourceData(List<DvSourceDataSpec> dataSpecs);
    /// <summary>
    /// Each fetch must be answered later by the matching Set or Note...Unavailable call on
    /// IDvEngine.
    /// </summary>
    void FetchColorSourceData(List<DvSourceDataSpec> dataSpecs);
    void FetchColorBackgroundData(List<DvSourceDataSpec> dataSpecs);
    void FetchLabeledSourceData(List<DvSourceDataSpec> dataSpecs);
    void FetchMaskSourceData(List<DvSourceDataSpec> dataSpecs);
    void FetchColorMetadata(DvChannelScanSpec channelScanSpec);
    void Fetch3DVesselColorHistogram(DvChannelScanSpec channelScanSpec);
    void Fetch3DSwellColorHistograms(DvChannelScanSpec channelScanSpec);
    void Fetch2DVesselColorHistogram(DvChannelScanSpec channelScanSpec);
    void Fetch2DSwellColorHistograms(DvChannelScanSpec channelScanSpec);
    void Fetch1DVesselColorHistogram(DvChannelScanSpec channelScanSpec);
    void Fetch1DSwellColorHistograms(DvChannelScanSpec channelScanSpec);
    void Fetch1DVesselBsColorHistogram(DvChannelScanSpec channelScanSpec);
    void Fetch1DSwellBsColorHistograms(DvChannelScanSpec channelScanSpec);
    void FetchNPassing(DvSourceImageSpec imageSpec);
    void FetchMedian(DvSourceImageSpec imageSpec);
    /// <summary>
    /// Answered by IDvEngine.setScaledColorMetadata or noteScaledColorMetadataUnavailable.
    /// </summary>
    void FetchScaledColorMetadata(DvChannelSwellSpec swellSpec);

    // These are note() calls advisories that the client doesn't usually need to act on.
    // They can be left unimplemented if there's nothing needed.

    void NoteBlendedDataAvailability(DvImageView view);
    /// <summary>
    /// Engine errors arrive as a message string rather than as a thrown exception.
    /// </summary>
    void NoteException(string message);

    // These are the bilateral stuff when the engine need to set some parameters,
    // often in response to a fetch or note call.

    void SetAutoscaleRange(DvChannelScanSpec channelScanSpec, DvColorRange range);
    /// <summary>
    /// Swell-scoped counterpart of the scan-scoped range call above; the Bs and Scaled pairs below
    /// follow the same split.
    /// </summary>
    void SetAutoscaleRange(DvChannelSwellSpec channelSwellSpec, DvColorRange range);
    void SetBsAutoscaleRange(DvChannelScanSpec channelScanSpec, DvColorRange range);
    void SetBsAutoscaleRange(DvChannelSwellSpec channelSwellSpec, DvColorRange range);
    void SetScaledAutoscaleRange(DvChannelScanSpec channelScanSpec, DvColorRange range);
    void SetScaledAutoscaleRange(DvChannelSwellSpec channelSwellSpec, DvColorRange range);
    /// <summary>
    /// Answer to IDvEngine.RequestMouseover.
    /// </summary>
    void SetMouseoverData(DvMouseover mouseoverData);
  }
}
