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
    WoundMasks = 6,

    // The groups of the desktop program's blend controls: the same groups under their names there,
    // and the sections and placements its blending panel adds. The blending panel places each
    // control by group: the image channels' controls (phase, colour, processed and corrected
    // images) inside the image-channels element, the overlay and keep-out controls inside the
    // mask set, and the element controls themselves (autoscale, mask set, unmixing) at its root.
    ColorImage = ImageChannels,
    Masks = ChannelMasks,
    Overlays = ChannelMasks,
    Keepout = ChannelMasks,
    Image = 7, // placed directly in the blending panel
    Hidden = 8,
    Ignored = Image,
    PhaseAndFluorescence = ImageChannels,
    Color = ImageChannels,
    ProcessedImage = ImageChannels,
    Ungrouped = Image,
    MaskSet = Image,
    Workflow = ImageChannels,
    PhaseAlysMasks = 16, // the mask panel's sections
    FluorAlysMasks = 17,
    FluorParticleMasks = 18
  };
}
