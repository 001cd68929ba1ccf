using System;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.Drawing.Tiffs;
using System.Drawing;
using System.Diagnostics.Contracts;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Devices.Optics;
using VelveVo.Processing;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images {
  /// <summary>C3 bottom objects.</summary>
  public class ChemoColor3BottomMask : ChemoColorMask {
    /// <inheritdoc/>
    public ChemoColor3BottomMask(IJobImageServices aServices, JobTaskIdentifier aIdentifier)
      : base(aServices, new ChemoColor3BottomMaskType(), aIdentifier){ }

    /// <inheritdoc/>
    public ChemoColor3BottomMask(ScanVesselImageInfo aSourceInfo, ChemoTaskResult aResult)
      : base(new ChemoColor3BottomMaskType(), aSourceInfo, aResult.Status, aResult.ChannelTaskResults.Color3Bottom) {}
  } // type: ChemoColor3BottomMask

  /// <summary>Color Channel 3 Bottom Pre-processed Image</summary>
  public class ChemoColor3BottomPreProcImage : ChemoC3PreProcImage {
    /// <summary>ctor</summary>
    public ChemoColor3BottomPreProcImage(IJobImageServices aServices, JobTaskIdentifier aIdentifier)
      : base((IChemoImageServices)aServices, aIdentifier, new ChemoColor3BottomPreProcImageType()) { }

    /// <summary>ctor</summary>
    public ChemoColor3BottomPreProcImage(ScanVesselImageInfo aSourceInfo, ChemoTaskResult aColorResult, CubeColor aCubeColor)
      : base(aSourceInfo, aColorResult.Status, aColorResult.ChannelTaskResults.Color3Bottom, new ChemoColor3BottomPreProcImageType(), aCubeColor) { }
  } // type: ChemoColor3BottomPreProcImage

  /// <summary>
  /// The C3 top background image.
  /// </summary>
  public class ChemoColor3TopBackgroundImage : C3BackgroundImage {
    /// <summary>ctor</summary>
    public ChemoColor3TopBackgroundImage(Fi16Gray aImage):
      base(aImage, new ChemoColor3TopBackgroundImageType()) {}
  } // type: ChemoColor3TopBackgroundImage

  /// <summary>C3 top objects</summary>
  public class ChemoColor3TopMask : ChemoColorMask {
    /// <inheritdoc/>
    public ChemoColor3TopMask(IJobImageServices aServices, JobTaskIdentifier aIdentifier)
      : base(aServices, new ChemoColor3TopMaskType(), aIdentifier){ }

    /// <inheritdoc/>
    public ChemoColor3TopMask(ScanVesselImageInfo aSourceInfo, ChemoTaskResult aResult)
      : base(new ChemoColor3TopMaskType(), aSourceInfo, aResult.Status, aResult.ChannelTaskResults.Color3Top) {}
  } // type: ChemoColor3TopMask

  /// <summary>Color Channel 3 Top Pre-processed Image</summary>
  public class ChemoColor3TopPreProcImage : ChemoC3PreProcImage {
    /// <summary>ctor</summary>
    public ChemoColor3TopPreProcImage(IJobImageServices aServices, JobTaskIdentifier aIdentifier)
      : base((IChemoImageServices)aServices, aIdentifier, new ChemoColor3TopPreProcImageType()){}

    /// <summary>ctor</summary>
    public ChemoColor3TopPreProcImage(ScanVesselImageInfo aSourceInfo, ChemoTaskResult aColorResult, CubeColor aCubeColor)
      : base(aSourceInfo, aColorResult.Status, aColorResult.ChannelTaskResults.Color3Top, new ChemoColor3TopPreProcImageType(), aCubeColor) {}
  } // type: ChemoColor3TopPreProcImage

  /// <summary>
  /// The C1 top background image.
  /// </summary>
  public class ChemoColor1TopBackgroundImage : C1BackgroundImage {
    /// <summary>ctor</summary>
    public ChemoColor1TopBackgroundImage(Fi16Gray aImage):
      base(aImage, new ChemoColor1TopBackgroundImageType()) {}
  } // type: ChemoColor1TopBackgroundImage

  /// <summary>This image is used for arbitrary details, like masking in pores to act as a type of background subtraction, or restricting cells for chemo WDLM</summary>
  public class ChemoColorPoreMask : DisposableBase, IChemoPoreMask{
    /// <summary>ctor</summary>
    public ChemoColorPoreMask() {
      // The image type is fixed at construction and never replaced, so BlenderColorDefault and
      // ImageType are always available, even before a mask is made.
      ColorPoreMaskImageType = new ChemoColorPoreMaskImageType();
    }

    /// <inheritdoc/>
    protected override void Dispose(Boolean userCalled) {
      if (!IsDisposed) {
        // Setting Image to null runs the setter, which disposes the current pore image; this is
        // done only when disposing from user code.
        if (userCalled) { Image = null; }
      }
      base.Dispose(userCalled);
    }

    /// <summary>Generates a mask from another image, create after label image is loaded, ok to call LoadAttempted before load since will return false</summary>
    public void GenerateMask(ChemoColorMask image) {
      // A missing image or missing labels marks the mask as in error, so LoadAttempted turns true
      // and callers stop waiting for a mask that will never come.
      IsErrorState = image == null || image.Labels == null;
      if(IsErrorState){ return; }
      // Labels are expected to come from a completed load of the label image; the pore mask is
      // sized from that image.
      SnAssert.IsTrue(image.LoadAttempted);

      // The buffer matches the label image size, since the mask generator writes one 8-bit value
      // per label pixel.
      var poreData = new Fi8Gray(image.Image.Width, image.Image.Height, null);
      MaskGenerator.generatePoreMask(image.Labels, poreData);
      // Assigning through the setter disposes any earlier mask, so calling GenerateMask again
      // replaces the old mask without leaking it.
      Image = poreData;
    }

    /// <summary>If this thing is a pore mask instance, what its image type is</summary>
    public ChemoColorPoreMaskImageType ColorPoreMaskImageType { get; private set;}

    /// <inheritdoc/>
    public Boolean IsLoaded { get { return Image != null;} }

    private Fi8Gray _Image;

    /// <inheritdoc />
    public Fi8Gray Image {
      get { return _Image; }
      protected set {
        // The old image is disposed only after the new one is stored, so readers never see a field
        // holding a disposed image; assigning the same instance again would dispose the image that
        // is still in use.
        var tmp = _Image;
        _Image = value;
        if (tmp != null) {
          tmp.Dispose();
          tmp = null;
        }
      }
    }

    /// <inheritdoc />
    public Boolean IsErrorState { get; private set;}

    /// <inheritdoc/>
    public Boolean LoadAttempted { get { return Image != null || IsErrorState;} }

    /// <inheritdoc/>
    IImageType IChemoPoreMask.ImageType { get { return ColorPoreMaskImageType; } }

    /// <inheritdoc/>
    public Color BlenderColorDefault {      get { return ColorPoreMaskImageType.BlenderColorDefault; } }
  } // Type: ChemoColorPoreMask

  /// <summary>
  /// The C2 top background image.
  /// </summary>
  public class ChemoColor2TopBackgroundImage : C2BackgroundImage {
    /// <summary>ctor</summary>
    public ChemoColor2TopBackgroundImage(Fi16Gray aImage):
      base(aImage, new ChemoColor2TopBackgroundImageType()) {}
  } // type: ChemoColor2TopBackgroundImage
}
