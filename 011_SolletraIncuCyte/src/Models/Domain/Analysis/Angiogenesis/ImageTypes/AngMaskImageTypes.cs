/*
 * Defines the mask image types for angiogenesis analysis. An abstract base ties each mask to an
 * angiogenesis analysis channel, to the Angiogenesis job type and to single-plane acquisition.
 * Three concrete types, for the nucleus, skeleton and network (tube) masks, each supply a type
 * code, names, a default blend color, an export image object and tooltip text. Each type finds its
 * source image by casting the ProcDef to AngProcDef and asking its cube for the single-plane image
 * of the nucleus or tube cube color. As a result, the skeleton and network masks read the same
 * tube image. Tooltips are built from per-object values and the cube color's display units.
 */
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.UIs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ImageTypes {
  /// <summary>
  /// Generic over the segmented object and metrics types, so each subclass's tooltip formatter
  /// receives its own object interface.
  /// </summary>
  public abstract class AngMaskImageType<TObject, TMetrics>
      : AlysJobMaskType<TObject, TMetrics>
      where TObject : IAlysObject
      where TMetrics : IChannelMetrics {
    /// <summary>
    /// The base stores the channel type; the second base argument is always null for these masks.
    /// </summary>
    public AngMaskImageType(AngAlysChannelType act)
        : base(act, null) {
    }

    /// <summary>
    /// Hides the base property with a typed view. The cast holds because the only constructor takes
    /// an AngAlysChannelType.
    /// </summary>
    public AngAlysChannelType AlysChannelType {
      get {
        return (AngAlysChannelType)base.AlysChannelType;
      }
    }

    /// <summary>
    /// Casts to AngProcDef, so passing any other ProcDef type throws InvalidCastException.
    /// </summary>
    protected CubeColor GetCubeColor(ProcDef pd) {
      return AlysChannelType.GetCubeColor((AngProcDef)pd);
    }

    /// <summary>
    /// Yields exactly one job type, so these masks are tied only to angiogenesis jobs.
    /// </summary>
    public override IEnumerable<JobType> JobTypes {
      get {
        yield return JobTypeCode.Angiogenesis.ToJobType();
      }
    }

    /// <summary>
    /// Built from FriendlyName, e.g. "Ang Nucleus Mask" for the nucleus type.
    /// </summary>
    public override string UserPrefPrefix {
      get { return "Ang " + FriendlyName; }
    }

    public override bool IsSinglePlaneAcq {
      get { return true; }
    }

    public override bool ContainsKeepoutMask {
      get { return false; }
    }
  }

  public class AngNucleusMaskImageType : AngMaskImageType<IBasicColorObject, IAngNucleusMetrics> {
    public AngNucleusMaskImageType()
        : base(AlysChannelTypeCode.AngNucleus.ToAngAlysChannelType()) {
    }

    public override JobImageTypeCode TypeCode {
      get {
        return JobImageTypeCode.AngNucleusMask;
      }
    }

    /// <summary>
    /// Nucleus masks come from the image of the cube color that the AngProcDef selects for nuclei.
    /// </summary>
    public override ScanVesselImageType GetSourceImageType(ProcDef pd) {
      var apd = (AngProcDef)pd;
      var nucleusChannelType = apd.NucleusCubeColor;
      return apd.Cube.GetSinglePlaneColorImageType(nucleusChannelType);
    }

    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
      return new AngNucleusMask(factory.Services, i);
    }

    public override string FriendlyName {
      get { return "Nucleus Mask"; }
    }

    public override string DisplayName {
      get { return "Nucleus"; }
    }

    public override string FileNameImageTypeComponent {
      get { return "AngNucleusLabels"; }
    }

    public override Color BlenderColorDefault {
      get { return IncuCyteConstants.AngNucleusMaskImageDefaultColor; }
    }

    /// <summary>
    /// Lines are ordered as filter status, area, eccentricity, integrated intensity, then mean
    /// intensity. When the object passed, the first entry is empty. Trim then strips the leading
    /// newline and the area line's indent, and the two-space indent is put back, so a passed object
    /// starts with "  Area: ...".
    /// </summary>
    protected override string FormatObjectInfoIntoTooltip(IBasicColorObject o, ProcDef pd, int jobVersionId) {
      var notPassed = "";
      if (!o.Passed) {
        notPassed = FilteredOutDescription;
      }
      // Intensity units come from the job type for this channel's cube color and are reused in
      // both intensity lines.
      var rowUnit = new StringBuilder(pd.JobType.GetCubeColorDisplayUnits(GetCubeColor(pd)));
      var area = $"  Area: {o.Area.ToFormattedString()} µm²";
      var eccentricity = $"  Eccentricity: {o.Eccentricity.ToFormattedString()}";
      var meanIntensity = $"  Mean Intensity: {o.MeanIntensity.ToFormattedString()} {rowUnit}";
      var integratedIntensity = $"  Integrated Intensity: {o.IntegratedIntensity.ToFormattedString()} {rowUnit} x µm²";
      return "  " + String.Join(Environment.NewLine, notPassed, area, eccentricity, integratedIntensity, meanIntensity).Trim();
    }
  }

  public class AngSkeletonMaskImageType : AngMaskImageType<IAngTubeObject, IAngTubeMetrics> {
    public AngSkeletonMaskImageType()
        : base(AlysChannelTypeCode.AngSkeleton.ToAngAlysChannelType()) {
    }

    public override JobImageTypeCode TypeCode {
      get {
        return JobImageTypeCode.AngSkeletonMask;
      }
    }

    /// <summary>
    /// Same source as the network mask: the skeleton is taken from the tube cube color's image.
    /// </summary>
    public override ScanVesselImageType GetSourceImageType(ProcDef pd) {
      var apd = (AngProcDef)pd;
      return apd.Cube.GetSinglePlaneColorImageType(apd.TubeCubeColor);
    }

    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
      return new AngSkeletonMask(factory.Services, i);
    }

    public override string FriendlyName {
      get { return "Skeleton Mask"; }
    }

    public override string DisplayName {
      get { return "Skeleton"; }
    }

    public override string FileNameImageTypeComponent {
      get { return "AngSkeletonLabels"; }
    }

    public override Color BlenderColorDefault {
      get { return IncuCyteConstants.AngSkeletonMaskImageDefaultColor; }
    }

    /// <summary>
    /// Drawn as an outlined mask; the ProcDef, sector flag and image type arguments are not used.
    /// </summary>
    public override IDvBlendControl CreateDvBlendingControl(IDvBlendControlFactory factory, ProcDef pdef, bool isSectorVessel = false, JobImageType imageType = null) {
      return factory.CreateOutlinedMaskControl(this);
    }

    /// <summary>
    /// Skeleton objects add no tooltip text.
    /// </summary>
    protected override string FormatObjectInfoIntoTooltip(IAngTubeObject o, ProcDef pd, int jobVersionId) {
      return "";
    }
  }

  public class AngTubeMaskImageType : AngMaskImageType<IAngTubeObject, IAngTubeMetrics> {
    public AngTubeMaskImageType()
        : base(AlysChannelTypeCode.AngTube.ToAngAlysChannelType()) {
    }

    public override JobImageTypeCode TypeCode {
      get {
        return JobImageTypeCode.AngTubeMask;
      }
    }

    public override ScanVesselImageType GetSourceImageType(ProcDef pd) {
      var apd = (AngProcDef)pd;
      return apd.Cube.GetSinglePlaneColorImageType(apd.TubeCubeColor);
    }

    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
      return new AngTubeMask(factory.Services, i);
    }

    public override string FriendlyName {
      get { return "Network Mask"; }
    }

    public override string DisplayName {
      get { return "Network"; }
    }

    public override string FileNameImageTypeComponent {
      get { return "AngTubeLabels"; }
    }

    public override Color BlenderColorDefault {
      get { return IncuCyteConstants.AngTubeMaskImageDefaultColor; }
    }

    /// <summary>
    /// Clusters show only filter status, a Cluster marker and area. Other objects add length,
    /// branch point, intensity and width lines, plus two nucleus lines when a nucleus count is
    /// present.
    /// </summary>
    protected override string FormatObjectInfoIntoTooltip(IAngTubeObject o, ProcDef pd, int jobVersionId) {
      var notPassed = "";
      if (!o.Passed) {
        notPassed = FilteredOutDescription;
      }
      var area = $"  Area: {o.Area.ToFormattedString()} µm²";
      var list = new List<string>() { notPassed };
      if (o.IsCluster) {
        list.Add("  Cluster");
      }
      list.Add(area);
      if (!o.IsCluster) {
        // Length is divided by 1000 for display in mm, e.g. 2500 shows as 2.5 mm; length per
        // nucleus below is scaled the same way.
        var length = $"  Length: {(o.Length / 1000f).ToFormattedString()} mm";
        var tubePoints = $"  Branch Points: {o.BranchPointCount.ToFormattedString()}";
        // Unlike the nucleus tooltip, the units here come straight from the cube color rather than
        // through the job type.
        var meanIntensity = $"  Mean Intensity: {o.MeanIntensity.ToFormattedString()} {GetCubeColor(pd).GetDisplayUnits(true)}";
        var avgTubeWidth = $"  Avg Tube Width: {o.Width.ToFormattedString()} µm";
        var tubeWidthUniformity = $"  Tube Width Uniformity: {o.WidthUniformity.ToFormattedString()}";
        list.Add(length);
        list.Add(tubePoints);
        list.Add(meanIntensity);
        list.Add(avgTubeWidth);
        list.Add(tubeWidthUniformity);
        // A null NucleusCount skips both the count and the length-per-nucleus lines.
        if (o.NucleusCount.HasValue) {
          var nuclei = $"  Nuclei: {o.NucleusCount.Value.ToFormattedString()}";
          var lengthPerNucleus = $"  Length per Nucleus: {(o.LengthPerNucleus / 1000f).ToFormattedString()} mm";
          list.Add(nuclei);
          list.Add(lengthPerNucleus);
        }
      }
      // As in the nucleus tooltip, Trim drops the leading newline left by an empty filter entry
      // and the indent is then restored.
      return "  " + String.Join(Environment.NewLine, list.ToArray()).Trim();
    }
  }
}
