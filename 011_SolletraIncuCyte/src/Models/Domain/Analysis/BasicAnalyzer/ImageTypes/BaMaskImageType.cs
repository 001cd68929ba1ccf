/*
 * Defines the image types for the masks that basic analyzer jobs produce: an abstract shared base,
 * an abstract overlap layer, three concrete overlap variants and a phase variant. Each concrete
 * type fixes its analysis channel and source image type in its constructor. It also supplies a
 * type code, a file name component and a default blend color, and builds its matching mask image
 * in CreateAlysJobImageForAsSavedExport from the factory's services and the task identifier. The
 * overlap layer builds multi-line object tooltips, adds per-channel intensity lines only when the
 * job version reports updated overlap metrics, and fills preview metrics with intensity fields
 * fixed to N/A. The phase type builds tooltips from filter status, area and eccentricity.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using VelveVo.Processing;


namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes
{

  #region #### BaMaskImageType

  /// <summary>
  /// Base for the phase mask image type: it pins derived types to the basic analyzer job type and
  /// declares each mask single-plane and carrying a keep-out mask, leaving channel, source image
  /// and naming to derived types.
  /// </summary>
  public abstract class BaMaskImageType<TObject, TMetrics> : AlysJobMaskType<TObject, TMetrics>
    where TObject : IAlysObject
    where TMetrics : IChannelMetrics
  {

    //### CONSTRUCTION ###########################################################

    public BaMaskImageType(AlysChannelType act,
      ScanVesselImageType sourceImageType) :
      base(act, sourceImageType) { }

    //### PROJECTED PROPERTIES ###################################################

    public sealed override IEnumerable<JobType> JobTypes {
      // Sealed and yields exactly one element, so no derived type can add or replace job types.
      get { yield return JobTypeCode.BasicAnalyzer.ToJobType(); }
    }

    public override string UserPrefPrefix {
      // Rebuilt from FriendlyName on each read, so overriding FriendlyName changes it; for the
      // phase mask type it reads Count Confluence Mask.
      get { return "Count " + FriendlyName; }
    }

    public override bool IsSinglePlaneAcq {
      get { return true; }
    }

    /// <summary>
    /// Constant for every derived type, independent of channel or source image.
    /// </summary>
    public override bool ContainsKeepoutMask {
      get { return true; }
    }
  }

  #endregion

  #region #### BaOverlap123MaskImageType

  /// <summary>
  /// <para>
  /// Ported from asi3 getOverlap123JobImageType
  /// </para>
  /// </summary>
  public class BaOverlap123MaskImageType : BaOverlapMaskImageType
  {

    //### CONSTRUCTION ##########################################################

    public BaOverlap123MaskImageType() :
      base(AlysChannelTypeCode.Overlap123.ToColorAlysChannelType(),
      ScanVesselColorImageTypeCode.Color1.ToColorImageType()) { }

    //### OVERRIDES #############################################################

    public override JobImageTypeCode TypeCode {
      // Each overlap variant returns its own code, which is what tells the variants apart among
      // job image types.
      get { return JobImageTypeCode.BaOverlap123Mask; }

    }

    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
      // Rebuilds a saved mask through the mask's services-and-identifier constructor; that mask
      // creates its own BaOverlap123MaskImageType instance rather than reusing this one.
      return new Images.BaOverlap123Mask(factory.Services, i);
    }

    //### IColorImageType Members

    public override string FileNameImageTypeComponent {
      // Differs from the other variants' components CountXChan13Labels, CountXChan23Labels and
      // CountXChanLabels.
      get { return "CountXChan123Labels"; }
    }

    public override Color BlenderColorDefault {
      get { return IncuCyteConstants.BaOverlap123MaskImageDefaultColor; }
    }

    protected override string GetObjectNameFromContext(IProcDefObjectNameContext context) {
      // Reads the Overlap123 entry of the context's color object names; each variant picks its own
      // entry.
      return context.ColorObjectNames.Overlap123.ObjectName;
    }
  }

  #endregion

  #region #### BaOverlap13MaskImageType

  /// <summary>
  /// <para>
  /// Ported from asi3 getOverlap13JobImageType
  /// </para>
  /// </summary>
  public class BaOverlap13MaskImageType : BaOverlapMaskImageType
  {

    //### CONSTRUCTION ##########################################################

    public BaOverlap13MaskImageType() :
      base(AlysChannelTypeCode.Overlap13.ToColorAlysChannelType(),
      ScanVesselColorImageTypeCode.Color1.ToColorImageType()) { }

    //### OVERRIDES #############################################################

    public override JobImageTypeCode TypeCode {
      get { return JobImageTypeCode.BaOverlap13Mask; }
    }

    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
      // The BaOverlap13Mask it returns creates a fresh BaOverlap13MaskImageType of its own.
      return new Images.BaOverlap13Mask(factory.Services, i);
    }

    //### IColorImageType Members

    public override string FileNameImageTypeComponent {
      get { return "CountXChan13Labels"; }
    }

    public override Color BlenderColorDefault {
      get { return IncuCyteConstants.BaOverlap13MaskImageDefaultColor; }
    }

    protected override string GetObjectNameFromContext(IProcDefObjectNameContext context) {
      // Reads the Overlap13 entry of the context's color object names.
      return context.ColorObjectNames.Overlap13.ObjectName;
    }
  }

  #endregion

  #region #### BaOverlap23MaskImageType

  /// <summary>
  /// <para>
  /// Ported from asi3 getOverlap23JobImageType
  /// </para>
  /// </summary>
  public class BaOverlap23MaskImageType : BaOverlapMaskImageType
  {

    //### CONSTRUCTION ##########################################################

    public BaOverlap23MaskImageType() :
      base(AlysChannelTypeCode.Overlap23.ToColorAlysChannelType(),
      ScanVesselColorImageTypeCode.Color2.ToColorImageType()) { }

    //### OVERRIDES #############################################################

    public override JobImageTypeCode TypeCode {
      // Unlike the 12, 13 and 123 variants, which are built on the Color1 source image type, this
      // variant is built on Color2.
      get { return JobImageTypeCode.BaOverlap23Mask; }
    }

    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
      return new Images.BaOverlap23Mask(factory.Services, i);
    }

    //### IColorImageType Members

    public override string FileNameImageTypeComponent {
      get { return "CountXChan23Labels"; }
    }

    public override Color BlenderColorDefault {
      get { return IncuCyteConstants.BaOverlap23MaskImageDefaultColor; }
    }

    protected override string GetObjectNameFromContext(IProcDefObjectNameContext context) {
      // Reads the Overlap23 entry of the context's color object names.
      return context.ColorObjectNames.Overlap23.ObjectName;
    }
  }

  #endregion

  #region #### BaOverlapMaskImageType

  /// <summary>
  /// <para>
  /// Ported from asi3 getOverlap3JobImageType and getOverlap2JobImageType
  /// </para>
  /// </summary>
  public abstract class BaOverlapMaskImageType : BaColorMaskImageType<IOverlapObject, IOverlapMetrics>
  {

    //### CONSTRUCTION ##########################################################

    protected BaOverlapMaskImageType(ColorAlysChannelType act,
      ColorImageType sourceImageType) :
      base(act, sourceImageType) { }

    //### OVERRIDES #############################################################

    protected override string FormatObjectInfoIntoTooltip(IOverlapObject o, ProcDef pd,
      int jobVersionId) {

      // Looked up per job version, so objects from versions without updated overlap metrics get
      // only status and area lines.
      bool updated = Jobs.BaJob.GetHasUpdatedOverlapObjectsMetrics(jobVersionId);

      // Add job object status code
      string passedDescription = "";
      // A passed object leaves the status entry empty; the Trim at the end removes the blank line
      // it would otherwise start with.
      if (!o.Passed) {
        passedDescription = FilteredOutDescription;
      }

      // Area is always present; its two leading spaces indent it under a status line when one is
      // shown.
      string area = "  Area: "
        + StringExtensions.FormatSafe("{0} µm²",
          FloatExtensions.ToFormattedString(
            o.Area, true, int.MaxValue));

      // Always return area
      var str = new List<string>() {
        passedDescription,
        area
      };

      // Optionally return intensity metrics
      if (updated) {
        // The channel is treated as an overlap channel so that its contributing color channels can
        // be enumerated; each one adds a mean line and an integrated intensity line.
        var overlapChannelType = AlysChannelType as OverlapChannelType;
        IEnumerable<CoreColorAlysChannelType> colorChannelTypes =
          overlapChannelType.GetColorAlysChannelTypes();

        foreach (CoreColorAlysChannelType colorChannelType in colorChannelTypes) {
          // Resolves the physical color through the processing definition's source image channel
          // type and cube; that color then keys the display name and units.
          CubeColor pc =
            colorChannelType.GetSourceImageChannelType(pd).CubeColor(pd.Cube);

          string units = pd.JobType.GetCubeColorDisplayUnits(pc);
          string dname = pd.JobType.GetCubeColorDisplayName(pc);

          str.Add("  " + dname + " Mean Intensity: "
            + FloatExtensions.ToFormattedString(
              colorChannelType.GetOverlapMeanIntensity(o), true, int.MaxValue) + " " + units);

          // Integrated intensity is in the channel's units multiplied by area, hence the x µm²
          // suffix.
          str.Add("  " + dname + " Integrated Intensity: "
            + FloatExtensions.ToFormattedString(
              colorChannelType.GetOverlapIntegratedIntensity(o), true, int.MaxValue) + " " + units + " x µm²");
        }
      }

      // Example with a passed object and no intensity lines: the list is an empty entry and the
      // indented area line, so the join gives a newline followed by it. Trim strips the newline
      // and the area's own indent, and the two spaces added here restore it.
      return "  " + string.Join(Environment.NewLine, str).Trim();
    }

    public override DvBlendControlGroup ControlGroup {
      get { return DvBlendControlGroup.OverlapMasks; }
    }

    /// <summary>
    /// Only confluence, count and mean area come from the metrics; eccentricity and all intensity
    /// fields are N/A whatever the job version.
    /// </summary>
    public override BasicColorMetricsFormatted GetPreviewMetricsFormatted(IOverlapMetrics val) {
      return new BasicColorMetricsFormatted() {
        Confluence_Percent = FloatExtensions.ToFormattedString(val.Confluence_Percent, true, int.MaxValue),
        Count = val.Count.ToFormattedString(),
        MeanArea = FloatExtensions.ToFormattedString(val.MeanArea, true, int.MaxValue),
        MeanEccentricity = "N/A",
        MeanIntensity = "N/A",
        MeanIntegratedIntensity = "N/A",
        TotalIntegratedIntensity_au = "N/A",
      };
    }

    /// <summary>
    /// Object names carry an Overlap suffix while GetDisplayName does not: if the channel names its
    /// colors X, objects are named X Overlap and the display name is X.
    /// </summary>
    protected override string GetObjectNameFromCube(
      CubeColorSet colors) {
      return AlysChannelType.GetObjectName(colors) + " Overlap";
    }

    protected override string GetDisplayName(
      CubeColorSet colors) {
      return AlysChannelType.GetObjectName(colors);
    }
  }

  #endregion

  #region #### BaPhaseMaskImageType

  /// <summary>
  /// <para>
  /// Ported from asi3 getPhaseObjectJobImageType
  /// </para>
  /// </summary>
  public class BaPhaseMaskImageType :
    BaMaskImageType<IPhaseObject, IPhaseMetrics>
  {

    //### CONSTRUCTION ##########################################################

    public BaPhaseMaskImageType() :
      base(AlysChannelTypeCode.Phase.ToAlysChannelType(),
      ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType()) { }

    //### OVERRIDES #############################################################

    public override JobImageTypeCode TypeCode {
      get { return JobImageTypeCode.BaPhaseMask; }
    }

    public override string FriendlyName {
      get { return "Confluence Mask"; }
    }

    public override string DisplayName {
      get { return "Confluence"; }
    }

    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
      // Phase mask images share one static BaPhaseMaskImageType instance, unlike overlap masks,
      // which create a fresh type for each image.
      return new Images.BaPhaseMask(factory.Services, i);
    }

    //### IImageType Members

    /// <summary>
    /// Legacy properties
    /// </summary>
    public override string FileNameImageTypeComponent {
      // This is the file name component for phase masks; DisplayName and FriendlyName above are
      // separate user-facing strings.
      get { return "BaPhLabels"; }
    }

    public override Color BlenderColorDefault {
      get { return IncuCyteConstants.BaPhaseMaskImageDefaultColor; }
    }

    /// <summary>
    /// Builds three entries, filter status, area and eccentricity, with no job-version check and no
    /// intensity lines, unlike the overlap tooltip.
    /// </summary>
    protected override string FormatObjectInfoIntoTooltip(
      IPhaseObject o, ProcDef pd, int jobVersionId) {

      // Add job object status code
      string passedDescription = "";
      if (!o.Passed) {
        passedDescription = FilteredOutDescription;
      }

      string area = "  Area: "
        + StringExtensions.FormatSafe("{0}  µm²",
          FloatExtensions.ToFormattedString(
            o.Area, true, int.MaxValue));

      string ecc = "  Eccentricity: "
        + StringExtensions.FormatSafe("{0}",
          FloatExtensions.ToFormattedString(
            o.Eccentricity, true, int.MaxValue));

      // Same join-and-trim pattern as the overlap tooltip: an empty status entry becomes a leading
      // newline that Trim removes, and the outer two spaces re-indent the first remaining line.
      return "  " + string.Join(Environment.NewLine, new[] { passedDescription, area, ecc
      }).Trim();
    }
  }

  #endregion
}
