/*
 * Describes the confluence mask type for the phase channel. It binds phase single-plane source
 * images to IPhaseObject objects and ISwPhaseMetrics metrics. It supplies names, file name part
 * and default blend color, and formats a tooltip of area and eccentricity for one segmented
 * object.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ImageTypes
{
  public class SwPhaseMaskImageType : SwMaskImageType<IPhaseObject, ISwPhaseMetrics>
  {
    public SwPhaseMaskImageType()
      : base(AlysChannelTypeCode.Phase.ToAlysChannelType(),
        ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType())
    {
    }

    public override JobImageTypeCode TypeCode => JobImageTypeCode.SwPhaseMask;

    /// <summary>
    /// Each call creates a new SwPhaseMaskImage from the factory's Services and the task
    /// identifier.
    /// </summary>
    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory,
      JobTaskIdentifier i)
    {
      return new SwPhaseMaskImage(factory.Services, i);
    }

    public override string FriendlyName => "Confluence Mask";

    public override string DisplayName => "Confluence";

    public override string FileNameImageTypeComponent => "SwPhLabels";

    public override System.Drawing.Color BlenderColorDefault => IncuCyteConstants.SwPhaseMaskImageDefaultColor;

    protected override string FormatObjectInfoIntoTooltip(
      IPhaseObject o, ProcDef pd, int jobVersionId)
    {
      var filteredDesc = "";
      if (!o.Passed)
      {
        filteredDesc = FilteredOutDescription;
      }
      var areaDesc = "  Area: {0}  µm²".FormatSafe(o.Area.ToFormattedString());
      var eccDesc = "  Eccentricity: {0}".FormatSafe(o.Eccentricity.ToFormattedString());
      // A passing object leaves the first entry empty, so the join begins with a newline. Trim
      // removes it and the first line's indent, and the "  " prefix puts the indent back, giving "
      // Area: ...". A filtered-out object starts with FilteredOutDescription instead.
      return "  " + string.Join(System.Environment.NewLine, 
        new[] {filteredDesc, areaDesc, eccDesc}).Trim();
    }
  }
}
