/*
 * Codes start at 1 and must match the native histogram constants.
 */
namespace Solletra.IncuCyte.Drawing.DeepView {
  public enum DvColorHistogramModeCode {
    OneDim = 0x01,
    TwoDimC1 = 0x02,
    TwoDimC2 = 0x03
  }
}
