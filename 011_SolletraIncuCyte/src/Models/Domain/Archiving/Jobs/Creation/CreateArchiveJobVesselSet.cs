/*
 * Aggregates a group of CreateArchiveJobVessel objects into combined collections of job IDs,
 * layout IDs, scan times, optics config IDs and scan pattern IDs, and also records the IDs of
 * vessels that could not be found. AddVessel copies each vessel's collections into the set-level
 * ones and can keep only the scan times that appear in a given selection. Sort orders every
 * collection, and the vessel list by ascending VesselID. ToString dumps the whole state as
 * multi-line text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solletra.Collections;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.Specialties;
using Solletra.SystemNamespaceExtensions;

using StringHelper = Solletra.SystemNamespaceExtensions.StringHelper;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Creation
{
// *************************************************************************
//♠ CreateArchiveJobVesselSet
public class CreateArchiveJobVesselSet
{
  //-----------------------------------------------------------------------
  //♦ CreateArchiveJobVesselSet
  public CreateArchiveJobVesselSet()
  {
    _jobIDs = new Solletra.Collections.Set<int>();
    _layoutIDs = new Solletra.Collections.Set<int>();
    _ScanDateTimes = new Solletra.Collections.Set<DateTime>();
    _scanOpticsConfigIDs = new Solletra.Collections.Set<int>();
    _scanPatternIDs = new Solletra.Collections.Set<int>();
    // The vessel list and the not-found list are separate: a not-found entry is only an int and
    // has no CreateArchiveJobVessel.
    _Vessels = new List<CreateArchiveJobVessel>();
    _VesselsNotFound = new List<int>();
  }
  //-----------------------------------------------------------------------
  //♦ Vessels
  private List<CreateArchiveJobVessel> _Vessels;
  public IEnumerable<CreateArchiveJobVessel> Vessels
  { get { return _Vessels; } }
  //-----------------------------------------------------------------------
  //♦ VesselIDs
  public IEnumerable<int> VesselIDs
  { get { return _Vessels.Select(v => v.VesselID); } }
  //-----------------------------------------------------------------------
  //♦ AddVessel
  public void AddVessel(
    CreateArchiveJobVessel v, IEnumerable<DateTime> selectedScans = null
  )
  {
    SnAssert.NotNull(v);
    // Only the vessels' job IDs enter this aggregate; the job objects themselves stay reachable
    // through Vessels.
    _jobIDs.AddRange(v.AnalysisJobs.Select(j => j.JobID));
    _layoutIDs.AddRange(v.LayoutIDs);
    // With a selection, only the vessel's scan times that also appear in it are aggregated. For
    // scans t1, t2 and t3 and a selection of t2 and t4, only t2 is added. An empty selection adds
    // none and null adds all. The vessel keeps all its own scan times, and its layout, optics
    // config and scan pattern IDs are taken in full in every case.
    if (selectedScans != null)
    {
      _ScanDateTimes.AddRange(v.ScanDateTimes.Where(n => selectedScans.Contains(n)));
    }
    else
    {
      _ScanDateTimes.AddRange(v.ScanDateTimes);
    }
    _scanOpticsConfigIDs.AddRange(v.ScanOpticsConfigIDs);
    _scanPatternIDs.AddRange(v.ScanPatternIDs);
    // The vessel is appended without any check for an existing VesselID.
    _Vessels.Add(v);
  }
  //-----------------------------------------------------------------------
  //♦ ScanDateTimes
  private Solletra.Collections.Set<DateTime> _ScanDateTimes;
  public IEnumerable<DateTime> ScanDateTimes
  { get { return _ScanDateTimes.Values; } }
  //-----------------------------------------------------------------------
  //♦ LayoutIDs
  private Solletra.Collections.Set<int> _layoutIDs;
  public IEnumerable<int> LayoutIDs
  { get { return _layoutIDs.Values; } }
  //-----------------------------------------------------------------------
  //♦ ScanPatternIDs
  private Set<int> _scanPatternIDs;
  public IEnumerable<int> ScanPatternIDs { get { return _scanPatternIDs.Values; } }
  //-----------------------------------------------------------------------
  //♦ ScanOpticsConfigIDs
  private Set<int> _scanOpticsConfigIDs;
  public IEnumerable<int> ScanOpticsConfigIDs
  { get { return _scanOpticsConfigIDs.Values; } }
  //-----------------------------------------------------------------------
  //♦ JobIDs
  private Solletra.Collections.Set<int> _jobIDs;
  public IEnumerable<int> JobIDs
  { get { return _jobIDs.Values; } }
  //-----------------------------------------------------------------------
  //♦ Sort
  public void Sort()
  {
    // Until this runs, Vessels follows the order of the AddVessel calls; VesselsNotFound is not
    // touched and keeps insertion order.
    _jobIDs.Sort();
    _layoutIDs.Sort();
    _ScanDateTimes.Sort();
    _scanOpticsConfigIDs.Sort();
    _scanPatternIDs.Sort();
    _Vessels.Sort(CreateArchiveJobVessel.AscVesselIdComparer);
  }
  //-----------------------------------------------------------------------
  //♦ VesselsNotFound
  private List<int> _VesselsNotFound;
  public IEnumerable<int> VesselsNotFound{get{return _VesselsNotFound;}}
  //-----------------------------------------------------------------------
  //♦ AddVesselNotFound
  public void AddVesselNotFound(int vid)
  {
    _VesselsNotFound.Add(vid);
  }
  //-----------------------------------------------------------------------
  //♦ ToString
  public override string ToString()
  {
    var s = new StringBuilder();

    // Each AppendFormat puts the joined values at {1} and the newline at {0}, giving lines such as
    // "VIDs: 3, 7".
    var vIDs = Vessels.Select(v => v.VesselID).ToArray();
    s.AppendFormat(
      "VIDs: {1}{0}", Environment.NewLine, StringHelper.One.Delimit(vIDs, ", ")
    ); 
    s.AppendFormat(
      "SDTs: {1}{0}", Environment.NewLine, StringHelper.One.Delimit(_ScanDateTimes.Values.ToArray(), ", ")
    );
    s.AppendFormat(
      "(Reference)LayoutIDs: {1}{0}", Environment.NewLine, StringHelper.One.Delimit(_layoutIDs.Values.ToArray(), ", ")
    );
    s.AppendFormat(
      "ScanOpticsConfigs: {1}{0}", Environment.NewLine, StringHelper.One.Delimit(_scanOpticsConfigIDs.Values.ToArray(), ", ")
    );
    s.AppendFormat(
      "ScanPatterns: {1}{0}", Environment.NewLine, StringHelper.One.Delimit(_scanPatternIDs.Values.ToArray(), ", ")
    );
    s.AppendFormat(
      "JobIDs: {1}{0}", Environment.NewLine, StringHelper.One.Delimit(_jobIDs.Values.ToArray(), ", ")
    );

    // Each vessel's ToString already ends with a newline, and AppendLine adds one more after it.
    s.AppendLine("<vessels>");
    foreach (var v in this.Vessels.ToArray())
    {
      s.AppendLine(v.ToString());
    }
    s.AppendLine("</vessels>");
    // The not-found IDs come last, after the closing vessels tag.
    s.AppendFormat(
      "Vessels not found: {1}{0}", 
      Environment.NewLine, StringHelper.One.Delimit(_VesselsNotFound, ", ")
    );

    return s.ToString();
  }
}
}
