/*
 * Abstract base for the kinds of image channel. Subclasses supply the image types for a cube, a
 * site engine, the scan channel, chemotaxis labels and a description. Equality and hashing use
 * only the runtime type, so any two instances of one subclass are equal and act as the same
 * dictionary key. This lets subclasses serve as stateless lookup values.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules.Rules;

namespace Solletra.IncuCyte.Models.Domain.Images
{
  /// <summary>
  /// A sort of goofy static class set... used as a
  /// lookup tool...
  /// </summary>
  public abstract class BasicImageChannelType
  {
    public abstract IEnumerable<ScanVesselImageType> GetSinglePlaneImageTypes(Cube c);
    public abstract IEnumerable<ScanVesselImageType> GetChemoDualPlaneImageTypes(Cube c);

    public abstract string Description { get; }

    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      // Exact type comparison means an instance of a derived subclass is never equal to an
      // instance of its parent subclass.
      return GetType() == obj.GetType();
    }

    public override int GetHashCode()
    {
      return GetType().GetHashCode();
    }

    public override string ToString()
    {
      return Description;
    }

    public ImageSize GetImageSize(IScanImageChannelSet set)
    {
      // Ignores the channel type and returns the set's own size, so every subclass reports the
      // same size for a given set.
      return set.ImageSize;
    }

    public abstract ImageSiteEngine GetEngine(
      ImageSiteEngineImageChannelSet set, Objective o, IScheduleImageRulesConfig ve);

    /// <summary>
    /// All three flags default to false, and a subclass overrides only the one that applies to it.
    /// </summary>
    public virtual bool IsPhase
    {
      get { return false; }
    }

    public virtual bool IsColor1
    {
      get { return false; }
    }

    public virtual bool IsColor2
    {
      get { return false; }
    }

    public abstract ScanImageChannel GetScanImageChannel(IScanImageChannelSet set);

    public abstract string GetChemoProcDefChannelDescription(ChemoProcDef pd);

    public abstract string GetChemoProcDefChannelTitle(ChemoProcDef pd);
  }
}
