using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds
{
  /// <summary>
  /// This class is about info from the source scan only. But there's a lot of info, so
  /// we store a reference to the source image info as well.
  /// </summary>
  public class BackgroundImageInfo
  {
    /// <summary>
    /// Size comes from the first image only, so every image in the set is taken to share its
    /// dimensions. The file type follows the save format.
    /// </summary>
    public static BackgroundImageInfo CreateBackgroundImageInfo(Fi16GrayAndSaveFormat i, ScanVesselImageInfo info)
    {
      Fi16Gray first = i.Images.First();
      SnAssert.NotNull(first);
      ImageSizePixels size = new ImageSizePixels(first.Width, first.Height);
      ImageFileTypeCode code = IcImageFileType.FromSaveFormat(i.SaveFormat);

      return new BackgroundImageInfo(size, code, info);
    }

    public BackgroundImageInfo(ImageSizePixels aSize, ImageFileTypeCode aFileType, ScanVesselImageInfo aSourceInfo)
    {
      SnAssert.NotNull(aSize, aFileType, aSourceInfo);
      Size = aSize;
      FileType = aFileType;
      SourceInfo = aSourceInfo;
    }

    /// <summary>
    /// Rebuilds from serialized state. Every member of the state must be non-null to pass the
    /// assert in the main constructor.
    /// </summary>
    public BackgroundImageInfo(BackgroundImageInfoState aState)
      : this(new ImageSizePixels(aState.Size), aState.FileType, new ScanVesselImageInfo(aState.SourceInfo))
    {
    }

    public ImageSizePixels Size { get; private set; }

    public ImageFileTypeCode FileType { get; private set; }

    public ScanVesselImageInfo SourceInfo { get; private set; }
  }
}
