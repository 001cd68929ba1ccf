namespace Solletra.IncuCyte.Exports.Sequences {
  using System.Collections.Generic;
  using System.Drawing;

  using Solletra.Drawing.FreeImages;
  using Solletra.IncuCyte.Models.Domain.Images;

  /// <summary>
  /// This represents the bundled items added to a Sequence Writer.
  /// </summary>
  public interface ISequenceItem {
    /// <summary>
    /// Each payload has a Has flag; check it before reading the matching property.
    /// </summary>
    bool HasBytes { get; }
    /// <summary>
    /// Should match chosen extensions - necessary in the .bmp/.tif/.jpg/.png/.giff case and
    /// less interesting in the .cine case, but fine either way.
    /// </summary>
    byte[] Bytes { get; }

    /// <summary>
    /// Check HasImage first, as Image is for the .tif export case.
    /// </summary>
    bool HasImage { get; }
    /// <summary>
    /// Only necessary in the export .tif case, where the pages are auto-scaled, and we need an unscaled
    /// image. In this case the other cases work from bytes directly, but we don't have another way to scale
    /// the images coherently without needless generation. This is too bad, because it's precisely the filename
    /// scaling case that need significant overhead with signed scaling
    /// (http://stackoverflow.com/questions/16859234/set-up-window-level-for-16-unsigned-bits-in-c-sigle-parameter-for-calculation-o)
    /// </summary>
    Image Image { get; }
    /// <summary>
    /// 8-bit grey counterpart of HdrImage; check HasLdrImage first.
    /// </summary>
    bool HasLdrImage { get; }

    /// <summary>
    /// Only necessary in the export .tif case, where the pages are auto-scaled and we need the incoming unscaled image.
    /// </summary>
    Fi8Gray LdrImage { get; }

    /// <summary>
    /// 16-bit grey image; check HasHdrImage first.
    /// </summary>
    bool HasHdrImage { get; }
    /// <summary>
    /// Only necessary in the export .tif case, where the pages are auto-scaled and we need the incoming unscaled image.
    /// </summary>
    Fi16Gray HdrImage { get; }

    /// <summary>
    /// A composite item holds child items of the same type, so a reader may have to descend into
    /// it.
    /// </summary>
    bool HasMultipleImages { get; }
    IEnumerable<ISequenceItem> MultipleImages { get; }
    bool HasWavelengthNm { get; }
    int WavelengthNm { get; }
    bool HasDateTime { get; }
    System.DateTime DateTime { get; }
    bool HasCalibration { get; }
    ImageCalibration Calibration { get; }
    /// <summary>
    /// Holds the extension without its leading dot.
    /// </summary>
    string DotlessExtension { get; }
    bool HasImageTypeDescription { get; }
    string ImageTypeDescription { get; }
    bool HasImageSourceDescription { get; }
    string ImageSourceDescription { get; }

    /// <summary>
    /// Only valid with an underlying Bitmap HDR or LDR Image (or safety exception).
    /// </summary>
    /// <param name="overlay"></param>
    void AddOverlay(Image overlay);
  }
}
