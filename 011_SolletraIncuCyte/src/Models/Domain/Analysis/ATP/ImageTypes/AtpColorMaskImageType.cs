/*
 * Defines the fluorescence mask image type for ATP jobs. It binds the C2 analysis channel to the
 * Color2 scan image and supplies its names, file-name component and default blend color. The
 * tooltip for one segmented object lists its area, eccentricity, and acceptor integrated and mean
 * intensity. The intensity lines are labeled with the display name and units that the job type
 * gives for the processing definition's Color2 cube color.
 */
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes
{
  public class AtpColorMaskImageType : AtpMaskImageType<IATPObject, IATPMetrics>
  {
    public AtpColorMaskImageType() : base(AlysChannelTypeCode.C2.ToColorAlysChannelType(),
      ScanVesselColorImageTypeCode.Color2.ToColorImageType()) { }

    public override JobImageTypeCode TypeCode
    {
      get { return JobImageTypeCode.AtpColorMask; }
    }

    public override string FriendlyName
    {
      get { return "Fluorescence Mask"; }
    }

    public override string DisplayName
    {
      get { return "Fluorescence"; }
    }

    /// <summary>
    /// Exports as saved by building an AtpColorMask image from the factory's services for the given
    /// task identifier.
    /// </summary>
    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i)
    {
      return new Images.AtpColorMask(factory.Services, i);
    }

    public override string FileNameImageTypeComponent
    {
      get { return "AtpCLabels"; }
    }

    public override Color BlenderColorDefault
    {
      get { return IncuCyteConstants.AtpColorMaskImageDefaultColor; }
    }

    protected override string FormatObjectInfoIntoTooltip(IATPObject o, ProcDef pd, int jobVersionId)
    {
      // The acceptor is the Color2 entry of the processing definition's cube, so the intensity
      // labels and units follow whatever the job type reports for that color.
      Devices.Optics.CubeColor acceptorCube = pd.Cube.Colors.Color2;
      string acceptorDesc = pd.JobType.GetCubeColorDisplayName(acceptorCube);
      string acceptorUnits = pd.JobType.GetCubeColorDisplayUnits(acceptorCube);

      // When the object passed, the first entry is empty and Join yields a leading newline. For
      // example, "\n  Area: …" is trimmed to "Area: …", and the "  " prefix restores the indent of
      // the first line.
      string[] output = new string[]
      {
        o.Passed ? "" : FilteredOutDescription,
        FormatDescription("Area", o.Area, "µm²"),
        FormatDescription("Eccentricity", o.Eccentricity, ""),
        FormatDescription(acceptorDesc + " Integrated Intensity", o.AcceptorIntegratedIntensity,
          acceptorUnits + " x µm²"),
        FormatDescription(acceptorDesc + " Mean Intensity", o.AcceptorMeanIntensity, acceptorUnits)
      };

      return "  " + string.Join(System.Environment.NewLine, output).Trim();
    }
  }
}
