using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.Loading
{
  /// <summary>
  /// Payload where the image should come from somewhere else (faster)
  /// </summary>
  public class BackgroundImagePayloadLite
  {
    /// <summary>
    /// Carries only metadata. The receiver gets the pixels from somewhere else.
    /// </summary>
    public BackgroundImageInfoState ImageInfo;
  }

  /// <summary>
  /// Full payload
  /// </summary>
  public class BackgroundImagePayload : BackgroundImagePayloadLite
  {
    public byte[] ImageBytes;
  }
}
