/*
 * Maps a source scan's file type to a generation: a fixed bundle of save formats and file type
 * codes for phase, color, AlysLabels, neurite mask and SwWound mask outputs. Two concrete
 * generations exist, one mixing Jpeg, Png and TIFF and one using TIFF throughout. Callers get them
 * through GetGenerationForScanVesselSource, which creates each generation on its first request and
 * returns that same instance afterward.
 */
using Solletra.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Images
{
  /// <summary>
  /// The generations of processing steps can be thought of 
  /// in some cases as preset configurations of image file formats.
  /// </summary>
  public abstract class IcImageFileFormatGeneration
  {
    /// <summary>
    /// Shared instances created on first use. The generations hold no fields, so one of each is
    /// enough.
    /// </summary>
    private static JpgPngIcImageFileFormatGeneration JpgPng;
    private static TiffIcImageFileFormatGeneration Tiff;

    public abstract SaveFormat8BitGray PhaseSaveFormat { get; }

    public abstract SaveFormat16BitGray ColorSaveFormat { get; }

    public abstract SaveFormat32BitLabeled AlysLabelsSaveFormat { get; }

    public abstract ImageFileTypeCode AlysLabelsFileType { get; }

    public abstract SaveFormat8BitGray NeuriteMaskSaveFormat { get; }

    public abstract ImageFileTypeCode NeuriteMaskFileType { get; }

    public abstract SaveFormat8BitGray SwWoundMaskSaveFormat { get; }

    public abstract ImageFileTypeCode SwWoundMaskFileType { get; }

    /// <summary>
    /// Chooses the generation from the source scan's file type. Jpeg and Png sources get the smaller
    /// Jpg/Png generation, and 8- and 16-bit TIFF sources get the TIFF one. Any other code throws
    /// UnexpectedCaseException.
    /// </summary>
    public static IcImageFileFormatGeneration GetGenerationForScanVesselSource(ImageFileTypeCode code)
    {
      // For example, a TiffGray16 source gets the TIFF generation, whose ColorSaveFormat is 16-bit
      // TIFF. A Png source gets the Jpg/Png generation, whose PhaseSaveFormat is Jpeg.
      switch (code)
      {
        case ImageFileTypeCode.Jpeg:
        case ImageFileTypeCode.Png:
          if (JpgPng == null)
          {
            JpgPng = new JpgPngIcImageFileFormatGeneration();
          }
          return JpgPng;

        case ImageFileTypeCode.TiffGray8:
        case ImageFileTypeCode.TiffGray16:
          if (Tiff == null)
          {
            Tiff = new TiffIcImageFileFormatGeneration();
          }
          return Tiff;

        default:
          throw new UnexpectedCaseException(code);
      }
    }
  }

  /// <summary>
  /// This is a generation that's smaller in file size.
  /// </summary>
  public class JpgPngIcImageFileFormatGeneration : IcImageFileFormatGeneration
  {
    /// <summary>
    /// Phase images are saved as Jpeg, while color images, AlysLabels and neurite masks use Png.
    /// </summary>
    public override SaveFormat8BitGray PhaseSaveFormat
    {
      get { return SaveFormat8BitGray.Jpeg; }
    }

    public override SaveFormat16BitGray ColorSaveFormat
    {
      get { return SaveFormat16BitGray.Png; }
    }

    public override SaveFormat32BitLabeled AlysLabelsSaveFormat
    {
      get { return SaveFormat32BitLabeled.Png; }
    }

    public override ImageFileTypeCode AlysLabelsFileType
    {
      get { return ImageFileTypeCode.Png; }
    }

    public override SaveFormat8BitGray NeuriteMaskSaveFormat
    {
      get { return SaveFormat8BitGray.Png; }
    }

    public override ImageFileTypeCode NeuriteMaskFileType
    {
      get { return ImageFileTypeCode.Png; }
    }

    /// <summary>
    /// In both generations the SwWound mask is 8-bit gray TIFF with the TiffGray8 code.
    /// </summary>
    public override SaveFormat8BitGray SwWoundMaskSaveFormat
    {
      get { return SaveFormat8BitGray.Tiff; }
    }

    public override ImageFileTypeCode SwWoundMaskFileType
    {
      get { return ImageFileTypeCode.TiffGray8; }
    }
  }

  public class TiffIcImageFileFormatGeneration : IcImageFileFormatGeneration
  {
    /// <summary>
    /// Every save format in this generation is TIFF.
    /// </summary>
    public override SaveFormat8BitGray PhaseSaveFormat
    {
      get { return SaveFormat8BitGray.Tiff; }
    }

    public override SaveFormat16BitGray ColorSaveFormat
    {
      get { return SaveFormat16BitGray.Tiff; }
    }

    public override SaveFormat32BitLabeled AlysLabelsSaveFormat
    {
      get { return SaveFormat32BitLabeled.Tiff; }
    }

    public override ImageFileTypeCode AlysLabelsFileType
    {
      // AlysLabels are saved as 32-bit labeled TIFF and reported with the matching TiffLabeled32
      // code.
      get { return ImageFileTypeCode.TiffLabeled32; }
    }

    public override SaveFormat8BitGray NeuriteMaskSaveFormat
    {
      get { return SaveFormat8BitGray.Tiff; }
    }

    public override ImageFileTypeCode NeuriteMaskFileType
    {
      get { return ImageFileTypeCode.TiffLabeled32; }
    }

    public override SaveFormat8BitGray SwWoundMaskSaveFormat
    {
      get { return SaveFormat8BitGray.Tiff; }
    }

    public override ImageFileTypeCode SwWoundMaskFileType
    {
      get { return ImageFileTypeCode.TiffGray8; }
    }
  }
}
