/*
 * Holds BackgroundImageInfo's size, file type and source info as public state fields, and
 * BackgroundImageInfo can be rebuilt from it.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds
{
  public class BackgroundImageInfoState
  {
    public ImageSizePixelsState Size;

    public ImageFileTypeCode FileType;

    public ScanVesselImageInfoState SourceInfo;

    /// <summary>
    /// Left empty for serializers that fill the public fields afterward.
    /// </summary>
    public BackgroundImageInfoState()
    {
    }

    public BackgroundImageInfoState(ImageSizePixelsState aSize, ImageFileTypeCode aFileType, ScanVesselImageInfoState aSourceInfo)
    {
      // The full constructor requires all three values to be non-null.
      SnAssert.NotNull(aSize, aFileType, aSourceInfo);
      Size = aSize;
      FileType = aFileType;
      SourceInfo = aSourceInfo;
    }
  }
}
