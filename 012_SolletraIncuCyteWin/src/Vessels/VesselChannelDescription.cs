/*
 * Fills three labels from one call: the channel name, an image-size line, and an acquisition-time
 * line that is hidden when no time is given.
 */
namespace Solletra.IncuCyte.Win.Vessels
{
  using Solletra.IncuCyte.Models.Domain.Images;
  using Solletra.Win;
  using System;

  public partial class VesselChannelDescription : Controls.IcControlBase
  {
    public VesselChannelDescription()
    {
    }

    public void SetChannelProperties(string channelName, ImageSize imageSize, string acquisitionTime)
    {
      _channelSimpleLabelItem.Text = channelName;
      // Microns per pixel is rounded to two places, halves away from zero; e.g. 1408, 1040 and
      // 1.2345 give "1408 x 1040 @ 1.23 µm/pixel".
      _specsSimpleLabelItem.Text = string.Format("{0} x {1} @ {2} {3}", imageSize.Size_pixels.Width, imageSize.Size_pixels.Height, Math.Round(imageSize.MicronsPerPixel, 2, MidpointRounding.AwayFromZero), "µm/pixel");

      // Null or empty hides the time label and returns, so its earlier text stays as it was.
      if (string.IsNullOrEmpty(acquisitionTime))
      {
        _acquisitionTimeSimpleLabelItem.SetVisible(false);
        return;
      }
      _acquisitionTimeSimpleLabelItem.Text = "Acquisition Time:  " + acquisitionTime + " ms";
    }
  }
}
