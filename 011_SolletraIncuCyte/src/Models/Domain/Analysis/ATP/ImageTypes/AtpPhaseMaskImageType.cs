/*
 * Defines the phase (confluence) mask image type for ATP jobs. It binds the Phase analysis channel
 * to the single-plane phase scan image and supplies its names, file-name component and default
 * blend color. The tooltip for one segmented object shows only whether it was filtered out, its
 * area and its eccentricity.
 */
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes
{
  public class AtpPhaseMaskImageType : AtpMaskImageType<IPhaseObject, IPhaseMetrics>
  {
    public AtpPhaseMaskImageType() : base(AlysChannelTypeCode.Phase.ToAlysChannelType(),
      ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType()) { }

    public override JobImageTypeCode TypeCode
    {
      get { return JobImageTypeCode.AtpPhaseMask; }
    }

    public override string FriendlyName
    {
      get { return "Confluence Mask"; }
    }

    public override string DisplayName
    {
      get { return "Confluence"; }
    }

    /// <summary>
    /// Exports as saved by building an AtpPhaseMask image from the factory's services for the given
    /// task identifier.
    /// </summary>
    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i)
    {
      return new Images.AtpPhaseMask(factory.Services, i);
    }

    public override string FileNameImageTypeComponent
    {
      get { return "AtpPhLabels"; }
    }

    public override Color BlenderColorDefault
    {
      get { return IncuCyteConstants.AtpPhaseMaskImageDefaultColor; }
    }

    /// <summary>
    /// Uses the same empty-first-entry, Trim and "  " prefix pattern as the fluorescence mask. A
    /// passed object therefore starts directly at the indented Area line.
    /// </summary>
    protected override string FormatObjectInfoIntoTooltip(IPhaseObject o, ProcDef pd, int jobVersionId)
    {
      string[] output = new string[]
      {
        o.Passed ? "" : FilteredOutDescription,
        FormatDescription("Area", o.Area, "µm²"),
        FormatDescription("Eccentricity", o.Eccentricity, ""),
      };

      return "  " + string.Join(System.Environment.NewLine, output).Trim();
    }
  }
}
