namespace Solletra.IncuCyte.Drawing.DeepView.Controls {
  /// <summary>
  /// These are the control groups for processing of Analyzed Result blending.
  /// </summary>
  public enum DvBlendControlGroup {
    /// <summary>
    /// Explicit values; PrimaryGroup is zero, so it is the default value of the enum.
    /// </summary>
    PrimaryGroup = 0,

    ImageChannels = 1, // Base images, phase and color; foreground and background
    ChannelMasks = 2, // Mask image from segmentation masks or harvesting masks
    OverlapMasks = 3, // Mask image from segmentation overlap
    KeepoutMasks = 4, // Mask image from segmentation keepouts
    Unmixing = 5, // Source image, processed by unmixing, but not re-scaled as grayscale
    /// <summary>
    /// No inline comment, unlike the other groups; its value is 6.
    /// </summary>
    WoundMasks = 6
  };
}
