/*
 * Collects, for one vessel, the IDs and scan times taken from per-scan rows, together with the
 * analysis jobs that belong to the vessel, so that a vessel set can later aggregate them. AddRange
 * walks each row and files its scan time, layout ID, optional reference layout ID, scan pattern ID
 * and optics config ID into separate Set collections. AddJob appends jobs after rejecting a
 * repeated JobID. The companion comparer orders vessels by ascending VesselID with nulls last, and
 * AscVesselIdComparer hands it out.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Solletra.Collections;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.Specialties;
using Solletra.SystemNamespaceExtensions;

using StringHelper = Solletra.SystemNamespaceExtensions.StringHelper;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Creation
{
// *************************************************************************
//♠ CreateArchiveJobVessel
public class CreateArchiveJobVessel
{
  //-----------------------------------------------------------------------
  //♦ CreateArchiveJobVessel
  public CreateArchiveJobVessel(int aVesselID, int? aPlateMapID)
  {
    VesselID = aVesselID;
    PlateMapID = aPlateMapID; 
    // Every collection is created up front so AddRange, AddJob and the getters never meet a null
    // field.
    _ScanDateTimes = new Solletra.Collections.Set<DateTime>();
    _layoutIDs = new Solletra.Collections.Set<int>();
    _AnalysisJobs = new List<CreateArchiveJobAnalysisJob>();
    _scanPatternIDs = new Set<int>();
    _scanOpticsConfigIDs = new Set<int>();
  }
  //-----------------------------------------------------------------------
  //♦ VesselID
  public int VesselID { get; private set; }
  //-----------------------------------------------------------------------
  //♦ PlateMapID
  public int? PlateMapID { get; private set; }
  //-----------------------------------------------------------------------
  //♦ ScanDateTimes
  private Solletra.Collections.Set<DateTime> _ScanDateTimes;
  public IEnumerable<DateTime> ScanDateTimes
  { get { return _ScanDateTimes.Values; } } 
  //-----------------------------------------------------------------------
  //♦ LayoutIDs
  private Set<int> _layoutIDs;
  public IEnumerable<int> LayoutIDs { get { return _layoutIDs.Values; } }
  //-----------------------------------------------------------------------
  //♦ ScanPatternIDs
  private Set<int> _scanPatternIDs;
  public IEnumerable<int> ScanPatternIDs { get { return _scanPatternIDs.Values; } }
  //-----------------------------------------------------------------------
  //♦ ScanOpticsConfigIDs
  private Set<int> _scanOpticsConfigIDs;
  public IEnumerable<int> ScanOpticsConfigIDs { get { return _scanOpticsConfigIDs.Values; } }
  //-----------------------------------------------------------------------
  //♦ AddRange
  public void AddRange(
    IEnumerable<LayoutID_ReferenceLayoutID_ScanDateTime_ScanOpticsConfigID_ScanPatternID> columns
  )
  {
    // Each row feeds all four collections; a null columns argument throws NullReferenceException
    // as soon as foreach starts.
    foreach (var c in columns)
    {
      _ScanDateTimes.Add(c.ScanDateTime);
      _layoutIDs.Add(c.LayoutID);
      // A reference layout ID is optional per row; when present it goes into the same collection
      // as the row's own layout ID, so LayoutIDs mixes both kinds.
      if (c.ReferenceLayoutID.HasValue)
      {
        _layoutIDs.Add(c.ReferenceLayoutID.Value);
      }
      _scanPatternIDs.Add(c.ScanPatternID);
      _scanOpticsConfigIDs.Add(c.ScanOpticsConfigID);
    }
  }
  //-----------------------------------------------------------------------
  //♦ AnalysisJobs
  private List<CreateArchiveJobAnalysisJob> _AnalysisJobs;
  public IEnumerable<CreateArchiveJobAnalysisJob> AnalysisJobs
  { get { return _AnalysisJobs; } }

  //-----------------------------------------------------------------------
  //♦ AddJob
  public void AddJob(CreateArchiveJobAnalysisJob j)
  {
    SnAssert.NotNull(j);
    // Duplicates are found by a linear scan that compares only JobID. A second job with ID 12
    // throws even if its flag or scan times differ, and the list is left unchanged.
    foreach (var jobWhichIsAlreadyAdded in _AnalysisJobs)
    {
      if (jobWhichIsAlreadyAdded.JobID == j.JobID)
      {
        throw SnExFactory.NewInvalidOperationException(
          "JobID {0} is already contained and may not be added again.", j.JobID
        );
      }
    }
    _AnalysisJobs.Add(j);
  }
  //-----------------------------------------------------------------------
  //♦ ToString
  public override string ToString()
  {
    var s = new StringBuilder();
    // The value sits at {1} and the newline at {0}, so output starts with a line such as "vID=5",
    // followed by one line per analysis job in the order the jobs were added.
    s.AppendFormat("vID={1}{0}", Environment.NewLine, VesselID);
    foreach (var j in AnalysisJobs)
    {
      s.AppendLine(j.ToString());
    }
    return s.ToString();
  }
  //-----------------------------------------------------------------------
  //♦ AscVesselIdComparer
  public static IComparer<CreateArchiveJobVessel> AscVesselIdComparer
  {
    // Each read of this property creates a new comparer instance.
    get { return new CreateArchiveJobVesselVesselIdAscComparer(); }
  }

}

// *************************************************************************
//♠ CreateArchiveJobVesselVesselIdAscComparer
public class CreateArchiveJobVesselVesselIdAscComparer 
  : IComparer<CreateArchiveJobVessel>
{
  //-----------------------------------------------------------------------
  //♦ Compare
  public int Compare(CreateArchiveJobVessel x, CreateArchiveJobVessel y)
  {
    // Nulls sort after every non-null vessel, and two nulls compare equal. For vessels with IDs 7
    // and 3 plus a null entry, sorting gives 3, 7, null.
    bool xIsNull = x == null;
    bool yIsNull = y == null;

    // both instances are null so they are equal
    if(xIsNull && yIsNull)
    {
      return 0;
    }

    // x appears to be after y if only x is null
    if(xIsNull && !yIsNull)
    {
      return 1;
    }

    // x appears to be before y if only y is null
    if (!xIsNull && yIsNull)
    {
      return -1;
    }

    // neither instance is null so compare the vesselIDs
    return x.VesselID.CompareTo(y.VesselID);
  }

}
}
