/*
 * Navigates scan history by drilling down from years to months, days and scan times, and
 * asynchronously returns completed scans.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Models.Domain.Scans
{
  public interface IScanTimeInfoProvider
  {
    IEnumerable<int> AllScanYears();
    IEnumerable<int> AllScanMonths(int year);
    IEnumerable<int> AllScanDays(int year, int month);
    IEnumerable<DateTime> AllScanTimes(int year, int month, int day);
    Task<IEnumerable<CompletedScan>> AllScans();
  }
}
