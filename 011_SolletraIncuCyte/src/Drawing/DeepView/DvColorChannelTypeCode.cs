namespace Solletra.IncuCyte.Drawing.DeepView {
  // This and DvHistogramModeCode need to match DV_FLR_COLOR_TYPE and DV_COLOR_HISTOGRAM drmui_mgr.h

  public enum DvColorChannelTypeCode {
    /// <summary>
    /// Values start at 1 and must stay equal to the native definitions named in the comment above.
    /// </summary>
    FLRStandard = 0x01,
    FLRNoLimits = 0x02,
    Ratio = 0x03
  }
}
