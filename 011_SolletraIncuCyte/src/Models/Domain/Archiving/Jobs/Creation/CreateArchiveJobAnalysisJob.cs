/*
 * Holds one analysis job's ID, a flag for whether it is a scratch-wound job, and the scan times
 * collected for it while an archive job is being assembled. The JobTypeCode constructor reduces
 * the code to that flag and chains to the bool constructor, so ScratchWound maps to true and any
 * other code to false. Scan times arrive through AddScanDateTimeRange and are read back through
 * ScanDateTimes or the ToString summary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Collections;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.SystemNamespaceExtensions;

using StringHelper = Solletra.SystemNamespaceExtensions.StringHelper;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Creation
{
// *************************************************************************
//♠ CreateArchiveJobAnalysisJob
public class CreateArchiveJobAnalysisJob
{
  //-----------------------------------------------------------------------
  //♦ CreateArchiveJobAnalysisJob
  public CreateArchiveJobAnalysisJob(int aJobID, JobTypeCode code)
    : this(aJobID, code == JobTypeCode.ScratchWound)
  {
  }
  //-----------------------------------------------------------------------
  //♦ CreateArchiveJobAnalysisJob
  public CreateArchiveJobAnalysisJob(int aJobID, bool aIsScratchWound)
  {
    JobID = aJobID;
    IsScratchWound = aIsScratchWound;
    // The collection is created here so AddScanDateTimeRange, ScanDateTimes and ToString never
    // meet a null field.
    _ScanDateTimes = new Solletra.Collections.Set<DateTime>();
  }
  //-----------------------------------------------------------------------
  //♦ JobID
  public int JobID { get; private set; }
  //-----------------------------------------------------------------------
  //♦ IsScratchWound
  public bool IsScratchWound { get; private set; }
  //-----------------------------------------------------------------------
  //♦ ScanDateTimes
  private Solletra.Collections.Set<DateTime> _ScanDateTimes;
  public IEnumerable<DateTime> ScanDateTimes
  { get { return _ScanDateTimes.Values; } }
  //-----------------------------------------------------------------------
  //♦ AddScanDateTimeRange
  public void AddScanDateTimeRange(IEnumerable<DateTime> dts)
  {
    // Each call adds to the same Set created in the constructor rather than replacing it.
    _ScanDateTimes.AddRange(dts);
  }
  //-----------------------------------------------------------------------
  //♦ ToString
  public override string ToString()
  {
    // Builds a one-line summary of the job ID, the flag and the scan times joined with ", ".
    return "jID={0} SW={1} SDTs={2}".FormatSafe(
      JobID, IsScratchWound, StringHelper.One.Delimit(_ScanDateTimes.Values.ToArray(), ", ")
    );
  }
}
}
