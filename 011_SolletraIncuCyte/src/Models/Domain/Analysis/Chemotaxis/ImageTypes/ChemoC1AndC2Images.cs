/*
 * Defines the chemotaxis job image types for colour channels 1 and 2 and for phase, each in a top
 * and a bottom variant. Pre-processed types tie a scan vessel image type to a job image type and
 * read their own channel and side's pre-processed images and histogram out of a ChemoTaskResult.
 * Mask types hand their channel type and source scan image type to a shared ChemoMaskType base,
 * and supply file name parts, object table names and default blender colours. Two abstract bases,
 * one for colour and one for phase, build display names and multi-line object tooltips from each
 * segmented object's metrics. Every concrete type creates its matching image object when it is
 * exported as saved.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes {
  /// <summary>Color Channel 1 Top Pre-processed Image Type</summary>
  public /* TP */ class ChemoColor1TopPreProcImageType : ChemoC1PreProcImageType {
    /// <inheritdoc/>
    public override JobImageTypeCode TypeCode {      get { return JobImageTypeCode.ChemoColor1TopPreProc; } }

    /// <inheritdoc/>
    public override string TopOrBottom {      get { return "Top"; } }

    /// <inheritdoc/>
    public override bool IsTop {      get { return true; } }

    /// <inheritdoc/>
    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
      // The factory's services are cast to IChemoImageServices before the image is built. A
      // factory whose services do not implement that interface makes this explicit cast throw an
      // InvalidCastException.
      return new ChemoColor1TopPreProcImage((IChemoImageServices)factory.Services, i);
    }

    /// <inheritdoc/>
    public override string FileNameImageTypeComponent {      get { return "ChemoC1TPreProc"; } }

    /// <inheritdoc/>
    public override ScanVesselImageTypeCode MySourceImageTypeCode {      get { return ScanVesselImageTypeCode.ChemoColor1Top; } }

    /// <inheritdoc/>
    public override int GetPassingObjectCount(JobTaskResult taskResult) {
      // This throws on every call instead of returning a count. Callers must check the image type
      // before asking for passing object counts.
      throw new UnexpectedCaseException("Image Type Does Not Provide Passing Object Counts");
    }

    /// <inheritdoc/>
    protected override Fi16ImageList GetBackgroundDataFromResultInternal(JobTaskResult result, JobType jt, Domain.Analysis.ProcDefs.ProcDef pdef) {
      // The `as` cast gives null for a null result or for a result of any other task type, instead
      // of throwing.
      var r = result as ChemoTaskResult;
      // Null tells the caller that no background data is available for this result.
      if (r == null) {return null;}

      // Only the channel 1 top slot is read; the other channels and sides in the same result are
      // ignored.
      return r.ChannelTaskResults.Color1Top.PreProcessedImages;
    }

    /// <inheritdoc/>
    public override string FormatColorMouseOver(Cube cube, AcquisitionType at, DvObjectToolTipInfo tts, int ttChannelID, bool isCalTest) {
      // A new tooltip formatter is built for each call. The literal "Top" matches TopOrBottom, so
      // the side label agrees with the type's names.
      return new ChemoColorTooltip().FormatPreProcColorMouseOver(ChannelType, "Top", cube, tts, ttChannelID);
    }

    /// <inheritdoc/>
    public override IEnumerable<uint> GetSwellHistogramFromResult(JobTaskResult result) {
      // This follows the same result check as the background lookup, so a non-chemotaxis result
      // yields null rather than an exception.
      var r = result as ChemoTaskResult;
      if (r == null) {return null;}
      // Returns the background-subtracted histogram stored for channel 1 top, unchanged.
      return r.ChannelTaskResults.Color1Top.BackgroundSubHistogram;
    }
  } // type: ChemoColor1TopPreProcImageType

  /// <summary>
  /// Bottom object labels
  /// 
  /// Not returned as only have labels for some colours depending on settings and some segmentation
  /// outputs are a subset of the whole
  /// </summary>
  public class ChemoColor2BottomMaskType : ChemoColorMaskType {
    /// <summary>ctor</summary>
    public ChemoColor2BottomMaskType()
      : base(AlysChannelTypeCode.C2Bottom.ToColorAlysChannelType(), ScanVesselImageTypeCode.ChemoColor2Bottom.ToScanVesselImageType()){ }

    /// <inheritdoc/>
    public override JobImageTypeCode TypeCode {      get { return JobImageTypeCode.ChemoColor2BottomMask; } }

    /// <inheritdoc/>
    public override string TopOrBottom {      get { return "Bottom"; } }

    /// <inheritdoc/>
    public override bool IsBottom {      get { return true; } }

    /// <inheritdoc/>
    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
      // The factory's services are passed on without a cast, because this mask's constructor
      // accepts them as given.
      return new ChemoColor2BottomMask(factory.Services, i);
    }

    /// <inheritdoc/>
    public override string FileNameImageTypeComponent {      get { return "ChemoC2BLabels"; } }

    /// <inheritdoc/>
    public override String JobjectTableName {      get { return "ChemoColor2BottomObjects"; } }

    /// <inheritdoc/>
    public override Color BlenderColorDefault {      get { return IncuCyteConstants.Analysis.Chemo.Colors.C2BottomMask; } }
  } // type: ChemoColor2BottomMaskType

  /// <summary>Color Channel 2 Bottom Pre-processed Image Type</summary>
  public /* TP */ class ChemoColor2BottomPreProcImageType : ChemoC2PreProcImageType {
    /// <inheritdoc/>
    public override JobImageTypeCode TypeCode {      get { return JobImageTypeCode.ChemoColor2BottomPreProc; } }

    /// <inheritdoc/>
    public override string TopOrBottom {      get { return "Bottom"; } }

    /// <inheritdoc/>
    public override bool IsBottom {      get { return true; } }

    /// <inheritdoc/>
    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
      // Unlike the channel 1 export, the services go to the image constructor as they are, with no
      // interface cast at this point.
      return new ChemoColor2BottomPreProcImage(factory.Services, i);
    }

    /// <inheritdoc/>
    public override string FileNameImageTypeComponent {      get { return "ChemoC2BPreProc"; } }

    /// <inheritdoc/>
    public override ScanVesselImageTypeCode MySourceImageTypeCode {      get { return ScanVesselImageTypeCode.ChemoColor2Bottom; } }

    /// <inheritdoc/>
    public override int GetPassingObjectCount(JobTaskResult taskResult) {
      // Pre-processed bottom images have no passing object count to give, so every call throws.
      throw new UnexpectedCaseException("Image Type Does Not Provide Passing Object Counts");
    }

    /// <inheritdoc/>
    protected override Fi16ImageList GetBackgroundDataFromResultInternal(JobTaskResult result, JobType jt, Domain.Analysis.ProcDefs.ProcDef pdef) {
      // Any result that is not a ChemoTaskResult, null included, becomes null here.
      var r = result as ChemoTaskResult;
      if (r == null) {return null;}
      // Reads the channel 2 bottom slot of the per-channel results.
      return r.ChannelTaskResults.Color2Bottom.PreProcessedImages;
    }

    /// <inheritdoc/>
    public override string FormatColorMouseOver(Cube cube, AcquisitionType at, DvObjectToolTipInfo tts, int ttChannelID, bool isCalTest) {
      // "Bottom" is passed to the tooltip formatter to match this type's TopOrBottom value.
      return new ChemoColorTooltip().FormatPreProcColorMouseOver(ChannelType, "Bottom", cube, tts, ttChannelID);
    }

    /// <inheritdoc/>
    public override IEnumerable<uint> GetSwellHistogramFromResult(JobTaskResult result) {
      var r = result as ChemoTaskResult;
      if (r == null) {return null;}
      // The histogram comes from the channel 2 bottom results of the same task result used for the
      // background images.
      return r.ChannelTaskResults.Color2Bottom.BackgroundSubHistogram;
    }
  } // type: ChemoColor2BottomPreProcImageType

  /// <summary>Color Channel 2 Top mask allows for display of objects to improve clarity on Objects tab</summary>
  public class ChemoColor2TopMaskType : ChemoColorMaskType {
    /// <summary>ctor</summary>
    public ChemoColor2TopMaskType():
      base(AlysChannelTypeCode.C2.ToColorAlysChannelType(), ScanVesselImageTypeCode.ChemoColor2Top.ToScanVesselImageType()){}

    /// <inheritdoc/>
    public override JobImageTypeCode TypeCode {      get { return JobImageTypeCode.ChemoColor2TopMask; } }

    /// <inheritdoc/>
    public override string TopOrBottom {      get { return "Top"; } }

    /// <inheritdoc/>
    public override bool IsTop {      get { return true; } }

    /// <inheritdoc/>
    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
      // Export of the top mask builds a ChemoColor2TopMask bound to the given task identifier.
      return new ChemoColor2TopMask(factory.Services, i);
    }

    /// <inheritdoc/>
    public override string FileNameImageTypeComponent {      get { return "ChemoC2TLabels"; } }

    /// <inheritdoc/>
    public override String JobjectTableName {      get { return "ChemoColor2TopObjects"; } }

    /// <inheritdoc/>
    public override Color BlenderColorDefault {      get { return IncuCyteConstants.Analysis.Chemo.Colors.C2TopMask; } }
  } // type: ChemoColor2TopMaskType

  /// <summary>Color Channel 2 Top Pre-processed Image Type</summary>
  public /* TP */ class ChemoColor2TopPreProcImageType : ChemoC2PreProcImageType {
    /// <inheritdoc/>
    public override JobImageTypeCode TypeCode { get { return JobImageTypeCode.ChemoColor2TopPreProc; } }

    /// <inheritdoc/>
    public override string TopOrBottom { get { return "Top"; } }

    /// <inheritdoc/>
    public override bool IsTop { get { return true; } }

    /// <inheritdoc/>
    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
      // Creates the channel 2 top pre-processed image for the given identifier, using the
      // factory's services.
      return new ChemoColor2TopPreProcImage(factory.Services, i);
    }

    /// <inheritdoc/>
    public override string FileNameImageTypeComponent { get { return "ChemoC2TPreProc"; } }

    /// <inheritdoc/>
    public override ScanVesselImageTypeCode MySourceImageTypeCode { get { return ScanVesselImageTypeCode.ChemoColor2Top; } }

    /// <inheritdoc/>
    public override int GetPassingObjectCount(JobTaskResult taskResult) {
      // As with the other pre-processed types, passing object counts are not available and the
      // call always throws.
      throw new UnexpectedCaseException("Image Type Does Not Provide Passing Object Counts");
    }

    /// <inheritdoc/>
    protected override Fi16ImageList GetBackgroundDataFromResultInternal(JobTaskResult result, JobType jt, ProcDef pdef) {
      // A failed cast leaves r null, and the next line turns that into a null return.
      var r = result as ChemoTaskResult;
      if (r == null) { return null; }

      // Only Color2Top's pre-processed images are returned; the caller's job type and ProcDef play
      // no part in the lookup.
      return r.ChannelTaskResults.Color2Top.PreProcessedImages;
    }

    /// <inheritdoc/>
    public override string FormatColorMouseOver(Cube cube, AcquisitionType at, DvObjectToolTipInfo tts, int ttChannelID, bool isCalTest) {
      // The channel type and the literal "Top" select which line the tooltip formatter describes;
      // the acquisition type and calibration flag are not passed on.
      return new ChemoColorTooltip().FormatPreProcColorMouseOver(ChannelType, "Top", cube, tts, ttChannelID);
    }

    /// <inheritdoc/>
    public override IEnumerable<uint> GetSwellHistogramFromResult(JobTaskResult result) {
      // The result must be a ChemoTaskResult to hold per-channel histograms; anything else yields
      // null.
      var r = result as ChemoTaskResult;
      if (r == null) { return null; }

      // Returns the channel 2 top histogram from that result.
      return r.ChannelTaskResults.Color2Top.BackgroundSubHistogram;
    }
  } // type: ChemoColor2TopPreProcImageType

  /// <summary>A Type that defines basic colour mask behaviours</summary>
  public abstract class ChemoColorMaskType : ChemoMaskType<IBasicColorObject, IBasicColorMetrics> {
    /// <summary>ctor</summary>
    protected ChemoColorMaskType(ColorAlysChannelType act, ScanVesselImageType sourceImageType)
      : base(act, sourceImageType){}

    /// <summary>The channel type of this mask as a colour channel type</summary>
    public new ColorAlysChannelType AlysChannelType {
      // The constructor only accepts a ColorAlysChannelType and passes it to the base. This cast
      // relies on the base handing that same value back. Because the property is declared with
      // `new` rather than overridden, code holding a base-typed reference still sees the base
      // property.
      get { return (ColorAlysChannelType)base.AlysChannelType; }
    }

    /// <inheritdoc/>
    public override String FriendlyName {      get { return AlysChannelType.FriendlyName + " Object Mask " + TopOrBottom; } }

    /// <inheritdoc/>
    public override String DisplayName {      get { return AlysChannelType.FriendlyName + " Object " + TopOrBottom; } }

    /// <inheritdoc/>
    protected sealed override String GetObjectNameFromCube(CubeColorSet colors) { return GetColorObjectMaskDisplayName(colors) + " " + TopOrBottom; }

    /// <inheritdoc/>
    protected sealed override String GetDisplayName(CubeColorSet colors)        { return GetDisplayNameForColor(colors) + " " + TopOrBottom; }

    /// <inheritdoc/>
    protected override String FormatObjectInfoIntoTooltip(IBasicColorObject o, ProcDef pd, Int32 jobVersionId) {
      // Finds the cube colour of the channel's source image within the ProcDef's cube. It is used
      // only to choose the intensity units below.
      var someCube = AlysChannelType.GetSourceImageChannelType(pd).CubeColor(pd.Cube);
      // The job type maps that cube colour to its display units, which go into both intensity
      // lines.
      var  units   = pd.JobType.GetCubeColorDisplayUnits(someCube);

      // A filtered-out object gets FilteredOutDescription as its first line. A passed object gets
      // an empty string, which the final Trim removes.
      var f_txt    = o.Passed ? "" : FilteredOutDescription;
      // Each metric line starts with two spaces so the lines stay indented under the first one in
      // the tooltip.
      var ar_txt   = "  Area: {0} µm²"                                  .FormatSafe(o.Area             .ToFormattedString());
      var ecc_txt  = "  Eccentricity: {0}"                              .FormatSafe(o.Eccentricity     .ToFormattedString());
      // Mean intensity shows the channel's units after the value, for example "  Mean Intensity:
      // 5.2 <units>".
      var mi_txt   = "  Mean Intensity: {0} {1}"                        .FormatSafe(o.MeanIntensity    .ToFormattedString(), units);
      // Integrated intensity is shown in channel units times µm², the product of intensity and
      // area.
      var int_txt  = "  Integrated Intensity: {0} {1} x µm²"            .FormatSafe(o.IntegratedIntensity.ToFormattedString(), units);

      // The join puts integrated intensity before mean intensity, which is not the order the lines
      // are built in. For a passed object the text starts with a newline followed by "  Area:
      // ...". Trim strips that newline and the first line's indent, and the leading "  " puts the
      // indent back.
      return "  " + string.Join(Environment.NewLine, f_txt, ar_txt, ecc_txt, int_txt, mi_txt).Trim();
    }
  } // type: ChemoColorMaskType

  /// <summary>Phase Bottom object labels</summary>
  public class ChemoPhaseBottomMaskType : ChemoPhaseMaskType {
    /// <summary>ctor</summary>
    public ChemoPhaseBottomMaskType() : base(AlysChannelTypeCode.PhaseBottom.ToAlysChannelType(), ScanVesselImageTypeCode.ChemoPhaseBottom.ToScanVesselImageType()) { }

    /// <inheritdoc/>
    public override JobImageTypeCode TypeCode {      get { return JobImageTypeCode.ChemoPhaseBottomMask; } }

    /// <inheritdoc/>
    public override string TopOrBottom {      get { return "Bottom"; } }

    /// <inheritdoc/>
    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
      // Export of the phase bottom mask builds a ChemoPhaseBottomMask with the factory's services.
      return new ChemoPhaseBottomMask(factory.Services, i);
    }

    /// <inheritdoc/>
    public override string FileNameImageTypeComponent {      get { return "ChemoPhBLabels"; } }

    /// <inheritdoc/>
    public override String JobjectTableName {      get { return "ChemoPhaseBottomObjects"; } }

    /// <inheritdoc/>
    public override Color BlenderColorDefault {      get { return IncuCyteConstants.Analysis.Chemo.Colors.PhaseBottomMask; } }

    /// <inheritdoc/>
    public override Boolean IsBottom {      get { return true; } }
  } // type: ChemoPhaseBottomMaskType

  /// <summary>A Type that defines basic phase mask behaviours</summary>
  public abstract class ChemoPhaseMaskType : ChemoMaskType<IPhaseObject, IPhaseMetrics> {
    /// <summary>ctor</summary>
    protected ChemoPhaseMaskType(AlysChannelType act, ScanVesselImageType sourceImageType):
      base(act, sourceImageType){}

    /// <inheritdoc/>
    public override string FriendlyName {      get { return "Phase Mask " + TopOrBottom; } }

    /// <inheritdoc/>
    public override string DisplayName {      get { return "Phase " +  TopOrBottom; } }

    /// <inheritdoc/>
    protected override String FormatObjectInfoIntoTooltip(IPhaseObject o, ProcDef pd, Int32 jobVersionId) {
      // For phase objects the tooltip has no intensity lines. It holds only the filter status,
      // area and eccentricity.
      var f_txt       = o.Passed ? "" : FilteredOutDescription;
      var ar_txt      = "  Area: {0}  µm²"  .FormatSafe(o.Area        .ToFormattedString());
      var ecc_txt     = "  Eccentricity: {0}".FormatSafe(o.Eccentricity.ToFormattedString());

      // Trim drops the empty filter line for passed objects, and the added prefix restores the
      // indent of the first remaining line.
      return "  " + string.Join(Environment.NewLine, f_txt, ar_txt, ecc_txt).Trim();
    }
  } // type: ChemoPhaseMaskType

  /// <summary>Phase Top object labels</summary>
  public class ChemoPhaseTopMaskType : ChemoPhaseMaskType {
    /// <summary>ctor</summary>
    public ChemoPhaseTopMaskType() : base(AlysChannelTypeCode.Phase.ToAlysChannelType(), ScanVesselImageTypeCode.ChemoPhaseTop.ToScanVesselImageType()) { }

    /// <inheritdoc/>
    public override JobImageTypeCode TypeCode {      get { return JobImageTypeCode.ChemoPhaseTopMask; } }

    /// <inheritdoc/>
    public override string TopOrBottom {      get { return "Top"; } }

    /// <inheritdoc/>
    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
      // Export of the phase top mask creates a ChemoPhaseTopMask for the given task identifier.
      return new ChemoPhaseTopMask(factory.Services, i);
    }

    /// <inheritdoc/>
    public override string FileNameImageTypeComponent {      get { return "ChemoPhTLabels"; } }

    /// <inheritdoc/>
    public override String JobjectTableName {      get { return "ChemoPhaseTopObjects"; } }

    /// <inheritdoc/>
    public override Color BlenderColorDefault {      get { return IncuCyteConstants.Analysis.Chemo.Colors.PhaseTopMask; } }

    /// <inheritdoc/>
    public override Boolean IsTop {      get { return true; } }
  } // type: ChemoPhaseTopMaskType
}
