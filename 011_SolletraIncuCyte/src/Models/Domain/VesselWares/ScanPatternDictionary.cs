/*
 * Holds scan patterns keyed by their ID and finds them by vessel type, by ID, or as the one sample
 * pattern for a vessel type, magnification and acquisition type. CreateEditableCopy builds a
 * second dictionary in which user patterns are replaced by editable copies and sample patterns are
 * shared.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.SystemNamespaceExtensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
  public class ScanPatternDictionary : Dictionary<int, ScanPattern>
  {
    public ScanPatternDictionary()
    {
    }

    public ScanPatternDictionary(ScanPatternDictionary scanPatterns)
      : base(scanPatterns)
    {
    }

    /// <summary>
    /// ToDictionary throws if two patterns share an ID.
    /// </summary>
    public ScanPatternDictionary(IEnumerable<ScanPattern> scanPatterns)
      : base(scanPatterns.ToDictionary(sp => sp.ID))
    {
    }

    public IEnumerable<ScanPattern> All
    {
      get
      {
        return this.Values;
      }
    }

    public IEnumerable<ScanPattern> GetByVesselTypeID(int vesselTypeID)
    {
      return this.Values.Where(sp => sp.VesselTypeID == vesselTypeID);
    }

    /// <summary>
    /// Single throws unless exactly one sample pattern matches the vessel type, magnification and
    /// whole-well flag.
    /// </summary>
    public ScanPattern GetSamplePatternByVesselTypeID(int vesselTypeID, ObjectiveMagnification mag, bool allWellAcqType)
    {
      return this.Values.Where(sp => sp.VesselTypeID == vesselTypeID
        && sp.SamplePattern && sp.Magnification.Equals(mag) && allWellAcqType == sp.IsAllWellSamplePattern).Single();
    }

    string GetCorrectSamplePatternName(bool wholeWellAcqType)
    {
      if (wholeWellAcqType)
      {
        return IncuCyteConstants.WholeWellSampleScanPatternName;
      }
      else
      {
        return IncuCyteConstants.SamplePatternName;
      }
    }

    public ScanPattern GetByID(int scanPatternID)
    {
      return Values.Where(sp => sp.ID == scanPatternID).FirstOrDefault();
    }

    public string DebugName;
    /// <summary>
    /// User patterns, including ones already editable since they derive from UserScanPattern, are
    /// copied into new editable objects with the same ID; sample patterns are added as the same
    /// instances. Any other pattern throws in debug and is dropped otherwise.
    /// </summary>
    public ScanPatternDictionary CreateEditableCopy()
    {
      var spc = new List<ScanPattern>(Count);

      foreach (var sp in Values)
      {
        var userSp = sp as UserScanPattern;

        if (userSp != null)
        {
          spc.Add(new UserScanPatternEditable(userSp));
        }
        else if(sp is UserScanPatternEditable)
        {
          spc.Add(sp);
        }
        else if (sp.SamplePattern)
        {
          spc.Add(sp);
        }
        else
        {
          if (SnDev.IsDebug)
          {
            throw new UnexpectedCaseException("Expects ScanPatterns ScanPatternDictionary to be either SamplePattern or UserScanPattern.");
          }
        }
      }

      return new ScanPatternDictionary(spc);
    }

  }
}
