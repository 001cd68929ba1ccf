/*
 * Answers questions about recorded scans: whether one exists at a time, loading a scan or its
 * lighter forms, reference layouts, and a drill-down of scan dates from years to months to days to
 * times. Each call opens and disposes its own repository set. A ScanDateTime is converted to a
 * DateTime before it reaches the repository. AllScans and GetLatestScan run their repository work
 * on the thread pool through Task.Run and return tasks.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Scans.ReferenceLayouts;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Repositories.Locals;

#endregion

namespace Solletra.IncuCyte.Stores.Archives
{
   // -------------------------------------------------------------------------------------

   /// <summary>
   ///    Provides info about scans.
   /// </summary>
   public class ScanStore : ArchiveStoreBase, IScanStore, IScanTimeInfoProvider
   {
      #region Constructors and Destructors

      /// <summary>
      ///    Initializes a new instance of the <see cref="ScanStore" /> class.
      /// </summary>
      /// <param name="aSet">
      ///    The a set.
      /// </param>
      public ScanStore(ArchiveStoreSet aSet)
         : base(aSet) { }

      #endregion

      public bool DoesScanExist(ScanDateTime sdt)
      {
         using (var rSet = this.CreateRepoSet())
         {
            // The repository is keyed by DateTime, so the ScanDateTime is converted first.
            var sweetTime = sdt.ToDateTime();
            return rSet.Scans.DoesScanExist(sweetTime);
         }
      }

      public ReferenceLayout GetReferenceScanLayout(int scanLayoutID)
      {
         using (var rSet = this.CreateRepoSet())
         {
            return rSet.Scans.GetReferenceScanLayout(scanLayoutID);
         }
      }

      public Scan GetScan(ScanDateTime sdt)
      {
         using (var rSet = this.CreateRepoSet())
         {
            var sweetTime = sdt.ToDateTime();
            var scanState = rSet.Scans.GetScan(sweetTime);
            // A missing scan yields null rather than an exception.
            if (scanState == null)
            {
               return null;
            }
            return new Scan(scanState);
         }
      }

      public bool ScansExist()
      {
         using (var rSet = this.CreateRepoSet())
         {
            return rSet.Scans.ScansExist();
         }
      }

      public string ScanLog(ScanDateTime sdt)
      {
         using (this.CreateRepoSet())
         {
            return "";
         }
      }

      public ScanUltraLight ScanUltraLight(ScanDateTime sdt)
      {
         using (var rSet = this.CreateRepoSet())
         {
            var sweetTime = sdt.ToDateTime();
            return rSet.Scans.GetScanUltraLight(sweetTime);
         }
      }

      /// <summary>
      /// The date queries narrow step by step: years, then months of one year, days of one month,
      /// and times of one day; each copies its results to an array before the repository set is
      /// disposed.
      /// </summary>
      public IEnumerable<int> AllScanYears()
      {
         using (var rSet = this.CreateRepoSet())
         {
            return rSet.Scans.AllScanYears().ToArray();
         }
      }

      public IEnumerable<int> AllScanMonths(int year)
      {
         using (var rSet = this.CreateRepoSet())
         {
            return rSet.Scans.AllScanMonths(year).ToArray();
         }
      }

      public IEnumerable<int> AllScanDays(int year, int month)
      {
         using (var rSet = this.CreateRepoSet())
         {
            return rSet.Scans.AllScanDays(year, month).ToArray();
         }
      }

      public IEnumerable<DateTime> AllScanTimes(int year, int month, int day)
      {
         using (var rSet = this.CreateRepoSet())
         {
            return rSet.Scans.AllScanTimes(year, month, day).ToArray();
         }
      }

      public Task<IEnumerable<CompletedScan>> AllScans()
      {
         // The repository set is created and disposed on the thread-pool thread that runs the
         // query.
         return Task.Run(()=>
         {
            using (var rSet = this.CreateRepoSet())
            {
               return rSet.Scans.GetAllScans();         
            }
         });
      }

      public Task<Scan> GetLatestScan()
      {
         return Task.Run(() =>
         {
            using (var rSet = this.CreateRepoSet())
            {
               // The last scan time is nullable; with no scans at all, the task returns null.
               var lastScan = rSet.Scans.GetLastScanDateTime();
               if (lastScan == null)
               {
                  return null;
               }
               var scanState = rSet.Scans.GetScan(lastScan.Value);
               // A time can be found while the scan record itself is not, and that case also
               // returns null.
               if (scanState == null)
               {
                  return null;
               }
               return new Scan(scanState);
            }
         });
      }
   }
}
