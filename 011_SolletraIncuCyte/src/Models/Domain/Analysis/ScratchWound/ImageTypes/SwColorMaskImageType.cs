/*
 * Shared base for the C1, C2 and C3 mask image types. It builds friendly and display names from
 * the color channel's own friendly name and narrows the channel type to ColorAlysChannelType.
 * Naming from a cube color set goes through color helpers. Each object's tooltip takes its
 * intensity units from the processing definition's cube and job type.
 */
using System;

using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ImageTypes
{
  public abstract class SwColorMaskImageType :
    SwMaskImageType<IBasicColorObject, ISwColorMetrics>
  {
    public SwColorMaskImageType(
      AlysChannelType act, ScanVesselImageType sourceImageType)
      : base(act, sourceImageType)
    {
    }

    /// <summary>
    /// Plain concatenation: a channel whose FriendlyName is "Red" gives "Red Object Mask" here and
    /// "Red Object" as DisplayName.
    /// </summary>
    public override string FriendlyName
    {
      get
      {
        return AlysChannelType.FriendlyName + " Object Mask";
      }
    }

    public override string DisplayName
    {
      get
      {
        return AlysChannelType.FriendlyName + " Object";
      }
    }

    /// <summary>
    /// Hides the base property with a cast, so the channel type given to the constructor must be a
    /// ColorAlysChannelType, or every read throws InvalidCastException.
    /// </summary>
    public ColorAlysChannelType AlysChannelType
    {
      get { return (ColorAlysChannelType)base.AlysChannelType; }
    }

    /// <summary>
    /// Sealed, so the three color subclasses can't change how an object name is derived from a cube
    /// color set.
    /// </summary>
    protected sealed override string GetObjectNameFromCube(
      CubeColorSet colors)
    {
      return GetColorObjectMaskDisplayName(colors);
    }

    protected sealed override string GetDisplayName(CubeColorSet colors)
    {
      return GetDisplayNameForColor(colors);
    }

    protected override string FormatObjectInfoIntoTooltip(
      IBasicColorObject o, ProcDef pd, int jobVersionId)
    {
      // The unit comes from the cube color of this channel's source under pd's cube, so the same
      // object can be labelled with different units under different processing definitions.
      var colorChannel = AlysChannelType.GetSourceImageChannelType(pd);

      var colorUnit =
        pd.JobType.GetCubeColorDisplayUnits(colorChannel.CubeColor(pd.Cube));

      var filteredDesc = "";
      if (!o.Passed)
      {
        filteredDesc = FilteredOutDescription;
      }
      var areaDesc = "  Area: {0} µm²".FormatSafe(o.Area.ToFormattedString());
      var eccDesc = "  Eccentricity: {0}".FormatSafe(o.Eccentricity.ToFormattedString());
      var intensityDesc = "  Mean Intensity: {0} {1}".FormatSafe(
        o.MeanIntensity.ToFormattedString(), colorUnit);
      var integratedIntensityDesc = "  Integrated Intensity: {0} {1} x µm²".FormatSafe(
        o.IntegratedIntensity.ToFormattedString(), colorUnit);
      // For a passing object the first entry is empty, so the join starts with a newline. Trim
      // removes it along with the first line's two-space indent, and the "  " prefix restores that
      // indent. Integrated intensity is listed before mean intensity.
      return "  " + string.Join(Environment.NewLine, 
        new[] { filteredDesc, areaDesc, eccDesc, integratedIntensityDesc, intensityDesc }).Trim();
    }
  }
}
